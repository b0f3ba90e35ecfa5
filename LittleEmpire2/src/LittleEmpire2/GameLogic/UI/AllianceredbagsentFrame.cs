/*
 * Modal frame with scene blur whose activation only calls the wrapper's InitAllianceRedBagSent
 * with null, and whose registration adds nothing beyond the base frame. The constructor stores the
 * newest instance in the static Instance.
 */
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI {
    /// <summary>
    /// 联盟红包发送界面
    /// </summary>
    public class AllianceredbagsentFrame : GUIFrame
    {
        public static AllianceredbagsentFrame Instance = null;
        public AllianceredbagsentFrame(int id)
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
            CallWapperFunction("InitAllianceRedBagSent", null);
        }
    }
}
