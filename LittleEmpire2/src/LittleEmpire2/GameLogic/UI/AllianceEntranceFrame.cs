/*
 * Manages the alliance entrance frame, a modal frame that blurs the scene. Its close message
 * depends on the current game state. In the home state it simply deactivates the frame; in any
 * other state it switches the game to the home state with a new HomeStateParam. A member update
 * message asks the wrapper to refresh its indicator.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;

    public class AllianceEntranceFrame : GUIFrame
    {
        public AllianceEntranceFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        public static AllianceEntranceFrame Instance = null;

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("AllianceEntranceCloseMsg"), HandleAllianceEntranceCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("UpdateAllianceMember"), HandleUpdateAllianceMember);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceEntranceCloseMsg"), HandleAllianceEntranceCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UpdateAllianceMember"), HandleUpdateAllianceMember);
        }

        public override void Active()
        {
            base.Active();
        }

        private void HandleAllianceEntranceCloseMsg(GUIMsg msg)
        {
            // e.g. when opened from the home state, closing only hides this frame; when opened
            // from any other state, the state switch is what leaves the screen.
            if (App.Game.GameStateMgr.ActiveState.ID == LittleEmpire2.GameLogic.GameState.GameStateID.ST_HOME)
            {
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceEntranceFrame);
            }
            else
            {
                App.Game.GameStateMgr.SwitchTo(LittleEmpire2.GameLogic.GameState.GameStateID.ST_HOME, new GameState.HomeStateParam());
            }
        }

        private void HandleUpdateAllianceMember(GUIMsg msg)
        {
            // Only the indicator is redrawn; no data is requested here.
            CallWapperFunction("RefreshIndicator", null);
        }

        #endregion
    }
}
