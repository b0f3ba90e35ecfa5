/*
 * Non-modal account chooser whose entries the wrapper fills in on each Active. Closing it, by
 * message or by the Android back button, hides it and shows the account login view again.
 * SelectAccount caches the chosen email and password in local account data, requests the server
 * list with them and hides the chooser.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class LoginedAccountListFrame : GUIFrame
    {
        public static LoginedAccountListFrame Instance = null;

        public LoginedAccountListFrame(int id)
            : base(id)
        {
            Instance = this;
            //Note:这里的isModal为false的，是因为账户选择框并不需要模态处理
            haveShowAnimation = false;
            isModal = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseLoginedAccountUI"), HandleCloseMessage);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseLoginedAccountUI"), HandleCloseMessage);
        }

        private void HandleCloseMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.LoginedAccountListFrame);
            LoginState.ShowAccountLoginView();
        }

        public void SelectAccount(view.PBViewUserAccount account)
        {
            //Note:选择账号后，自动登录
            var lac = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
            // The cached credentials are written before the request goes out.
            lac.LoginCachedEmail = account.email;
            lac.LoginCachedPassword = account.password;
            Http_Login_Sender.SendGetSevrerListRequestEx(account.email, account.password);

            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.LoginedAccountListFrame);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitAccounts");
        }

        public override bool OnAndroidBackButton()
        {
            // Same path as the close message, so the back button also brings back the login view
            // instead of only hiding the list.
            HandleCloseMessage(null);
            return true;
        }
    }
}
