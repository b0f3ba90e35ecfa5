/*
 * Shows the alliance war report list as a modal frame. Activation only asks the wrapper to run
 * RefreshUI, and no messages beyond the base set are registered. The static RefreshOldData flag is
 * not read in this class.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    internal class AllianceBattleReportFrame : GUIFrame
    {
        public static AllianceBattleReportFrame Instance = null;

        public static bool RefreshOldData = false;

        public AllianceBattleReportFrame(int id) : base(id)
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
            CallWapperFunction("RefreshUI", null);
        }

        #endregion
    }
}
