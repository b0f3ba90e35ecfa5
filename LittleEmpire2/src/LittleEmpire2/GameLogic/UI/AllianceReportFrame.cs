/*
 * Modal frame with scene blur whose activation passes the public Logs list to the wrapper's
 * InitUI, so Logs has to be filled before activation.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;


namespace LittleEmpire2.GameLogic.UI {
    /// <summary>
    /// 联盟战报
    /// </summary>
    public class AllianceReportFrame : GUIFrame
    {
        public List<PBViewAllianceLog> Logs;
        public static AllianceReportFrame Instance = null;
        public AllianceReportFrame(int id)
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
            // Logs is passed as it stands, and if it was never assigned the wrapper receives null.
            CallWapperFunction("InitUI", Logs);
        }
    }
}
