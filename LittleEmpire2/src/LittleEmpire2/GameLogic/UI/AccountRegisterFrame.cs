/*
 * Modal frame that blurs the scene, submits registration details and shows the user agreement.
 * Registration caches the entered account and password on local account data system 13, then
 * chooses a request based on the last logged-in account. If that account finished registration, a
 * new user is created with a server-list request and a static flag is set on the login handler.
 * Otherwise the existing account is completed with its stored password and id. With no last
 * logged-in account, only an error is logged, and closing deactivates frame 0x66.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.HttpMsgHandle;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI;
    using System.Collections.Generic;
    using UnityEngine;
    using view;

    internal class AccountRegisterFrame : GUIFrame
    {
        /// <summary>
        /// Set by the constructor to the most recently built instance.
        /// </summary>
        public static AccountRegisterFrame Instance = null;

        public AccountRegisterFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public override bool OnAndroidBackButton()
        {
            // The back key closes the frame just as the close message does.
            this.HandleCloseRegisterAccount(null);
            return true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("RegisterAccount"), new GUIMsgMgr.GUIMsgHandler(this.HandleRegisterAccount));
            mgr.RegisterHandler(SysUtil.StringToHash("CloseRegisterAccount"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseRegisterAccount));
            mgr.RegisterHandler(SysUtil.StringToHash("UserAgreeMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleUserAgreeMsg));
        }

        private void HandleCloseRegisterAccount(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(0x66, false);
        }

        private void HandleRegisterAccount(GUIMsg msg)
        {
            AccountLoginMsg msg2 = msg as AccountLoginMsg;
            // Messages of any other type fail the as cast and are ignored.
            if (msg2 != null)
            {
                DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
                // The branch below depends only on this stored record, not on the credentials
                // being cached next.
                PBViewUserAccount lastLoginUserAccount = dataSys.GetLastLoginUserAccount();
                dataSys.LoginCachedEmail = msg2.account;
                dataSys.LoginCachedPassword = msg2.password;
                // Example: a last account with reg_finished true sends the new-user request; one
                // with reg_finished false sends the complete-register request with its old
                // password and id alongside the new credentials.
                if (lastLoginUserAccount != null)
                {
                    if (lastLoginUserAccount.reg_finished)
                    {
                        // A static field, set before the request is sent, so it stays set until
                        // some other code clears it.
                        Http_Login_Handle.needResetAccountPasswordForRegister = true;
                        LittleEmpire2.GameLogic.HttpMsgSender.Http_Login_Sender.SendCreateNewUserGetServerListRequest(msg2.account, msg2.password);
                    }
                    else
                    {
                        LittleEmpire2.GameLogic.HttpMsgSender.Http_Login_Sender.SendCompleteRegisterRequest(msg2.account, msg2.password, lastLoginUserAccount.password, lastLoginUserAccount.id);
                    }
                }
                else
                {
                    // The credentials have already been cached at this point even though no
                    // request goes out.
                    Debug.LogError("can't find last logined account!!!!");
                }
            }
        }

        private void HandleUserAgreeMsg(GUIMsg msg)
        {
            // ServerNoticeFrame's dialog takes a list, so the agreement text and its title are
            // wrapped as a single notification.
            List<PBViewNotification> notifications = new List<PBViewNotification>();
            PBViewNotification item = new PBViewNotification();
            item.content = MultilanguageMgr.GetMutiText("agreement_1");
            item.title = MultilanguageMgr.GetMutiText("text_315");
            notifications.Add(item);
            ServerNoticeFrame.Instance.ShowDescriptionDialog(notifications);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("RegisterAccount"), new GUIMsgMgr.GUIMsgHandler(this.HandleRegisterAccount));
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseRegisterAccount"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseRegisterAccount));
            mgr.UnRegisterHandler(SysUtil.StringToHash("UserAgreeMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleUserAgreeMsg));
        }
    }
}
