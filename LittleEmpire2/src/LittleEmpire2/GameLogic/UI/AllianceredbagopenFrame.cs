/*
 * Modal frame with scene blur that, on activation, asks its wrapper to run
 * InitAllianceredbagopenFrame with a null argument. Packet is not passed in that call: it stays on
 * the frame as a public field, and this class never resets it.
 */
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>       
    /// 公会红包打开红包一览
    /// </summary>
    public class AllianceredbagopenFrame : GUIFrame
    {
        public PBViewRedEnvelopForAlliance Packet;
        public static AllianceredbagopenFrame Instance = null;
        public AllianceredbagopenFrame(int id)
            : base(id)
        {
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
            CallWapperFunction("InitAllianceredbagopenFrame", null);
        }
    }
}
