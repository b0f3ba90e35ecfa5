/*
 * Runs the modal alliance battle formation screen, which blurs the scene behind it. While active
 * it subscribes to DataSysAlliance.OnWarMemberListRefresh, so each member list refresh reruns the
 * wrapper's RefreshUIByServerData; DeActive removes that subscription. Message handlers show the
 * rules or bonus explanation through DescriptionDialogFrame and request the war report list over
 * HTTP.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using UnityEngine;

    public class AllianceBattleFormationFrame : GUIFrame
    {
        public static AllianceBattleFormationFrame Instance = null;

        public AllianceBattleFormationFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        #region handle messages

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("AllianceBattleRule"), HandleAllianceBattleRule);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceBattleReport"), HandleAllianceBattleReport);
            mgr.RegisterHandler(SysUtil.StringToHash("BonusExplain"), HandleBonusExplain);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceBattleRule"), HandleAllianceBattleRule);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceBattleReport"), HandleAllianceBattleReport);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BonusExplain"), HandleBonusExplain);
        }

        public override void Active()
        {
            base.Active();
            DataSysAlliance dataSysAlliance = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance);
            // Each activation adds one handler and DeActive removes one; without that pairing,
            // repeated openings would stack handlers and refresh several times per event.
            dataSysAlliance.OnWarMemberListRefresh += RefreshUI;
            CallWapperFunction("InitUI", null);
            // Fills the UI once from current data instead of waiting for the next refresh event.
            RefreshUI();
        }

        public override void DeActive()
        {
            base.DeActive();

            DataSysAlliance dataSysAlliance = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance);
            dataSysAlliance.OnWarMemberListRefresh -= RefreshUI;
        }

        private void RefreshUI()
        {
            CallWapperFunction("RefreshUIByServerData", null);
        }

        private void HandleAllianceBattleRule(GUIMsg msg)
        {
            // The text stores line breaks as the two characters backslash and n; Replace turns
            // them into real newlines before display.
            string text = UIUtils.GetFixedText1240().Replace("\\n", "\n");

            DescriptionDialogFrame.Instance.ShowDescriptionDialog(text, string.Empty);
        }

        private void HandleAllianceBattleReport(GUIMsg msg)
        {
            // Only sends the request; no UI change happens in this handler.
            HttpMsgSender.HttpAllianceSender.SendPBAllianceWarReportListMessage();
        }

        private void HandleBonusExplain(GUIMsg msg)
        {
            // Same newline conversion as the rules text, using the multilanguage key text_2055.
            string text = MultilanguageMgr.GetMutiText("text_2055").Replace("\\n", "\n");

            DescriptionDialogFrame.Instance.ShowDescriptionDialog(text, string.Empty);
        }

        #endregion
    }
}
