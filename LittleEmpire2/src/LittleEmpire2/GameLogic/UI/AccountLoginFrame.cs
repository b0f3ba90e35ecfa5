/*
 * Non-modal login frame, with no show animation, that maps its button messages to actions. Those
 * actions are submitting credentials, closing, and opening the change-password, more-accounts,
 * registration and account-finding frames. Submitting caches the entered account and password on
 * local account data system 13 before requesting the server list. Closing first resets the
 * selected server to the one from the last login and then switches frames. Each handler registered
 * here has a matching unregistration with the same hashed name and method.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI;
    using UnityEngine;

    internal class AccountLoginFrame : GUIFrame
    {
        /// <summary>
        /// Set by the constructor to the most recently built instance.
        /// </summary>
        public static AccountLoginFrame Instance = null;

        public AccountLoginFrame(int id) : base(id)
        {
            Instance = this;
            this.haveShowAnimation = false;
            this.isModal = false;
        }

        /// <summary>
        /// Reuses the close handler, so the back key also resets the selected server; returning
        /// true marks the key as handled.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            this.HandleCloseAccountLogin(null);
            return true;
        }

        /// <summary>
        /// Names are hashed with SysUtil.StringToHash and must match the strings in
        /// UnRegisterHandlers one for one.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("AccountLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleAccountLogin));
            mgr.RegisterHandler(SysUtil.StringToHash("CloseAccountLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseAccountLogin));
            mgr.RegisterHandler(SysUtil.StringToHash("OpenChangePassword"), new GUIMsgMgr.GUIMsgHandler(this.HandleOpenChangePassword));
            mgr.RegisterHandler(SysUtil.StringToHash("MoreAccounts"), new GUIMsgMgr.GUIMsgHandler(this.HandleMoreAccounts));
            mgr.RegisterHandler(SysUtil.StringToHash("UserRegMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleUserRegMsg));
            mgr.RegisterHandler(SysUtil.StringToHash("FindAccountMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleFindAccountMsg));
        }

        private void HandleAccountLogin(GUIMsg msg)
        {
            AccountLoginMsg msg2 = msg as AccountLoginMsg;
            // Any message that is not an AccountLoginMsg fails the as cast, and then nothing is
            // cached or sent.
            if (msg2 != null)
            {
                DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
                // The credentials are kept on the local account data system so that code outside
                // this handler can read what was just entered.
                dataSys.LoginCachedEmail = msg2.account;
                dataSys.LoginCachedPassword = msg2.password;
                Http_Login_Sender.SendGetSevrerListRequestEx(msg2.account, msg2.password);
            }
        }

        private void HandleCloseAccountLogin(GUIMsg msg)
        {
            DataSysLocalAccount account1 = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            // Overwrites whatever CurrentSelectServerID held with the server ID returned for the
            // last login.
            account1.CurrentSelectServerID = account1.GetLastLoginServerID();
            // Frame 0x13a is activated before 0x65 is deactivated; HandleMoreAccounts does the
            // same two kinds of step in the reverse order.
            App.Game.GUIFrameMgr.Active(0x13a);
            App.Game.GUIFrameMgr.DeActive(0x65, false);
        }

        private void HandleFindAccountMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(0xf6);
        }

        private void HandleMoreAccounts(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(0x65, false);
            App.Game.GUIFrameMgr.Active(0x120);
        }

        private void HandleOpenChangePassword(GUIMsg msg)
        {
            // Frame 100 is the ID that AccountChangePasswordFrame deactivates when it closes.
            App.Game.GUIFrameMgr.Active(100);
            App.Game.GUIFrameMgr.DeActive(0x65, false);
        }

        private void HandleUserRegMsg(GUIMsg msg)
        {
            // Only activates frame 0x66, the ID that AccountRegisterFrame deactivates on close;
            // nothing is deactivated here.
            App.Game.GUIFrameMgr.Active(0x66);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AccountLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleAccountLogin));
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseAccountLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseAccountLogin));
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenChangePassword"), new GUIMsgMgr.GUIMsgHandler(this.HandleOpenChangePassword));
            mgr.UnRegisterHandler(SysUtil.StringToHash("MoreAccounts"), new GUIMsgMgr.GUIMsgHandler(this.HandleMoreAccounts));
            mgr.UnRegisterHandler(SysUtil.StringToHash("UserRegMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleUserRegMsg));
            mgr.UnRegisterHandler(SysUtil.StringToHash("FindAccountMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleFindAccountMsg));
        }
    }
}
