/*
 * Drives the alliance join-request list. Handlers, registered under hashed message names, close
 * the frame or deny every pending applicant at once. The wrapper's RefreshApplyList function runs
 * on activation, on Refresh and after the deny request completes. Applicant ids are read from
 * DataSysUser's ViewUser.alliance.applicant, and after the response the main alliance frame's
 * applicant count is also refreshed when that frame is active.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using view;

    internal class AllianceApplyListFrame : GUIFrame
    {
        /// <summary>
        /// Set in the constructor, so it points at the most recently constructed frame; other code
        /// reaches this frame through it.
        /// </summary>
        public static AllianceApplyListFrame Instance = null;

        public AllianceApplyListFrame(int id)
            : base(id)
        {
            Instance = this;
        }

        #region handle messages

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            // Handlers are keyed by the hash of the message name, so UnRegisterHandlers must hash
            // exactly the same strings for the removal to match.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseAllianceApplyList"), HandleClose);
            mgr.RegisterHandler(SysUtil.StringToHash("DeleteAllApplysForAlliance"), HandleDeleteAll);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseAllianceApplyList"), HandleClose);
            mgr.UnRegisterHandler(SysUtil.StringToHash("DeleteAllApplysForAlliance"), HandleDeleteAll);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("RefreshApplyList", null);
        }

        /// <summary>
        /// Same wrapper call as Active, for callers outside this frame that change applicant data.
        /// </summary>
        public void Refresh()
        {
            CallWapperFunction("RefreshApplyList", null);
        }

		private void HandleClose(GUIMsg msg)
		{
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceApplyListFrame);
		}

		private void HandleDeleteAll(GUIMsg msg)
		{
            var dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // A null or empty applicant list sends no request and leaves the UI as it is.
            if (dataSysUser.ViewUser.alliance.applicant != null
                && dataSysUser.ViewUser.alliance.applicant.Count != 0)
            {
                // All pending applicants are denied in one request; e.g. applicants with ids 11
                // and 12 give the list [11, 12].
                List<long> ids = dataSysUser.ViewUser.alliance.applicant.Select(e => e.id).ToList();
                // The callback refreshes this list once the response arrives; the main frame's
                // count is refreshed only when GUIFrameMgr reports that frame active.
                HttpMsgSender.HttpAllianceSender.SendPBAllianceDenyRequestMessage(ids, (msg_req, msg_rsp) => {
                    CallWapperFunction("RefreshApplyList", null);

                    if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                    {
                        AllianceMainFrame.Instance.CallWapperFunction("RefreshApplyListNumer", null);
                    }
                });
            }
		}

        #endregion
    }
}
