/*
 * Fills one row of an alliance war report's event list from a PBWarEvent and lets the player
 * request that event's replay. InitiateByData reads both sides from
 * AllianceBattleReportDetailFrame.Self and .Opponent, so that frame must already hold the report
 * before any row is filled. Event types 7 to 11 show a coloured description sentence built from
 * localized format strings. Every other type shows the playback row, and types 1 to 6 also fill
 * its result texts and score marker. ABeventItemHeight then reports the height of whichever layout
 * is active, and ViewPlayBack reuses the stored event for the replay request.
 */
using rpc;
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.UnityEx;
using UnityEngine;
using GameLogic = LittleEmpire2.GameLogic;

public class ABeventItem : MonoBehaviour {
    /// <summary>
    /// Set by InitiateByData and read again by ViewPlayBack, so ViewPlayBack needs a prior
    /// InitiateByData call.
    /// </summary>
    private PBAllianceWarReportDetail.PBWarEvent eventData;

    /// <summary>
    /// These are NGUI colour tags. descColor prefixes the whole description, and each inserted
    /// value is wrapped in nameColor ... "[-]", where "[-]" returns to the previous colour.
    /// </summary>
    private string nameColor = "[9b5019]";
    private string descColor = "[542400]";

    public GameObject PlayBackItemRoot;
    public GameObject GoDescription;

    public GameObject GoIconL;
    public GameObject GoIconR;

    public UILabel LeftName;
    public UILabel RightName;

    public UILabel LeftResult;
    public UILabel RightResult;

    public UILabel EventTime;
    public UILabel TextDesc;

    public UILabel LeftScore;
    public UILabel RightScore;

    public UISprite LeftScoreIcon;
    public UISprite RightScoreIcon;

    public UIButton BtnPlayBack;

    /// <summary>
    /// Reads the UIWidget height of the visible layout, so it is only meaningful once
    /// InitiateByData has toggled the two roots.
    /// </summary>
    public int ABeventItemHeight {
        get {
            if(PlayBackItemRoot.activeSelf) {
                return PlayBackItemRoot.GetComponent<UIWidget>().height;
            }else {
                return GoDescription.GetComponent<UIWidget>().height;
            }
        }
    }

