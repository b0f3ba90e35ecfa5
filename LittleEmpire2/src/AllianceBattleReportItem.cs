/*
 * Renders one entry of the alliance war report list and opens its detail on request.
 * InitiateByData puts the logged-in user's own alliance on the left, taken from DataSysUser rather
 * than from the report, and the report's opponent on the right. It then compares the two scores to
 * choose the win, lose or draw markers and prints the start date. ViewThisBattleDetail reuses the
 * stored report's warId, so it needs a prior InitiateByData call. Awake resolves both icons to
 * LotteryItem components on the objects referenced by a sibling XDataAllianceBattleReportItem.
 */
using LittleEmpire2.Base.Util;
using System;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using UnityEngine;
using GameLogic = LittleEmpire2.GameLogic;

public class AllianceBattleReportItem : MonoBehaviour {
    public LotteryItem    LeftIcon;
    public UILabel      LeftName;
    public UILabel      LeftRank;
    public UILabel      LeftScore;

    public GameObject   LeftWinObj;
    public GameObject   LeftWinLose;
    public GameObject   LeftPinLose;

    public LotteryItem    RightIcon;
    public UILabel      RightName;
    public UILabel      RightRank;
    public UILabel      RightScore;

    public GameObject   RightWinObj;
    public GameObject   RightWinLose;
    public GameObject   RightPinLose;

    public UILabel      BattleTime;

    private PBAllianceWarReportList.PBWarSimpleView report;

    private void InitiateByData(object data) {
        report = (PBAllianceWarReportList.PBWarSimpleView)data;

        DataSysUser dataUser = (DataSysUser)LittleEmpire2.App.Game.DataSysMgr.GetDataSys(GameLogic.DataSystem.DataSysType.DataSysUser);

        view.PBViewAllianceSimple ViewAlliance = dataUser.ViewUser.alliance.allianceSimple;

        // Only the left icon gets an alliance-level background; the right icon's background is
        // left as it was.
        LeftIcon.RefreshItemByGid(ViewAlliance.icon, 0, 0, -1);
        LeftIcon.IconBackGound.spriteName = GameLogic.UI.Utils.UIUtils.GetAllianceLevelIconByLevel(ViewAlliance.level);
        LeftName.text   = ViewAlliance.allianceName;
        // Ranks and scores come from the report itself, not from the current alliance data.
        LeftRank.text   = report.selfRank.ToString();
        LeftScore.text  = report.selfScore.ToString();

        RightIcon.RefreshItemByGid(report.opponentIcon, 0, 0, -1);
        RightName.text  = report.opponentName;
        RightRank.text  = report.opponentRank.ToString();
        RightScore.text = report.opponentScore.ToString();

        // Exactly one state is shown. For example, selfScore 120 against 80 shows the left win and
        // right lose objects, and 80 against 120 shows the reverse. Equal scores hide all four and
        // show both draw objects.
        if(report.selfScore > report.opponentScore) {
            LeftWinObj.SetActive(true);
            LeftWinLose.SetActive(false);

            RightWinObj.SetActive(false);
            RightWinLose.SetActive(true);

            LeftPinLose.SetActive(false);
            RightPinLose.SetActive(false);
        }else if(report.selfScore < report.opponentScore) {
            LeftWinObj.SetActive(false);
            LeftWinLose.SetActive(true);

            RightWinObj.SetActive(true);
            RightWinLose.SetActive(false);

            LeftPinLose.SetActive(false);
            RightPinLose.SetActive(false);
        }else { // ping
            LeftWinObj.SetActive(false);
            LeftWinLose.SetActive(false);
            RightWinObj.SetActive(false);
            RightWinLose.SetActive(false);

            LeftPinLose.SetActive(true);
            RightPinLose.SetActive(true);
        }

        // startTime is divided by 1000 with integer division, so any remainder below 1000 is
        // dropped. ToShortDateString formats with the current culture.
        DateTime dt = LittleEmpire2.Base.Util.SysUtil.ServerLongToDateTime(report.startTime / 1000);
        BattleTime.text = dt.ToShortDateString().ToString();

        // Cycling the active state reruns OnDisable and OnEnable so the widgets refresh.
        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    public void ViewThisBattleDetail() {
        HttpAllianceSender.SendPBAllianceWarReportDetailMessage(report.warId);
    }

    void Awake() {
        XDataAllianceBattleReportItem xdata = this.GetComponent<XDataAllianceBattleReportItem>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            
            if(null != xdata.LeftIcon) {
                // Icons are resolved through their objects rather than copied as fields: an
                // existing LotteryItem is reused, otherwise one is added. If the xdata icon is
                // null, the field keeps its current value.
                LeftIcon = ((GameObject)xdata.LeftIcon.gameObject).GetComponent<LotteryItem>();
                if(null == LeftIcon) {
                    LeftIcon = ((GameObject)xdata.LeftIcon.gameObject).AddComponent<LotteryItem>();
                }
            }
            LeftName = xdata.LeftName;
            LeftRank = xdata.LeftRank;
            LeftScore = xdata.LeftScore;
            LeftWinObj = xdata.LeftWinObj;
            LeftWinLose = xdata.LeftWinLose;
            LeftPinLose = xdata.LeftPinLose;

            if(null != xdata.RightIcon) {
                RightIcon = ((GameObject)xdata.RightIcon.gameObject).GetComponent<LotteryItem>();
                if(null == RightIcon) {
                    RightIcon = ((GameObject)xdata.RightIcon.gameObject).AddComponent<LotteryItem>();
                }
            }
            RightName = xdata.RightName;
            RightRank = xdata.RightRank;
            RightScore = xdata.RightScore;
            RightWinObj = xdata.RightWinObj;
            RightWinLose = xdata.RightWinLose;
            RightPinLose = xdata.RightPinLose;

            BattleTime = xdata.BattleTime;
        }
    }
}
