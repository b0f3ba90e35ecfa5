/*
 * A frame that adds nothing of its own: its constructor and both handler methods only forward to
 * GUIFrame, so it behaves exactly as the base class does.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class SocialDialogFrame : GUIFrame
    {
        public SocialDialogFrame(int id) : base(id)
        {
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
