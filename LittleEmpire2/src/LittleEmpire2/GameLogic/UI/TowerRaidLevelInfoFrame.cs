/*
 * Modal, scene-blurring frame whose only behavior is closing itself: a "CloseTowerRaidLevelInfo"
 * message deactivates it and plays the bubble sound. Active and DeActive only defer to the base
 * class.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Sound;
using view;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Shows tower floor info for mConf, but nothing shown here reads mConf.
    /// </summary>
    public class TowerRaidLevelInfoFrame : GUIFrame
    {
        public PBRaidTowerConf mConf;

        /// <summary>
        /// Each construction overwrites this, so it refers to the most recently built frame.
        /// </summary>
        public static TowerRaidLevelInfoFrame Instance = null;

        public TowerRaidLevelInfoFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        #region Ctrl message handler

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            // The base handlers are registered before this frame's own close handler.
            base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseTowerRaidLevelInfo"), OnTowerRaidLevelInfoClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
			// The hash key must match the registration string exactly, or the close handler is
			// never removed.
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseTowerRaidLevelInfo"), OnTowerRaidLevelInfoClose);
        }

        public override void Active()
        {
            base.Active();
        }

        public override void DeActive()
        {
            base.DeActive();
        }



        private void OnTowerRaidLevelInfoClose(GUIMsg msg)
        {
            // Deactivates TowerRaidInfo_ID and not this frame's own id, so closing depends on both
            // sharing that id.
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.TowerRaidLevelInfoFrame, false);
            // The sound plays after the deactivation call, on every close message.
            App.SoundMgr.Play(AudioResources.bubble);
        }

        #endregion
    }
}