    public void InitiateByData(object data) {
        Dictionary<int, config.PBIconConf> iconDic =
            LittleEmpire2.App.Game.ConfigureMgr.GetIconConfDic();

        // Any other object type makes the cast throw InvalidCastException. A null passes the cast
        // but fails at the first field access.
        eventData = (PBAllianceWarReportDetail.PBWarEvent)data;

        // The icons always come from the report's Self and Opponent sides, while the names below
        // come from the event's attack and defence fields.
        GoIconL.EnsureComponent<LotteryItem>().RefreshItemByGid(GameLogic.UI.AllianceBattleReportDetailFrame.Self.icon, 0, 0, -1);
        GoIconR.EnsureComponent<LotteryItem>().RefreshItemByGid(GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.icon, 0, 0, -1);

        LeftName.text   = eventData.attackName;
        RightName.text  = eventData.defenceName;

        // Both scores are cleared first, and only types 1 and 5 write a "1" into one of them.
        LeftScore.text = string.Empty;
        RightScore.text = string.Empty;

        // activeSelf reflects SetActive at once, so the next line shows the opposite layout. Every
        // type outside 7–11, including unknown ones, gets the playback row.
        PlayBackItemRoot.SetActive(eventData.type != 7 && eventData.type != 8 && eventData.type != 9
            && eventData.type != 10 && 11 != eventData.type);
        GoDescription.SetActive(!PlayBackItemRoot.activeSelf);

        // Uses the same type set as the description layout, so TextDesc is only drawn when that
        // layout is showing.
        TextDesc.enabled = (eventData.type == 7 || eventData.type == 8 || eventData.type == 9 ||
            eventData.type == 10 || 11 == eventData.type);

        Debug.Log("---> eventData.type: " + eventData.type);

        // Types outside 1–11 fall to default and leave the result texts and score icons as they
        // were before this call.
        switch(eventData.type) {
            // Types 1 and 5 mirror each other: the side with the empty result text gets the score
            // icon and a score of "1".
            case 1:
                LeftResult.text         = string.Empty;
                RightResult.text        = MultilanguageMgr.GetMutiText("text_1187");
                LeftScoreIcon.enabled     = true;
                LeftScore.text = "1";
                RightScoreIcon.enabled    = false;
                break;
            case 2:
                LeftResult.text         = string.Empty;
                RightResult.text        = MultilanguageMgr.GetMutiText("text_1188");
                LeftScoreIcon.enabled     = false;
                RightScoreIcon.enabled    = false;
                break;
            case 3:
                LeftResult.text         = MultilanguageMgr.GetMutiText("text_1189");
                RightResult.text        = MultilanguageMgr.GetMutiText("text_1186");
                LeftScoreIcon.enabled     = false;
                RightScoreIcon.enabled    = false;
                break;
            case 4:
                LeftResult.text         = MultilanguageMgr.GetMutiText("text_1186");
                RightResult.text        = MultilanguageMgr.GetMutiText("text_1189");
                LeftScoreIcon.enabled     = false;
                RightScoreIcon.enabled    = false;
                break;
            case 5:
                LeftResult.text         = MultilanguageMgr.GetMutiText("text_1187");
                RightResult.text        = string.Empty;
                LeftScoreIcon.enabled     = false;
                RightScoreIcon.enabled    = true;
                LeftScore.text = string.Empty;
                RightScore.text = "1";
                break;
            case 6:
                LeftResult.text         = MultilanguageMgr.GetMutiText("text_1188");
                RightResult.text        = string.Empty;
                LeftScoreIcon.enabled     = false;
                RightScoreIcon.enabled    = false;
                break;
            case 7:
                PBAllianceWarReportDetail.PBWarDetail explosionPbWarDetail;
                PBAllianceWarReportDetail.PBWarDetail otherPbWarDetail;

                // The side whose allianceId matches the event fills the first two slots of the
                // sentence. Any non-match, including an unknown id, is treated as the Opponent.
                if(GameLogic.UI.AllianceBattleReportDetailFrame.Self.allianceId == eventData.allianceId) {
                    explosionPbWarDetail    = GameLogic.UI.AllianceBattleReportDetailFrame.Self;
                    otherPbWarDetail        = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent;
                }else {
                    explosionPbWarDetail    = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent;
                    otherPbWarDetail        = GameLogic.UI.AllianceBattleReportDetailFrame.Self;
                }

                // The fourth argument is the product of two event fields, e.g. lackPlayerCount 3
                // and scorePerPlayer 20 print "60".
                TextDesc.text =
                    descColor + string.Format(MultilanguageMgr.GetMutiText("text_1191")
                        , nameColor + explosionPbWarDetail.name + "[-]"
                        , nameColor + explosionPbWarDetail.playerCount.ToString() + "[-]"
                        , nameColor + otherPbWarDetail.name + "[-]"
                        , nameColor + (eventData.lackPlayerCount * eventData.scorePerPlayer).ToString() + "[-]");
                break;
            case 8:
                PBAllianceWarReportDetail.PBWarDetail abandonPbWarDetail;
                PBAllianceWarReportDetail.PBWarDetail otherTwoPlayerWardetail;

                if(GameLogic.UI.AllianceBattleReportDetailFrame.Self.allianceId == eventData.allianceId) {
                    abandonPbWarDetail          = GameLogic.UI.AllianceBattleReportDetailFrame.Self;
                    otherTwoPlayerWardetail     = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent;
                }else {
                    abandonPbWarDetail          = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent;
                    otherTwoPlayerWardetail     = GameLogic.UI.AllianceBattleReportDetailFrame.Self;
                }
                TextDesc.text =
                    descColor + string.Format(MultilanguageMgr.GetMutiText("text_1237"), 
                        nameColor + abandonPbWarDetail.name + "[-]", 
                        nameColor + eventData.abandonPlayerName + "[-]", 
                        nameColor + otherTwoPlayerWardetail.name + "[-]");
                break;
            case 9:
                PBAllianceWarReportDetail.PBWarDetail warDetail;

                if(GameLogic.UI.AllianceBattleReportDetailFrame.Self.allianceId == eventData.allianceId) {
                    warDetail = GameLogic.UI.AllianceBattleReportDetailFrame.Self;
                }else {
                    warDetail = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent;
                }

                // The alliance name comes from the logged-in user's data, not from the report.
                // Comparing Self with Opponent score picks the key: a higher Self score uses
                // text_1256, a lower one text_1257, and a tie text_1258, which takes only the new
                // rank.
                GameLogic.DataSystem.DataSysUser dataSysUser = 
                    (GameLogic.DataSystem.DataSysUser)LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysType.DataSysUser);
                view.PBViewAllianceSimple allianceSimple = dataSysUser.ViewUser.alliance.allianceSimple;
                if(GameLogic.UI.AllianceBattleReportDetailFrame.Self.score > GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.score) {
                    TextDesc.text =
                         descColor + string.Format(MultilanguageMgr.GetMutiText("text_1256"), 
                            nameColor + allianceSimple.allianceName + "[-]", 
                            nameColor + eventData.newRank + "[-]");
                }else if(GameLogic.UI.AllianceBattleReportDetailFrame.Self.score < GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.score) {
                    TextDesc.text =
                         descColor + string.Format(MultilanguageMgr.GetMutiText("text_1257"), 
                            nameColor + allianceSimple.allianceName + "[-]", 
                            nameColor + eventData.newRank + "[-]");
                }else {
                    TextDesc.text =
                         descColor + string.Format(MultilanguageMgr.GetMutiText("text_1258"), 
                            nameColor + eventData.newRank + "[-]");
                }
                break;
            case 10:
                string onMyColumnMemberName     = string.Empty;
                string onOpponentMemeberName    = string.Empty;

                // Both checks run, so if both sides share the event's allianceId the Opponent
                // branch wins because it runs last. If neither side matches, both names stay
                // empty.
                if(GameLogic.UI.AllianceBattleReportDetailFrame.Self.allianceId == eventData.allianceId) {
                    onMyColumnMemberName        = GameLogic.UI.AllianceBattleReportDetailFrame.Self.name;
                    onOpponentMemeberName       = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.name;
                }
                if(GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.allianceId == eventData.allianceId) {
                    onMyColumnMemberName        = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.name;
                    onOpponentMemeberName       = GameLogic.UI.AllianceBattleReportDetailFrame.Self.name;
                }
                // Alliance names are used only when a side matched and its name differs from
                // attackName; otherwise the event's attack and defence names fill the same format.
                // The column is stored zero-based, so column 2 prints as "3".
                if(!string.IsNullOrEmpty(onMyColumnMemberName) && !onMyColumnMemberName.Equals(eventData.attackName)) {
                    TextDesc.text =
                        descColor + string.Format(MultilanguageMgr.GetMutiText("text_2003")
                            , nameColor + onMyColumnMemberName + "[-]"
                            , nameColor + onOpponentMemeberName + "[-]"
                            , nameColor + (eventData.column + 1).ToString() + "[-]"
                            , nameColor + eventData.bonusScore.ToString() + "[-]");
                }else {
                    TextDesc.text =
                        descColor + string.Format(MultilanguageMgr.GetMutiText("text_2003")
                            , nameColor + eventData.attackName + "[-]"
                            , nameColor + eventData.defenceName + "[-]"
                            , nameColor + (eventData.column + 1).ToString() + "[-]"
                            , nameColor + eventData.bonusScore.ToString() + "[-]");
                }
                break;
            case 11:
                // Stays empty when neither side's allianceId matches the event, so the sentence
                // then gets an empty name.
                string didntSetOne = string.Empty;
                if(GameLogic.UI.AllianceBattleReportDetailFrame.Self.allianceId == eventData.allianceId) {
                    didntSetOne = GameLogic.UI.AllianceBattleReportDetailFrame.Self.name;
                }
                if(GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.allianceId == eventData.allianceId) {
                    didntSetOne = GameLogic.UI.AllianceBattleReportDetailFrame.Opponent.name;
                }
                TextDesc.text =
                    descColor + string.Format(MultilanguageMgr.GetMutiText("text_2076")
                           , nameColor + didntSetOne) + "[-]";
                break;
            default:
                break;
        }

