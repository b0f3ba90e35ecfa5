/*
 * Presents the alliance war match screen from the PBAllianceWarMap.PBResponse held in WarMap.
 * Callers set WarMap before activation, because Active passes it to the wrapper's InitUI.
 * UpdateWarMapData merges a fight response into that same object and redraws only while the frame
 * is active. While active the frame also listens to DataSysAlliance.OnWarMemberListRefresh.
 * Handlers close the frame, show the rules, pass self or opponent status to the wrapper, and
 * request report detail by WarMap.warId.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using System.Collections.Generic;
    using UnityEngine;

    public class AllianceBattleMatchFrame : GUIFrame
    {
        public static AllianceBattleMatchFrame Instance = null;

        /// <summary>
        /// Shared war data; the status, report and update paths all dereference it without a null
        /// check.
        /// </summary>
        public PBAllianceWarMap.PBResponse WarMap = null;

        public AllianceBattleMatchFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        #region handle messages

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseAllianceBattleMatch"), HandleCloseAllianceBattleMatch);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceBattleMatchRule"), HandleAllianceBattleMatchRule);
            mgr.RegisterHandler(SysUtil.StringToHash("ShowSelfStatus"), HandleShowSelfStatus);
            mgr.RegisterHandler(SysUtil.StringToHash("ShowOpponentStatus"), HandleShowOpponentStatus);
            mgr.RegisterHandler(SysUtil.StringToHash("ShowAllianceReport"), HandleShowAllianceReport);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseAllianceBattleMatch"), HandleCloseAllianceBattleMatch);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceBattleMatchRule"), HandleAllianceBattleMatchRule);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ShowSelfStatus"), HandleShowSelfStatus);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ShowOpponentStatus"), HandleShowOpponentStatus);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ShowAllianceReport"), HandleShowAllianceReport);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", WarMap);

            DataSysAlliance dataSysAlliance = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance);
            // Paired with the -= in DeActive so each activation holds exactly one subscription.
            dataSysAlliance.OnWarMemberListRefresh += RefreshUI;
        }

        public override void DeActive()
        {
            base.DeActive();

            DataSysAlliance dataSysAlliance = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance);
            dataSysAlliance.OnWarMemberListRefresh -= RefreshUI;
        }

        #endregion

        /// <summary>
        /// Copies fields from a fight response into the existing WarMap instead of replacing it, so
        /// fields the response does not carry, such as warId, keep their values. Both lists are
        /// cleared before AddRange, so they end up equal to the response's lists; e.g.
        /// attackedEnemy [a, b] with a response of [c] becomes [c], not [a, b, c].
        /// </summary>
        public void UpdateWarMapData(PBAllianceWarFight.PBResponse res)
        {
            WarMap.alliances.Clear();
            WarMap.alliances.AddRange(res.alliances);
            WarMap.endTime = res.endTime;
            WarMap.remainAttack = res.remainAttack;
            WarMap.attackedEnemy.Clear();
            WarMap.attackedEnemy.AddRange(res.attackedEnemy);

            // When the frame is inactive the data is still updated, and the next Active passes it
            // to InitUI.
            if (IsActive)
            {
                CallWapperFunction("InitUI", WarMap);
            }
        }

        public void RefreshUI()
        {
            CallWapperFunction("RefreshUIByServerData", null);
        }

        /// <summary>
        /// Redraws from the stored WarMap without changing it.
        /// </summary>
        public void RefreshMap()
        {
            CallWapperFunction("InitUI", WarMap);
        }

        private void HandleCloseAllianceBattleMatch(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }

        private void HandleAllianceBattleMatchRule(GUIMsg msg)
        {
            // Same rules text as the formation screen, with stored backslash-n sequences turned
            // into newlines.
            string text = UIUtils.GetFixedText1240().Replace("\\n", "\n");

            DescriptionDialogFrame.Instance.ShowDescriptionDialog(text, string.Empty);
        }

        private void HandleShowSelfStatus(GUIMsg msg)
        {
            // The status is computed from WarMap at click time and handed to the wrapper.
            CallWapperFunction("ShowSelfStatus", WarMap.GetSelfStatus());
        }

        private void HandleShowOpponentStatus(GUIMsg msg)
        {
            CallWapperFunction("ShowOpponentStatus", WarMap.GetOpponentStatus());
        }

        private void HandleShowAllianceReport(GUIMsg msg)
        {
            HttpAllianceSender.SendPBAllianceWarReportDetailMessage(WarMap.warId);
        }
    }
}
