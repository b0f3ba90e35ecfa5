/*
 * Sends the mail requests. Download, delete, favorite, mark-read and attachment claims all share
 * one PBMailOperationMessage, which differs only in its Operation type and ID list and is wrapped
 * with the PB_MAIL_OPERATION action. Those requests are queued through App.HttpManager.Request.
 * Except for mark-read, they store their optional callback in the static
 * HttpMailHandler.MailOperationCallback before queueing. Because that field is shared, only the
 * most recent operation's callback is kept. Sending personal or alliance mail instead goes through
 * SendMessage with the callback passed directly.
 */
namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    using LittleEmpire2.Base;
    using LittleEmpire2.Base.NetWork;
    using LittleEmpire2.GameLogic;
    using LittleEmpire2.GameLogic.Controller;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.HttpMsgHandle;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using view;

    public static class HttpMailSender
    {
        /// <summary>
        /// The IDs are copied into the request with AddRange, so later changes to mailIDList do not
        /// affect this request. The HttpMsg flag is false here and in mark-read, and true for
        /// delete, favorite and attachment requests.
        /// </summary>
        public static void SendMailDownloadRequest(List<long> mailIDList, Action<rpc.PBBaseMessage> respCallback = null)
        {
            rpc.PBMailOperationMessage req = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBMailOperationMessage>();
            req.request.ids.AddRange(mailIDList);
            req.request.type = rpc.PBMailOperationMessage.Operation.DOWNLOAD;
            DumpMailIDList("Send Download Request w/ token: " + DataSysUser.Token + ", IDs: ", mailIDList);
            // The callback is assigned before queueing so it is in place when the response
            // arrives. Passing null (the default) clears any callback left by an earlier
            // operation.
            HttpMailHandler.MailOperationCallback = respCallback;
            App.HttpManager.Request(new HttpMsg(WrapMailOperationRequest(req), false));
        }

        public static void SendMailDeleteRequest(List<long> mailIDList, Action<rpc.PBBaseMessage> respCallback = null)
        {
            rpc.PBMailOperationMessage req = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBMailOperationMessage>();
            req.request.ids.AddRange(mailIDList);
            req.request.type = rpc.PBMailOperationMessage.Operation.DELETE;
            DumpMailIDList("Send Delete Request w/ IDs: ", mailIDList);
            HttpMailHandler.MailOperationCallback = respCallback;
            App.HttpManager.Request(new HttpMsg(WrapMailOperationRequest(req), true));
        }

        public static void SendSetFavoriteRequest(List<long> mailIDList, bool isFavorite, Action<rpc.PBBaseMessage> respCallback = null)
        {
            rpc.PBMailOperationMessage req = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBMailOperationMessage>();
            req.request.ids.AddRange(mailIDList);
            // true maps to ADD_FAVORITE and false to DEL_FAVORITE. The same ID list is sent either
            // way.
            req.request.type = isFavorite ? rpc.PBMailOperationMessage.Operation.ADD_FAVORITE : rpc.PBMailOperationMessage.Operation.DEL_FAVORITE;
            DumpMailIDList("Send Set-Favorite(" + isFavorite + ") Request w/ IDs: ", mailIDList);
            HttpMailHandler.MailOperationCallback = respCallback;
            App.HttpManager.Request(new HttpMsg(WrapMailOperationRequest(req), true));
        }

        /// <summary>
        /// MailOperationCallback is not touched here, so a callback stored by an earlier operation
        /// remains set.
        /// </summary>
        public static void SendMarkAsReadRequest(List<long> mailIDList)
        {
            rpc.PBMailOperationMessage req = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBMailOperationMessage>();
            req.request.ids.AddRange(mailIDList);
            req.request.type = rpc.PBMailOperationMessage.Operation.MARK_READ;
            App.HttpManager.Request(new HttpMsg(WrapMailOperationRequest(req), false));
        }

        /// <summary>
        /// This uses the same GET_PROPERTY operation as SendGetPropertyRequest, but with a whole ID
        /// list and a callback that is required.
        /// </summary>
        public static void SendObtainAllAttachmentRequest(List<long> ids, Action<rpc.PBBaseMessage> successCallback)
        {
            rpc.PBMailOperationMessage req = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBMailOperationMessage>();
            req.request.ids.AddRange(ids);
            req.request.type = rpc.PBMailOperationMessage.Operation.GET_PROPERTY;
            HttpMailHandler.MailOperationCallback = successCallback;
            App.HttpManager.Request(new HttpMsg(WrapMailOperationRequest(req), true));
        }

        public static void SendGetPropertyRequest(long mailID, Action<rpc.PBBaseMessage> respCallback = null)
        {
            rpc.PBMailOperationMessage req = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBMailOperationMessage>();
            req.request.ids.Add(mailID);
            req.request.type = rpc.PBMailOperationMessage.Operation.GET_PROPERTY;
            HttpMailHandler.MailOperationCallback = respCallback;
            App.HttpManager.Request(new HttpMsg(WrapMailOperationRequest(req), true));
        }

        /// <summary>
        /// The callback goes directly to SendMessage with the true flag. It is not stored in the
        /// shared mail field, so it cannot be overwritten by mail operations.
        /// </summary>
        public static void SendMailSendingRequest(long receiverID, string title, string content, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
        {
            rpc.PBSendMailMessage sendMailMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBSendMailMessage>();
            sendMailMessage.request.receiverId = receiverID;
            sendMailMessage.request.title = title;
            sendMailMessage.request.content = content;
            rpc.PBBaseMessage pBBase = new rpc.PBBaseMessage();
            pBBase.action = rpc.PBBaseMessage.Action.PB_SEND_MAIL;
            pBBase.sendMail = sendMailMessage;
            App.HttpManager.SendMessage(pBBase, successCallback, true);
        }




        /// <summary>
        /// Same shape as SendMailSendingRequest, but it uses the alliance message type and the
        /// PB_SEND_ALLIANCE_MAIL action.
        /// </summary>
        public static void SendAllianceMailSendingRequest(long receiverID,string title,string content, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
        {
            rpc.PBSendAllianceMailMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBSendAllianceMailMessage>();
            message.request.receiverId = receiverID;
            message.request.title = title;
            message.request.content = content;
            rpc.PBBaseMessage msg = new rpc.PBBaseMessage();
            msg.action = rpc.PBBaseMessage.Action.PB_SEND_ALLIANCE_MAIL;
            msg.sendAllianceMail = message;
            App.HttpManager.SendMessage(msg, successCallback, true);
        }

        /// <summary>
        /// Wraps an operation message in the base envelope. Every mail-operation sender uses this,
        /// so their action tag stays consistent.
        /// </summary>
        private static rpc.PBBaseMessage WrapMailOperationRequest(rpc.PBMailOperationMessage message)
        {
            return new rpc.PBBaseMessage { action = rpc.PBBaseMessage.Action.PB_MAIL_OPERATION, mailOperation = message };
        }

        /// <summary>
        /// Each ID is appended followed by one space. For example, prefix "IDs: " with [5, 9] gives
        /// "IDs: 5 9 ". An empty list leaves just the prefix.
        /// </summary>
        private static void DumpMailIDList(string prefixMessage, List<long> mailIDList)
        {
            StringBuilder sb = new StringBuilder(prefixMessage);
            foreach (long it in mailIDList)
            {
                sb.Append(it + " ");
            }
        }
    }
}
