/*
 * Shows battle details in a modal, blurred frame. Each Active asks the wrapper to run
 * InitBattleItems with no argument, and the handler overrides only call the base class.
 */
using LittleEmpire2.GameLogic;

namespace LittleEmpire2.GameLogic.UI
{
    public class CrossPvPBattleDetailFrame : GUIFrame
    {
        public CrossPvPBattleDetailFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        public static CrossPvPBattleDetailFrame Instance = null;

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
            CallWapperFunction("InitBattleItems");
        }
    }
}
