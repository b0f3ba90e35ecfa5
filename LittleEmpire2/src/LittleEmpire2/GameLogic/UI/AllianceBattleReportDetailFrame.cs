/*
 * Shows the detail of one alliance war report in a modal frame. The report data sits in static
 * fields: war id, self and opponent details, and the event list, which other code fills. Active
 * only calls the wrapper's InitUI with no argument, so nothing here passes that data along.
 */
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;

namespace LittleEmpire2.GameLogic.UI
{
    internal class AllianceBattleReportDetailFrame : GUIFrame
    {
        public static long WarId;
        public static PBAllianceWarReportDetail.PBWarDetail Self;
        public static PBAllianceWarReportDetail.PBWarDetail Opponent;
        /// <summary>
        /// Starts empty and is static, so it persists across openings; nothing in this class clears
        /// it.
        /// </summary>
        public static List<PBAllianceWarReportDetail.PBWarEvent> Events = new List<PBAllianceWarReportDetail.PBWarEvent>();

        public static AllianceBattleReportDetailFrame Instance = null;

        /// <summary>
        /// Static flag not read anywhere in this class.
        /// </summary>
        public static bool RefreshOldData = false;

        public AllianceBattleReportDetailFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        #region handle message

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
            CallWapperFunction("InitUI", null);
        }

        #endregion
    }
}