        // The time label is set for every type, from the event's remainTime in seconds.
        EventTime.text = LittleEmpire2.Base.Util.SysUtil.ParseSecondsToTime(eventData.remainTime);
    }

    /// <summary>
    /// Sends the report-wide WarId together with this row's eventId.
    /// </summary>
    public void ViewPlayBack() {
        GameLogic.HttpMsgSender.HttpAllianceSender.SendPBAllianceWarReplayMessage(GameLogic.UI.AllianceBattleReportDetailFrame.WarId, eventData.eventId);
    }

	/// <summary>
	/// If a sibling XDataABeventItem exists, its enabled flag and each of its references replace
	/// this component's own fields. Otherwise the inspector-assigned values stay.
	/// </summary>
	void Awake () {
        XDataABeventItem xdata = this.GetComponent<XDataABeventItem>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            PlayBackItemRoot = xdata.PlayBackItemRoot;
            GoDescription = xdata.GoDescription;
            GoIconL = xdata.GoIconL;
            GoIconR = xdata.GoIconR;
            LeftName = xdata.LeftName;
            RightName = xdata.RightName;
            LeftResult = xdata.LeftResult;
            RightResult = xdata.RightResult;
            EventTime = xdata.EventTime;
            TextDesc = xdata.TextDesc;
            LeftScore = xdata.LeftScore;
            RightScore = xdata.RightScore;
            LeftScoreIcon = xdata.LeftScoreIcon;
            RightScoreIcon = xdata.RightScoreIcon;
            BtnPlayBack = xdata.BtnPlayBack;
        }
    }
}
