/*
 * Shows one alliance's details and lets the player apply to join it or withdraw an application.
 * The alliance comes from the static cachedAlliance: Active passes it to the wrapper's
 * InitAllianceInfo, and both request handlers read its key, so it must be set before activation.
 * Each handler sends its HTTP request and then deactivates the frame registered as
 * AllianceApplyListFrame.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using view;

    internal class AllianceInformationFrame : GUIFrame
    {
        /// <summary>
        /// The request handlers read its key without a null check.
        /// </summary>
        public static PBViewAllianceSimple cachedAlliance;

        public AllianceInformationFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        public static AllianceInformationFrame Instance = null;

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("ApplyJoinAlliance"), HandleApplyJoinAlliance);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceApplyCloseMsg"), HandleAllianceApplyCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("DeApplyJoinAlliance"), HandleDeApplyJoinAlliance);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("ApplyJoinAlliance"), HandleApplyJoinAlliance);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceApplyCloseMsg"), HandleAllianceApplyCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("DeApplyJoinAlliance"), HandleDeApplyJoinAlliance);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitAllianceInfo", cachedAlliance);
        }

        private void HandleApplyJoinAlliance(GUIMsg msg)
        {
            // The request is sent first and its response is not awaited here.
            HttpAllianceSender.SendPBAllianceRequestJoinMessage(cachedAlliance.key);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceApplyListFrame);
        }

        private void HandleDeApplyJoinAlliance(GUIMsg msg)
        {
            // Mirrors the join path and uses the same cached alliance key.
            HttpAllianceSender.SendPBAllianceCancelRequestJoinMessage(cachedAlliance.key);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceApplyListFrame);
        }

        private void HandleAllianceApplyCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceApplyListFrame);
        }

        #endregion
    }
}
