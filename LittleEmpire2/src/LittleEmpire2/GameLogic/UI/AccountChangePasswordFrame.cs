/*
 * Modal frame that turns the change-password message into an HTTP request. On the close message or
 * the Android back key it deactivates frame 100, and if the active game state is the login state
 * it also reopens the account login view. Handlers are bound to hashed message names in
 * RegisterHandlers and removed with the same hashes and methods in UnRegisterHandlers.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI;

    internal class AccountChangePasswordFrame : GUIFrame
    {
        /// <summary>
        /// Set by the constructor to the most recently built instance, so other code can reach the
        /// frame through the class.
        /// </summary>
        public static AccountChangePasswordFrame Instance = null;

        public AccountChangePasswordFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        /// <summary>
        /// Sends the back key through the same close path as the close message; returning true
        /// reports the key as handled.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            this.HandleCloseChangePassword(null);
            return true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangePassword"), new GUIMsgMgr.GUIMsgHandler(this.HandleChangePassword));
            mgr.RegisterHandler(SysUtil.StringToHash("CloseChangePassword"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseChangePassword));
        }

        private void HandleChangePassword(GUIMsg msg)
        {
            // The message is cast with as, so it has to be an IntStringParamsMsg; its fields are
            // passed on in the order string1, long1, string2, string3.
            IntStringParamsMsg msg2 = msg as IntStringParamsMsg;
            Http_Login_Sender.SendChangePasswordRequest(msg2.string1, msg2.long1, msg2.string2, msg2.string3);
        }

        private void HandleCloseChangePassword(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(100, false);
            // The login view is reopened only while the game is in the login state; in any other
            // state closing just deactivates frame 100.
            if (App.Game.GameStateMgr.ActiveState is LittleEmpire2.GameLogic.GameState.LoginState)
            {
                LittleEmpire2.GameLogic.GameState.LoginState.ShowAccountLoginView();
            }
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangePassword"), new GUIMsgMgr.GUIMsgHandler(this.HandleChangePassword));
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseChangePassword"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseChangePassword));
        }
    }
}
