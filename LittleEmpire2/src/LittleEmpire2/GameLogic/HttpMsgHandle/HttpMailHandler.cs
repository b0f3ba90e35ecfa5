/*
 * Handles three kinds of mail replies from the server. For mail operation replies, each returned
 * mail is turned into a stored item through MailFactory and the list goes to MailController. The
 * whole message, or null on failure, is then passed to a one-shot callback that the caller sets
 * before sending the request. For personal and alliance send replies, a success closes the compose
 * frame and shows the same toast, while a failure does nothing here.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using System;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Controller;
using System.Text;
using view;
using config;
using rpc;
using NSpeex;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    /// <summary>
    /// Static handlers for mail replies. Each callback fires at most once per reply and is then
    /// cleared.
    /// </summary>
    public static class HttpMailHandler
    {
        //邮件操作的回调
        //失败：回调传入 null
        //成功：回调传入PBBaseMessage消息体
        public static Action<PBBaseMessage> MailOperationCallback;
        
        
        


        public static void HandleMailOperationResponse(PBBaseMessage baseMessage)
        {
            PBMailOperationMessage msg = baseMessage.mailOperation;

            if (msg.commonResponse.success)
            {
                // A successful reply with no mail list still fires the callback but does not touch
                // stored mail.
                if (msg.response != null && msg.response.mail != null)
                {
                    List<BaseItem> mails = new List<BaseItem>();
                   
                    foreach (view.PBViewMailTransferContent m in msg.response.mail)
                    {
                        // For debug
                        StringBuilder sb = new StringBuilder();
                        sb.Append("ID: ").Append(m.id).Append(", Sender: ");
                        if (m.sender != null)
                        {
                            sb.Append(m.sender);
                        }
                        else
                        {
                            sb.Append("[none]");
                        }
                        // 通过后端给的邮件实例，生成要储存的邮件
                        BaseItem baseItem = MailFactory.CreateMail(m);
                        // Mails the factory cannot build, which come back null, are skipped.
                        if(baseItem!=null)
                            mails.Add(baseItem);
                        
                    }

                    // The list can be shorter than the reply. For example, three mails with one
                    // the factory cannot build give two items. If none can be built, an empty list
                    // is still passed on.
                    MailController.Instance.OnDownloadMailResponse(mails);
                }

                if (MailOperationCallback != null)
                {
                    MailOperationCallback(baseMessage);
                    // The callback is cleared after it runs. So a callback that registers a new
                    // one from inside this call has that new one wiped here.
                    MailOperationCallback = null;
                }
                
            }
            else
            {
                if (MailOperationCallback != null)
                {
                    MailOperationCallback(null);
                    MailOperationCallback = null;
                }
                
            }
        }

        public static void HandleMailSendResponse(PBBaseMessage baseMessage)
        {
            PBSendMailMessage msg = baseMessage.sendMail;

            // A failed send leaves the compose frame open and shows no message from this handler.
            if (msg.commonResponse.success)
            {
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MailComposeFrame,false);
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1111"));
            }
        }

        public static void HandleAllianceMailSendResponse(PBBaseMessage baseMessage)
        {
            PBSendAllianceMailMessage msg = baseMessage.sendAllianceMail;

            // This handler differs from the personal-mail one only in the message field it reads.
            if (msg.commonResponse.success)
            {
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MailComposeFrame, false);
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1111"));
            }
        }
    }
}
