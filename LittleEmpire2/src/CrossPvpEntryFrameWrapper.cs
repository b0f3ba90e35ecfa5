/*
 * Fills a PVP entry panel from the user data system. InitCrossPvpEntry picks the joined or
 * not-joined view from forwardBattleUser.isJoin and fills it through InitJoin or InitNotJoin. It
 * then may open the upgrade frame, depending on static flags kept on CrossPvpEntryFrame. Button
 * handlers either send requests through HttpCrossPvpSender and redraw the panel when the response
 * reports success, or open and close other GUI frames. Awake copies the UI references from a
 * sibling XDataCrossPvpEntryFrameWrapper when one is attached.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using rpc;
using view;

public class CrossPvpEntryFrameWrapper : MonoBehaviour {
    public GameObject GoJoinIn;
    public GameObject GoNotJoinIn;
    public GameObject GoRefreshBtn;
    public GameObject GoText;
    public UILabel NotJoinScore;
    public UILabel NotJoinChallengeCount;
    public UILabel NotJoinWinRate;
    public UILabel NotJoinNews;
    public UILabel JoinRank;
    public UILabel JoinNextRank;
    public UILabel JoinNeedScore;
    public UILabel JoinScore;
    public UILabel JoinChallengeCount;
    public UILabel JoinWinCount;
    public UILabel JoinWinRate;
    public UILabel JoinNews;
    public UISprite RankIcon;
    public GameObject[] Opps;
    public GameObject GoCostStamina;
    public UILabel CostStamina;
    public UILabel LeftRefreshCount;
    public UILabel UpgradingText;
    public GameObject Grid;
    public GameObject BattleItem;

    /// <summary>
    /// Battle note rows created by InitBattleItems, keyed by their 0-based position;
    /// ClearBattleItems destroys and empties them before each rebuild so repeated calls do not
    /// stack duplicate rows.
    /// </summary>
    public Dictionary<int, GameObject> ObjBattleItems = new Dictionary<int, GameObject>();

    // Use this for initialization

    void Start() {
    }

    // Update is called once per frame

    void Update() {
    }

    /// <summary>
    /// Nothing to destroy when no rows were built yet.
    /// </summary>
    private void ClearBattleItems() {
        if (ObjBattleItems.Count == 0) {
            return;
        }
        foreach (var item in ObjBattleItems.Values) {
            Destroy(item);
        }
        ObjBattleItems.Clear();
    }

    /// <summary>
    /// Rebuilds the battle note rows under Grid from forwardBattleNote; the notes are copied into a
    /// new list before reversing, so the user data list keeps its own order.
    /// </summary>
    private void InitBattleItems() {
        ClearBattleItems();
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;
        List<PBViewForwardBattleNotification> notify = new List<PBViewForwardBattleNotification>();
        notify.AddRange(user.ViewUser.forwardBattleNote);
        // After reversing, the last stored note is built first and gets index 0; with three notes
        // A, B, C the rows are C=0, B=1, A=2.
        notify.Reverse();
        int index = 0;
        foreach (var item in notify) {
            // Each row is a clone of the BattleItem template, activated and parented to Grid with
            // its local position and scale reset, so the table layout places it.
            GameObject go = GameObject.Instantiate(BattleItem) as GameObject;
            go.SetActive(true);
            go.transform.parent = Grid.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            CrossPvpBattleDetailItem crossPvpBattleDetailItem = go.GetComponent<CrossPvpBattleDetailItem>();
            crossPvpBattleDetailItem.InitCrossPvpBattleItem(item, index);
            ObjBattleItems[index] = go;
            ++index;
        }
        UITable table = Grid.GetComponent<UITable>();
        // Comparator for the UITable: a row with a larger Logid sorts first, so rows appear in
        // descending Logid order; it never returns 0, so equal Logids compare as 1.
        table.onCustomSort = (lhs, rhs) => lhs.GetComponent<CrossPvpBattleDetailItem>().Logid > rhs.GetComponent<CrossPvpBattleDetailItem>().Logid ? -1 : 1;
    }

    private void InitCrossPvpEntry() {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;
        // A null forwardBattleUser counts as not joined, so InitJoin only runs when that object
        // exists.
        if (user.ViewUser.forwardBattleUser != null && user.ViewUser.forwardBattleUser.isJoin) {
            GoJoinIn.SetActive(true);
            GoNotJoinIn.SetActive(false);
            InitJoin();
        } else {
            GoJoinIn.SetActive(false);
            GoNotJoinIn.SetActive(true);
            InitNotJoin();
        }

        // Upgrade states 2 or 3, or either top-16 flag, open the upgrade frame;
        // ShowCrossPvpUpgrade is reset to 0 here, while EnterTop16 and OutOfTop16 are cleared by
        // the upgrade frame itself when it reads them.
        if (CrossPvpEntryFrame.ShowCrossPvpUpgrade == 2 ||
            CrossPvpEntryFrame.ShowCrossPvpUpgrade == 3 ||
            CrossPvpEntryFrame.EnterTop16 ||
            CrossPvpEntryFrame.OutOfTop16) {
            App.Game.GUIFrameMgr.Active((int) GUIFrameID.CrossPvpUpgradeFrame);
            CrossPvpEntryFrame.ShowCrossPvpUpgrade = 0;
        }
    }

    private void InitJoin() {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;
        int index = 0;
        // All three opponent slots are hidden first; forwardOpps entries then fill slots from 0
        // upward, and slots with no entry stay hidden.
        Opps[0].SetActive(false);
        Opps[1].SetActive(false);
        Opps[2].SetActive(false);
        foreach (var kv in user.ViewUser.forwardOpps) {
            Opps[index].SetActive(true);
            Opps[index].GetComponent<CrossPvpOppItem>().InitCrossPvpOppItem(kv);
            ++index;
        }

        int danGrade = user.ViewUser.forwardBattleUser.danGrading;
        // The sprite name is "Rank" followed by danGrading, e.g. grading 3 gives "Rank3"; an
        // isTop16 player gets "Rank6" further down instead.
        RankIcon.spriteName = "Rank" + user.ViewUser.forwardBattleUser.danGrading;
        // smallGrading is 1-based and danGradingConf is indexed from 0, so smallGrading 1 reads
        // entry 0.
        int rank = user.ViewUser.forwardBattleUser.smallGrading - 1;
        JoinRank.text = MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.Cfg.danGradingConf[rank].nameId);
        int score = user.ViewUser.forwardBattleUser.score;
        JoinScore.text = score.ToString();
        // The score stored on the current entry is the threshold shown as the points still needed
        // to reach the next entry.
        int nextScore = App.Game.ConfigureMgr.Cfg.danGradingConf[rank].score;
        // Below the last entry: show the next entry's name and the remaining points, e.g.
        // threshold 1200 with score 1000 gives 200, and score 1300 gives -100, which is clamped to
        // 0. At the last entry, fixed texts replace both labels.
        if (rank < App.Game.ConfigureMgr.Cfg.danGradingConf.Count - 1) {
            JoinNextRank.text = MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.Cfg.danGradingConf[rank + 1].nameId);
            int needScore = nextScore - score;
            if (needScore <= 0) {
                needScore = 0;
            }
            JoinNeedScore.text = MultilanguageMgr.GetMutiText("text_2412").Replace("{0}", needScore.ToString());

        } else {
            JoinNextRank.text = MultilanguageMgr.GetMutiText("text_289");
            JoinNeedScore.text = MultilanguageMgr.GetMutiText("text_2422");
        }

        if (user.ViewUser.forwardBattleUser.isTop16) {
            RankIcon.spriteName = "Rank6";
        }

        // Integer percentage of wins: 7 wins and 3 losses give 7*100/10 = 70%, 2 of 3 give 66%
        // (truncated); with no battles the zero check avoids dividing by zero.
        int challengeCount = user.ViewUser.forwardBattleUser.win + user.ViewUser.forwardBattleUser.lose;
        JoinChallengeCount.text = challengeCount.ToString();
        JoinWinCount.text = user.ViewUser.forwardBattleUser.win.ToString();
        if (challengeCount != 0) {
            JoinWinRate.text = (user.ViewUser.forwardBattleUser.win * 100 / challengeCount).ToString() + "%";
        } else {
            JoinWinRate.text = "0%";
        }

        // During a grading fight, the upgrading label names the target by danGrading 1 to 4 (any
        // other value leaves danText empty). This block runs after JoinNeedScore was filled above,
        // so its text replaces the needed-points text.
        if (user.ViewUser.forwardBattleUser.isGradingFight) {
            GoRefreshBtn.SetActive(true);
            UpgradingText.gameObject.SetActive(true);
            string danText = string.Empty;
            switch (user.ViewUser.forwardBattleUser.danGrading) {
                case 1:
                    danText = MultilanguageMgr.GetMutiText("text_2521");
                    break;
                case 2:
                    danText = MultilanguageMgr.GetMutiText("text_2522");
                    break;
                case 3:
                    danText = MultilanguageMgr.GetMutiText("text_2523");
                    break;
                case 4:
                    danText = MultilanguageMgr.GetMutiText("text_2524");
                    break;
            }
            UpgradingText.text = MultilanguageMgr.GetMutiText("text_2429").Replace("{0}", danText);
            JoinNeedScore.text = MultilanguageMgr.GetMutiText("text_2543");
        } else {
            GoRefreshBtn.SetActive(true);
            UpgradingText.gameObject.SetActive(false);
        }


        // The newest note is taken as the last element of forwardBattleNote; an empty or null list
        // clears the label.
        if (user.ViewUser.forwardBattleNote != null && user.ViewUser.forwardBattleNote.Count > 0) {
            int last = user.ViewUser.forwardBattleNote.Count - 1;
            JoinNews.text = GameLogicUtil.GetCrossPvpNotifyText(user.ViewUser.forwardBattleNote[last]);
        } else {
            JoinNews.text = string.Empty;
        }

        // With no free grading refreshes left, the stamina cost is shown as "cost/current power"
        // (e.g. "5/40"); otherwise the remaining free count replaces {0} in the localized text.
        if (user.ViewUser.forwardBattleUser.leftGradingCount <= 0) {
            GoCostStamina.SetActive(true);
            CostStamina.text = App.Game.ConfigureMgr.Cfg.globalConf.forwardBattlePowerCost + "/" + user.ViewUser.power;
            LeftRefreshCount.gameObject.SetActive(false);
        } else {
            GoCostStamina.SetActive(false);
            LeftRefreshCount.gameObject.SetActive(true);
            LeftRefreshCount.text = MultilanguageMgr.GetMutiText("text_2421").Replace("{0}",
                user.ViewUser.forwardBattleUser.leftGradingCount.ToString());
        }
    }

    /// <summary>
    /// The not-joined view shows zeroed stats, and the battle note rows are rebuilt here through
    /// InitBattleItems.
    /// </summary>
    private void InitNotJoin() {
        NotJoinScore.text = "0";
        NotJoinChallengeCount.text = "0";
        NotJoinWinRate.text = "0";
        InitBattleItems();
    }

    /// <summary>
    /// On a successful join response, the whole entry is re-evaluated, so the panel switches to the
    /// joined view; a failed response leaves it unchanged.
    /// </summary>
    void OnJoinIn() {
        HttpCrossPvpSender.SendJoinInBattleRequset((req, res) => {
            if (res.forwardBattleJoin.commonResponse.success) {
                InitCrossPvpEntry();
            }
        });
    }

    /// <summary>
    /// Refreshing opponents is refused with a toast at danGrading 5; otherwise the mojo cost
    /// depends on whether a grading fight is active, and a confirm dialog shows it.
    /// </summary>
    void OnRefreshOpps() {
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;

        if (dataUser.ViewUser.forwardBattleUser.danGrading == 5) {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2541"), 0);
            return;
        }
        int Cost = 0;
        if (dataUser.ViewUser.forwardBattleUser.isGradingFight)
            Cost = dataUser.ViewUser.forwardBattleUser.gradingRefreshMojo;
        else
            Cost = dataUser.ViewUser.forwardBattleUser.refreshMojo;

        // string.Format fills the {0} placeholder of the localized text with the cost.
        string message = string.Format(MultilanguageMgr.GetMutiText("text_2432"), Cost);
        UICommon.ShowCommonDlg(message, true, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,string.Empty,
            (confirm) => {
                if (confirm) {
                    // The mojo check runs when the player confirms, using the dataUser captured
                    // when the dialog opened; too little mojo goes to the shop's insufficient-mojo
                    // handling instead of sending the request.
                    if (dataUser.ViewUser.mojo < Cost) {
                        ShopFrame.Instance.DealInsufficientMojo();
                    } else {
                        HttpCrossPvpSender.SendBattleRefreshRequset((req, res) => {
                            if (res.forwardBattleRefresh.commonResponse.success) {
                                // A successful refresh redraws only the joined view, which also
                                // redraws the opponent slots.
                                InitJoin();
                                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
                            }
                        });
                    }
                }
                // The dialog is closed whether the player confirmed or cancelled, without waiting
                // for the refresh response.
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
            });
    }

    void OnTipClick() {
        // Literal backslash-n sequences in the localized text are turned into real line breaks
        // before display.
        string tip = MultilanguageMgr.GetMutiText("text_2468").Replace("\\n", "\n");
        DescriptionDialogFrame.Instance.ShowDescriptionDialog(tip, string.Empty);
    }

    void OnMoreBattle() {
        App.Game.GUIFrameMgr.Active((int) GUIFrameID.CrossPvPBattleDetailFrame);
    }

    void OnViewRewards() {
        App.Game.GUIFrameMgr.Active((int) GUIFrameID.CrossPvpRewardsFrame);
    }

    void OnMyCurrentRank() {
        // The rank response is stored on CrossPvpRankFrame.Instance before the frame is activated;
        // CrossPvpRankFrameWrapper.InitRankItems reads it from there.
        HttpCrossPvpSender.SendBattleRankRequset((req, res) => {
            if (res.forwardBattleRank.commonResponse.success) {
                CrossPvpRankFrame.Instance.Response = res.forwardBattleRank.response;
                App.Game.GUIFrameMgr.Active((int) GUIFrameID.CrossPvpRankFrame);
            }
        });
    }

    void OnHallOfFame() {
        App.Game.GUIFrameMgr.Active((int) GUIFrameID.CrossPvPStarsFrame);
    }

    void OnCloseCrossPvpEntry() {
        App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.CrossPvpEntryFrame);
    }

    /// <summary>
    /// Copies the inspector references from a sibling XDataCrossPvpRankFrameWrapper-style data
    /// component, here XDataCrossPvpEntryFrameWrapper, along with its enabled state; without that
    /// component the serialized fields are kept.
    /// </summary>
    void Awake() {
        XDataCrossPvpEntryFrameWrapper comp = this.GetComponent<XDataCrossPvpEntryFrameWrapper>();
        if (comp != null) {
            this.enabled = comp.enabled;
            this.GoJoinIn = comp.GoJoinIn;
            this.GoNotJoinIn = comp.GoNotJoinIn;
            this.NotJoinScore = comp.NotJoinScore;
            this.NotJoinChallengeCount = comp.NotJoinChallengeCount;
            this.NotJoinWinRate = comp.NotJoinWinRate;
            this.JoinRank = comp.JoinRank;
            this.JoinNextRank = comp.JoinNextRank;
            this.JoinNeedScore = comp.JoinNeedScore;
            this.JoinScore = comp.JoinScore;
            this.JoinChallengeCount = comp.JoinChallengeCount;
            this.JoinWinCount = comp.JoinWinCount;
            this.JoinWinRate = comp.JoinWinRate;
            this.Opps = comp.Opps;
            this.GoRefreshBtn = comp.GoRefreshBtn;
            this.GoText = comp.GoText;
            this.RankIcon = comp.RankIcon;
            this.JoinNews = comp.JoinNews;
            this.NotJoinNews = comp.NotJoinNews;
            this.GoCostStamina = comp.GoCostStamina;
            this.CostStamina = comp.CostStamina;
            this.LeftRefreshCount = comp.LeftRefreshCount;
            this.UpgradingText = comp.UpgradingText;
            this.Grid = comp.Grid;
            this.BattleItem = comp.BattleItem;
        }
    }
}
