/*
 * Static helpers that each build a small request with HttpMessageBuilder, set the matching action
 * and payload field on a PBBaseMessage, and send it through App.HttpManager.SendMessage. The sync
 * request goes out only when a user token exists, and it clears GooglePlatform.ReferSource before
 * sending. The sync, shop refresh and shop exchange helpers run the caller's callback only when
 * the response's commonResponse.success is true. The highlight and evaluation helpers do nothing
 * with the reply.
 */
using System;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    public static class HttpGeneralSender
    {

        public static void SendSyncRequest(Action callback = null)
        {
            // Without a token no request is built and the callback is never invoked, because the
            // else branch is empty.
            if (GameLogic.DataSystem.DataSysUser.Token != null)
            {
                var request = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBSyncMessage>();

                var pbm = new rpc.PBBaseMessage();
                pbm.action = rpc.PBBaseMessage.Action.PB_SYNC_MESSAGE;
                pbm.sync = request;
                // ReferSource is reset on every sync that is actually sent, before the result is
                // known.
                if (!string.IsNullOrEmpty(GooglePlatform.ReferSource))
                    GooglePlatform.ReferSource = null;

                // The handler is wrapped in HttpNoErrorMessageBoxCallback with the flag true. A
                // response with success false skips the callback, so the caller gets no signal on
                // failure.
                App.HttpManager.SendMessage(pbm, new LittleEmpire2.GameLogic.Network.Http.HttpNoErrorMessageBoxCallback((req, resp) =>
                {
                    var packet = resp.sync;
                    if (packet.commonResponse.success)
                    {
                        if (callback != null)
                            callback();
                    }
                }, true));
            }
            else
            {
            }
        }

        public static void SendPBMarkHighLightMessage(int type)
        {
            rpc.PBMarkHighLightMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBMarkHighLightMessage>();
            request.request.type = type;

            rpc.PBBaseMessage pbm = new rpc.PBBaseMessage();
            pbm.action = rpc.PBBaseMessage.Action.PB_MARK_HIGH_LIGHT_MESSAGE;
            pbm.markHighLight = request;

            // The handler body is empty, so the reply is received but not used.
            App.HttpManager.SendMessage(pbm, (req, resp) =>
            {

            });
        }

        public static void SendPBShopRefreshMessage(int type, Action callback)
        {
            rpc.PBShopRefreshMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBShopRefreshMessage>();
            request.request.type = type;

            rpc.PBBaseMessage pbm = new rpc.PBBaseMessage();
            pbm.action = rpc.PBBaseMessage.Action.PB_SHOP_REFRESH_MESSAGE;
            pbm.shopRefresh = request;

            App.HttpManager.SendMessage(pbm, (req, resp) =>
            {
                rpc.PBShopRefreshMessage packet = resp.shopRefresh;
                // The callback may be null. It is skipped on failure as well as when null.
                if (packet.commonResponse.success)
                {
                    if (callback != null)
                        callback();
                }
            });
        }
        public static void SendPBShopExchangeMessage(int type, int gid, Action callback)
        {
            rpc.PBShopExchangeMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBShopExchangeMessage>();
            request.request.type = type;
            request.request.gid = gid;

            rpc.PBBaseMessage pbm = new rpc.PBBaseMessage();
            pbm.action = rpc.PBBaseMessage.Action.PB_SHOP_EXCHANGE_MESSAGE;
            pbm.shopExchange = request;

            App.HttpManager.SendMessage(pbm, (req, resp) =>
            {
                rpc.PBShopExchangeMessage packet = resp.shopExchange;
                // Same rule as the refresh request: the callback runs only on success and only if
                // it was supplied.
                if (packet.commonResponse.success)
                {
                    if (callback != null)
                        callback();
                }
            });
        }


        public static void SendPBSetEvaluationLinkResultMessage(bool isEvaluate)
        {
            rpc.PBSetEvaluationLinkResultMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBSetEvaluationLinkResultMessage>();
            request.request.isEvaluate = isEvaluate;

            rpc.PBBaseMessage pbm = new rpc.PBBaseMessage();
            pbm.action = rpc.PBBaseMessage.Action.PB_SET_EVALUATION_LINK_RESULT_MESSAGE;
            pbm.setEvaluationLinkResult = request;

            // Sent without any response handler.
            App.HttpManager.SendMessage(pbm);
        }
    }
}
