/*
 * Non-modal frame with no scene blur or show animation. Its activation and handler registration
 * only defer to the base GUIFrame, and the static Instance field holds the most recently built
 * instance.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.GameLogic.UI;

    public class AllianceAdventureFrame : GUIFrame
    {
        public static AllianceAdventureFrame Instance = null;

        public AllianceAdventureFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = false;
            this.needBlurScene = false;
            this.haveShowAnimation = false;
        }

        public override void Active()
        {
            base.Active();
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
    }
}
