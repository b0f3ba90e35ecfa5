/*
 * Modal frame that blurs the scene and handles two messages. The close message deactivates frame
 * 0x69, and the go message deactivates 0x69 and then activates 0x137. Handlers are registered and
 * removed under the same hashed names, and Active adds nothing to the base behaviour.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.UI;

    public class ActivityMobileFeeChargeFrame : GUIFrame
    {
        public static ActivityMobileFeeChargeFrame Instance = null;

        public ActivityMobileFeeChargeFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public override void Active()
        {
            base.Active();
        }

        private void HandleAGotoMsg(GUIMsg msgs)
        {
            // Deactivation comes first, so frame 0x69 is already closed when 0x137 is activated.
            App.Game.GUIFrameMgr.DeActive(0x69, false);
            App.Game.GUIFrameMgr.Active(0x137);
        }

        private void HandleCloseMsg(GUIMsg msgs)
        {
            App.Game.GUIFrameMgr.DeActive(0x69, false);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseActivityMobileFeeChargeMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseMsg));
            mgr.RegisterHandler(SysUtil.StringToHash("GoAcitivityPlayerRegisterMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleAGotoMsg));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseActivityMobileFeeChargeMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseMsg));
            mgr.UnRegisterHandler(SysUtil.StringToHash("GoAcitivityPlayerRegisterMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleAGotoMsg));
        }
    }
}
