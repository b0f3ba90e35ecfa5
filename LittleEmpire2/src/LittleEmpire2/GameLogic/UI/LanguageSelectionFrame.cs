/*
 * Modal frame without scene blur whose overrides only call the base class, so it registers no
 * messages of its own and adds nothing on activation; Instance points at the most recently
 * constructed frame.
 */
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.UI
{
    public class LanguageSelectionFrame : GUIFrame
    {
        public static LanguageSelectionFrame Instance = null;

        public LanguageSelectionFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

        }

        public override void Active()
        {
            base.Active();
        }
    }
}
