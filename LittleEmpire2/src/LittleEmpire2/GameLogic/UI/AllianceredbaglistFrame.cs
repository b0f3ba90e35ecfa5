/*
 * Modal frame with scene blur that initializes its wrapper through InitAllianceRedBagList. Active
 * calls the public Refresh, and other code can call Refresh to rebuild the list while the frame
 * stays open. The wrapper gets null as its argument, not RedPacketsForAlliance.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 公会红包列表
    /// </summary>
    public class AllianceredbaglistFrame : GUIFrame
    {
        public List<PBViewRedEnvelopForAlliance> RedPacketsForAlliance;
        public static AllianceredbaglistFrame Instance = null;
        public AllianceredbaglistFrame(int id)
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
            Refresh();
        }
        /// <summary>
        /// Makes the same call as activation does, passing null.
        /// </summary>
        public void Refresh(){
            CallWapperFunction("InitAllianceRedBagList", null);
        }
    }
}
