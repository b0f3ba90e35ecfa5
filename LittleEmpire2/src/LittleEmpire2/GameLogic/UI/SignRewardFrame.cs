/*
 * Shows sign-in rewards in a modal frame driven by GUI messages. Activation and ShowSignRewardMsg
 * both run InitSignRewardItems through CallWapperFunction, ShowVipSignRewardMsg runs
 * InitVipSignRewardItems instead, and CloseSignRewardFrmMsg deactivates a frame through the frame
 * manager. The constructor stores itself in a static field so other code can reach the frame.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class SignRewardFrame : GUIFrame
    {
        public SignRewardFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        /// <summary>
        /// Set by the constructor, so it holds the most recently built frame and stays null until
        /// one is built.
        /// </summary>
        public static SignRewardFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(
                SysUtil.StringToHash("CloseSignRewardFrmMsg"),
                HandleCloseSignRewardFrmMsg);

            mgr.RegisterHandler(
                SysUtil.StringToHash("ShowSignRewardMsg"),
                HandleShowSignRewardMsg);

            mgr.RegisterHandler(
                SysUtil.StringToHash("ShowVipSignRewardMsg"),
                HandleShowVipSignRewardMsg);
        }

        /// <summary>
        /// Each pair mirrors one in RegisterHandlers, so the same hashed name and delegate are
        /// removed as were added.
        /// </summary>
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(
                SysUtil.StringToHash("CloseSignRewardFrmMsg"),
                HandleCloseSignRewardFrmMsg);

            mgr.UnRegisterHandler(
                SysUtil.StringToHash("ShowSignRewardMsg"),
                HandleShowSignRewardMsg);

            mgr.UnRegisterHandler(
                SysUtil.StringToHash("ShowVipSignRewardMsg"),
                HandleShowVipSignRewardMsg);
        }

        private void HandleShowSignRewardMsg(GUIMsg msg)
        {
            CallWapperFunction("InitSignRewardItems", null);
        }

        private void HandleShowVipSignRewardMsg(GUIMsg msg)
        {
            CallWapperFunction("InitVipSignRewardItems", null);
        }

        private void HandleCloseSignRewardFrmMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(337);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitSignRewardItems", null);            
        }
    }
}
