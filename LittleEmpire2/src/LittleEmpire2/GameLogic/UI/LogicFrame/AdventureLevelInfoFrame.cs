/*
 * Modal frame that shows an adventure level. Callers set Config and DefaultDifficultMask before
 * activating it, and Active hands the mask and then the config to the wrapper. Deactivation resets
 * the mask to -1 before the base runs, so a default difficulty applies to a later opening only if
 * it is set again. The close handler is removed before the base unregistration, the reverse of the
 * order used when registering.
 */
namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.Conf;
    using LittleEmpire2.GameLogic.UI;

    public class AdventureLevelInfoFrame : GUIFrame
    {
        public InstanceLevelConfig Config;
        /// <summary>
        /// -1 is the starting value and is restored on every close.
        /// </summary>
        public int DefaultDifficultMask = -1;

        public AdventureLevelInfoFrame(int id) : base(id)
        {
            this.isModal = true;
        }

        public override void Active()
        {
            base.Active();
            base.CallWapperFunction("InitDefaultDifficult", this.DefaultDifficultMask);
            base.CallWapperFunction("SetConfig", this.Config);
        }

        public override void DeActive()
        {
            // Reset before base.DeActive, so the field is already -1 while the base deactivation
            // runs.
            this.DefaultDifficultMask = -1;
            base.DeActive();
        }

        private void OnAdventureLevelInfoCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(base.ID, false);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnAdventureLevelInfoCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnAdventureLevelInfoCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnAdventureLevelInfoCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnAdventureLevelInfoCloseBtn));
            base.UnRegisterHandlers(mgr);
        }
    }
}
