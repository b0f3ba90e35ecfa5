/*
 * Builds a modal panel that blurs the scene. Construction stores the frame in Instance,
 * registration ties the CloseFundFrame message to a handler that deactivates frame 252, and both
 * opening and refreshing leave the content to the wrapper.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using config;
using view;
namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal investment fund panel with no resource bar. Active and Refresh both rebuild it through
    /// InitFundFrame.
    /// </summary>
    class FundFrame : GUIFrame
    {
        /// <summary>
        /// Overwritten by each new construction, so it refers to the most recent frame.
        /// </summary>
        public static FundFrame Instance = null;

        public FundFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needResBarType = ENeedResBarType.eNotNeed;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseFundFrame"), HandleCloseFundFrame);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            // Uses the same hash and handler as RegisterHandlers, so the matching entry is
            // removed.
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFundFrame"), HandleCloseFundFrame);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitFundFrame");
        }

        /// <summary>
        /// Lets callers rebuild the contents while the panel stays open, without going through
        /// Active.
        /// </summary>
        public void Refresh()
        {
            CallWapperFunction("InitFundFrame");
        }

        private void HandleCloseFundFrame(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(252);
            App.SoundMgr.Play(Base.Sound.AudioResources.bubble);
        }
    }
}
