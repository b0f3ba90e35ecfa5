/*
 * Runs the modal alliance battle overview frame. Static fields hold a cached rank, icon gid, name,
 * the selected member ids and a RefreshOldData flag for use by other code; this class reads none
 * of them. Besides GUI messages, it registers with App.Game.EventMgr for AllianceBattleTimeUpdate,
 * and that event updates the wrapper's battle time only while the frame is active.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using System.Collections.Generic;

    internal class AllianceBattleOverViewFrame : GUIFrame
    {
        public static long CachedRank;
        public static int CachedIconGid;
        public static string CachedName;

        /// <summary>
        /// Static, so the list survives across activations; nothing in this class clears it.
        /// </summary>
        public static List<long> AllianceSelectedMembers = new List<long>();

        public static AllianceBattleOverViewFrame Instance = null;

        public static bool RefreshOldData = false;

        public AllianceBattleOverViewFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            // This event goes through EventMgr by plain string name, not through the hashed GUI
            // message table, and it is removed the same way in UnRegisterHandlers.
            App.Game.EventMgr.RegisterHandler("AllianceBattleTimeUpdate", HandleUpdateTimeDataFromServer);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            App.Game.EventMgr.UnRegisterHandler("AllianceBattleTimeUpdate", HandleUpdateTimeDataFromServer);
        }

        private void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg request = msg as XGUIMsg;

            if (request == null)
                return;
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }

        public void HandleUpdateTimeDataFromServer(GameEvent.Event even)
        {
            // Time updates that arrive while the frame is hidden are dropped here.
            if (IsActive)
            {
                CallWapperFunction("UpdateAllianceBattleTime", null);
            }
        }

        #endregion
    }
}
