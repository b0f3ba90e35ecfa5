/*
 * Modal frame with scene blur that calls its wrapper's InitAllianceRedBagpinList with a null
 * argument on activation. Lotterys, AlliancePacket, TotalMojo and TotalUser are public fields on
 * the frame rather than call arguments. The two counts start at 0, and this class resets none of
 * the fields.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI {
    /// <summary>
    /// 联盟红包领取红包列表
    /// </summary>
    public class AllianceredbagpinFrame : GUIFrame
    {
        public List<PBViewRedEnvelopForAllianceLottery> Lotterys;
        public PBViewRedEnvelopForAlliance AlliancePacket;
        public int TotalMojo;
        public int TotalUser;
        public static AllianceredbagpinFrame Instance = null;
        public AllianceredbagpinFrame(int id)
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
            CallWapperFunction("InitAllianceRedBagpinList", null);
        }
    }
}
