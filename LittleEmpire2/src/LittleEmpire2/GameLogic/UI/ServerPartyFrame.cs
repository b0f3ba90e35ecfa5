/*
 * A modal, blurred frame whose content is built by its wrapper's InitUI each time it becomes
 * active.
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    public class ServerPartyFrame : GUIFrame
    {
        public static ServerPartyFrame Instance = null;

        public ServerPartyFrame(int id) : base(id)
        {
            // Each construction replaces the static Instance, so it always points at the most
            // recently built frame.
            Instance = this;
            isModal = true;
            needBlurScene = true;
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
            CallWapperFunction("InitUI");
        }
    }
}
