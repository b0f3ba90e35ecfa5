/*
 * A modal frame that adds nothing to GUIFrame except being marked modal when it is built; it
 * registers no handlers.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class SpeakerTestFrame : GUIFrame
    {
        public SpeakerTestFrame (int id) : base(id)
        {
            isModal = true;
        }
    }
}
