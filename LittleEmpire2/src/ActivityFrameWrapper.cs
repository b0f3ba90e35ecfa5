/*
 * Builds and refreshes an activity panel made of a column of activity icons and one content page
 * per activity type. Awake copies the scene references from the XDataActivityFrameWrapper on the
 * same object, and OnEnable caches the list populators. Choosing an icon stores the type in
 * CurActivityType and calls Refresh. Refresh hides every page, then switches on that type to show
 * one page and fill it from the user data system, the configuration tables, or a server request
 * whose callback builds the rows. Row objects are kept in per-page dictionaries, and the matching
 * Clear method destroys them before each rebuild. Several status helpers turn server int arrays
 * into a reward state: 0 for not yet, 1 for claimable, 2 for taken, and on one page 3 for closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.UnityEx;
using UnityEngine;

using userconfigs;
using view;

/// <summary>
/// A MonoBehaviour that owns every activity page at once; only the page chosen by CurActivityType
/// is active after Refresh.
/// </summary>
public class ActivityFrameWrapper : MonoBehaviour {
    /// <summary>
    /// Wish shop rows keyed by their position in the server's flat shop list, 0 upward;
    /// ClearWishItems empties it before each rebuild.
    /// </summary>
    public Dictionary<int, GameObject> ObjWishActivity = new Dictionary<int, GameObject>();
    /// <summary>
    /// Icon rows keyed by activity type, so each type appears at most once and the selection loops
    /// can match icons by type.
    /// </summary>
    public Dictionary<int, GameObject> ObjActivityIcon = new Dictionary<int, GameObject>();
    /// <summary>
    /// Shop rows keyed by their rule position Idx within the activity's rule list.
    /// </summary>
    public Dictionary<int, GameObject> ObjActivityShop = new Dictionary<int, GameObject>();
    /// <summary>
    /// Reward rows on the charge, consumption and mojo leftover pages, keyed by rule position; a
    /// second Add with the same key throws, so ClearActivityReward must run before a rebuild.
    /// </summary>
    public Dictionary<int, GameObject> ObjActivityReward = new Dictionary<int, GameObject>();
    /// <summary>
    /// Phone charge rows keyed by tier number 1 to 4.
    /// </summary>
    public Dictionary<int, GameObject> ObjActivityPhone = new Dictionary<int, GameObject>();
    /// <summary>
    /// Rank rows keyed by the Idx passed to AddRankItem; ClearRankItems empties it before rank data
    /// is shown again.
    /// </summary>
    public Dictionary<int, GameObject> ObjRanks = new Dictionary<int, GameObject>();

    public GameObject FundActiviy;
    public GameObject ShopActivity;
    public GameObject BuySellActivity;
    public GameObject NoticeActiviy;
    public GameObject PhoneBillActiviy;
    public GameObject NewLevelOrNewLoginActiviy;
    
    public GameObject NewAcitvityGrid;
    public GameObject NewActivityRewardItem;

    public GameObject GoActivityRechargingBonus;
    public GameObject GoActivityExchangeGift;
    public GameObject GoActivityVipGift;
    public GameObject GoActivityVipLogin;
    public GameObject GoActivityVipLoginNew;
    public GameObject GoActivityInviteOthers;
    public GameObject GoActivityWechatShare;
    public UILabel WechatDesc;

    public GameObject GoActivityDrop;

    public GameObject GoActivityMakeWish;

    public UILabel PhoneActivityProgress1;
    public UILabel PhoneActivityDesc1;
    public GameObject PhoneActivityButton1;

    public UILabel PhoneActivityProgress2;
    public UILabel PhoneActivityDesc2;
    public GameObject PhoneActivityButton2;

    public UILabel PhoneActivityDesc3;
    public GameObject PhoneActivityButton3;


    /// <summary>
    /// Reward rows with long keys; ClearRewardList destroys them at the start of
    /// InitActivityRewardFrame.
    /// </summary>
    public Dictionary<long, GameObject> Objs = new Dictionary<long, GameObject>();

    //Common Activity
    public GameObject LeftTime;
    public UILabel TimeLeft;
    /// <summary>
    /// End time, in milliseconds, of the activity whose countdown is shown; each page sets it
    /// together with the TimeLeft text.
    /// </summary>
    private long EndLeftTime;

    //Shop
    public UILabel MojoActivityName;
    public UILabel MojoActivityDesc;

    public UILabel OtherActivityName;
    public UILabel OtherActivityDesc;

    public UILabel WishActivityDesc;
    public UILabel WishRefreshMojoCost;
    public UILabel WishRefreshGoldCost;
    public GameObject WishGetBtn;
    public GameObject WishGetDesc;
    public GameObject WishPrefabItem;
    public GameObject WishActivityGrid;
    public GameObject WishActivityGroupItem;


    public GameObject ActivityGrid;
    public GameObject ActivityIconItem;

    public GameObject ShopGrid;
    public GameObject ActivityShopItem;

    public GameObject RewardGrid;
    public GameObject ActivityRewardItem;

    public GameObject PhoneGrid;
    public GameObject ActivityPhoneItem;

    public GameObject RankActivity;
    public GameObject RankGrid;
    public GameObject RankItem;
    /// <summary>
    /// Static, so the last myRank from a rank response can be read without a reference to this
    /// component; -1 means unranked.
    /// </summary>
    public static int MyActivityRank = 0;
    public UILabel MyRank;
    public GameObject ActiCodeButton;

    /// <summary>
    /// The activity type of the page being shown; 0 means no page has been chosen yet, which
    /// InitActivityIcon checks.
    /// </summary>
    private int CurActivityType = 0;
    /// <summary>
    /// Position of the rule being processed in InitActivityRewardFrame; the Set*RewardItem methods
    /// read it to record Offset and OffsetNotGet.
    /// </summary>
    private int Index = 0;                                  //item index
    /// <summary>
    /// Position of the first claimable row, or -1 when no row is claimable; passed to InitTableView
    /// as the starting row.
    /// </summary>
    private int Offset = -1;
    /// <summary>
    /// Position of the last taken row, used as the starting row when nothing is claimable; -1 when
    /// no row is taken either.
    /// </summary>
    private int OffsetNotGet = -1;

    /// <summary>
    /// Cached in OnEnable; each Show method fetches its populator again when the cached one is
    /// null.
    /// </summary>
    private InfiniteListPopulator listPopulator = null;
    private InfiniteListPopulator listPopulatorRank = null;
    private InfiniteListPopulator listPopulatorRecharingBonus = null;
    private InfiniteListPopulator listPopulatorExchangeGift = null;
    private InfiniteListPopulator listPopulatorVipGifts = null;
    private InfiniteListPopulator listPopulatorVipLogin = null;

    /// <summary>
    /// Filtered activity list rebuilt by RefreshActivityIcon, with one config per type; null until
    /// that method first runs.
    /// </summary>
    private List<PBActivityConf> ActivityConfs;
    /// <summary>
    /// Set to true each time a different page is chosen in OnClkActivityIcon.
    /// </summary>
    private bool ResetMojoActivityViewPos;

    public UILabel BuySaleTitle;
    public UILabel BuySaleValue;

    /// <summary>
    /// Sibling component found in Awake; HideAllActivity and InitShooterActivity read
    /// ShooterActivity and ShooterRewardEffect from it directly instead of from a copied field, so
    /// it must be present.
    /// </summary>
    public XDataActivityFrameWrapper BaseType;

    /// <summary>
    /// Copies each reference from BaseType; when that component is missing, every field keeps
    /// whatever value was assigned to it on this component.
    /// </summary>
    void Awake() {
        BaseType = GetComponent<XDataActivityFrameWrapper>();
        if (BaseType != null) {
            // This component's enabled flag follows BaseType's, so if BaseType is disabled,
            // OnEnable does not run here at startup.
            enabled = BaseType.enabled;
            FundActiviy = BaseType.FundActiviy;
            PhoneBillActiviy = BaseType.PhoneBillActiviy;
            ShopActivity = BaseType.ShopActivity;
            BuySellActivity = BaseType.BuySellActivity;
            NoticeActiviy = BaseType.NoticeActiviy;
            NewLevelOrNewLoginActiviy = BaseType.NewLevelOrNewLoginActiviy;
            NewAcitvityGrid = BaseType.NewAcitvityGrid;
            NewActivityRewardItem = BaseType.NewActivityRewardItem;
            GoActivityRechargingBonus = BaseType.GoActivityRechargingBonus;
            GoActivityExchangeGift = BaseType.GoActivityExchangeGift;
            GoActivityVipGift = BaseType.GoActivityVipGift;
            GoActivityVipLogin = BaseType.GoActivityVipLogin;
            GoActivityVipLoginNew = BaseType.GoActivityVipLoginNew;
            GoActivityInviteOthers = BaseType.GoActivityInviteOthers;
            GoActivityWechatShare = BaseType.GoActivityWechatShare;
            GoActivityDrop = BaseType.GoActivityDrop;
            GoActivityMakeWish = BaseType.GoActivityMakeWish;
                      
            WishActivityGrid = BaseType.WishActivityGrid;
            WishActivityGroupItem = BaseType.WishActivityGroupItem;
            // The dictionaries are reference types, so after these assignments both components
            // share the same dictionary objects, and rows added here are visible through BaseType
            // too.
            ObjWishActivity = BaseType.ObjWishActivity;
            WishActivityDesc = BaseType.WishActivityDesc;
            WishPrefabItem = BaseType.WishPrefabItem;
            WishRefreshMojoCost = BaseType.WishRefreshMojoCost;
            WishRefreshGoldCost = BaseType.WishRefreshGoldCost;
            WishGetBtn = BaseType.WishGetBtn;
            WishGetDesc = BaseType.WishGetDesc;

            LeftTime = BaseType.LeftTime;
            TimeLeft = BaseType.TimeLeft;

            MojoActivityName = BaseType.MojoActivityName;
            MojoActivityDesc = BaseType.MojoActivityDesc;

            OtherActivityName = BaseType.OtherActivityName;
            OtherActivityDesc = BaseType.OtherActivityDesc;

            ActivityGrid = BaseType.ActivityGrid;
            ActivityIconItem = BaseType.ActivityIconItem;
            ObjActivityIcon = BaseType.ObjActivityIcon;

           
            ShopGrid = BaseType.ShopGrid;
            ActivityShopItem = BaseType.ActivityShopItem;
            ObjActivityShop = BaseType.ObjActivityShop;

            RewardGrid = BaseType.RewardGrid;
            ActivityRewardItem = BaseType.ActivityRewardItem;
            ObjActivityReward = BaseType.ObjActivityReward;

            PhoneGrid = BaseType.PhoneGrid;
            ActivityPhoneItem = BaseType.ActivityPhoneItem;
            ActiCodeButton = BaseType.ActiCodeButton;

            RankActivity = BaseType.RankActivity;
            RankGrid = BaseType.RankGrid;
            RankItem = BaseType.RankItem;

            BuySaleTitle = BaseType.BuySaleTitle;
            BuySaleValue = BaseType.BuySaleValue;
            MyRank = BaseType.MyRank;
            WechatDesc = BaseType.WechatDesc;
        }
    }

    /// <summary>
    /// OnEnable runs each time the object becomes active, and after Awake on the first activation,
    /// so the page references copied in Awake are already set when the populators are looked up.
    /// </summary>
    void OnEnable() {
        listPopulator = NewLevelOrNewLoginActiviy.GetComponentInChildren<InfiniteListPopulator>();
        listPopulatorRank = RankActivity.GetComponentInChildren<InfiniteListPopulator>();
        listPopulatorRecharingBonus = GoActivityRechargingBonus.GetComponentInChildren<InfiniteListPopulator>();
        listPopulatorExchangeGift = GoActivityExchangeGift.GetComponentInChildren<InfiniteListPopulator>();
        listPopulatorVipGifts = GoActivityVipGift.GetComponentInChildren<InfiniteListPopulator>();
        listPopulatorVipLogin = GoActivityVipLogin.GetComponentInChildren<InfiniteListPopulator>();
    }

    /// <summary>
    /// Invoke looks the method up by its string name, so renaming InvalidatePanelImpl breaks this
    /// call without any compile error.
    /// </summary>
    private void InvalidatePanel() {
        Invoke("InvalidatePanelImpl", 0.1f);
    }
    private void InvalidatePanelImpl() {
        // The panel is the parent of NewAcitvityGrid; SetDirty makes it rebuild its draw calls for
        // the rows added since the last layout.
        NewAcitvityGrid.transform.parent.gameObject.GetComponent<UIPanel>().SetDirty();
    }
    /// <summary>
    /// Shows the countdown and hands the TimeLeft label and the reward effect object to the shooter
    /// controller, which then keeps the countdown up to date itself.
    /// </summary>
    void InitShooterActivity() {
        LeftTime.SetActive(true);
        GameLogicUtil.ClearFirstTimeShooterIndicator();

        ShooterController s = BaseType.ShooterActivity.transform.GetComponentInChildren<ShooterController>();
        s.SetCountdownLabel(TimeLeft);
        s.SetRewardEffectObj(BaseType.ShooterRewardEffect);
    }    


    /// <summary>
    /// Destroy removes the objects at the end of the frame, while Clear empties the dictionary at
    /// once, so new rows can use keys 0 upward right away.
    /// </summary>
    void ClearWishItems() {
        if (this.ObjWishActivity.Count == 0) {
            return;
        }

        foreach (GameObject go in this.ObjWishActivity.Values) {
            Destroy(go);
        }

        this.ObjWishActivity.Clear();
    }

    /// <summary>
    /// Uses the single wish prefab slot in place rather than instantiating a new row, so calling it
    /// again only updates what that slot shows.
    /// </summary>
    void InitCurWishItem(int Gid, int Count) 
    {
        WishPrefabItem.SetActive(true);
        WishPrefabItem.GetComponent<LotteryItem>().RefreshItemByGid(Gid, 0, Count, -1);
    } 

    /// <summary>
    /// Rebuilds the wishing well page: the description, the two refresh prices, the claim button or
    /// its description, the countdown, the current wish item, and one row per shop item.
    /// </summary>
    void InitMakeWishActivity() {
        ClearWishItems();

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        userconfigs.PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.WISHING_WELL);
        // The conf found here is read without a null check, so this page expects a WISHING_WELL
        // config to exist.
        this.WishActivityDesc.text = GameLogicUtil.GetRewardDesc(conf);

        int mojoRefreshCount = dataUser.ViewUser.wishShopItems.mojoRefreshCount;
        // Refresh cost grows with each refresh, indexed by how many refreshes were done; past the
        // end of the table the last price repeats. With a cost list of 3 entries and 5 refreshes,
        // index 2 is used.
        if (mojoRefreshCount > App.Game.ConfigureMgr.Cfg.globalConf.wishingWellMojoCost.Count-1) {
            mojoRefreshCount = App.Game.ConfigureMgr.Cfg.globalConf.wishingWellMojoCost.Count - 1;
        }
        WishRefreshMojoCost.text = App.Game.ConfigureMgr.Cfg.globalConf.wishingWellMojoCost[mojoRefreshCount].ToString();

        int goldRefreshCount = dataUser.ViewUser.wishShopItems.goldRefreshCount;
        // Gold refreshes use their own count and price table, clamped the same way as the mojo
        // prices.
        if (goldRefreshCount > App.Game.ConfigureMgr.Cfg.globalConf.wishingWellGoldCost.Count-1) {
            goldRefreshCount = App.Game.ConfigureMgr.Cfg.globalConf.wishingWellGoldCost.Count - 1;
        }
        WishRefreshGoldCost.text = App.Game.ConfigureMgr.Cfg.globalConf.wishingWellGoldCost[goldRefreshCount].ToString();

        // Exactly one of the claim button and the claim description is visible, depending on
        // canGetWishItem.
        if (dataUser.ViewUser.wishShopItems.canGetWishItem) {
            WishGetBtn.SetActive(true);
            WishGetDesc.SetActive(false);
        }
        else {
            WishGetBtn.SetActive(false);
            WishGetDesc.SetActive(true);
        }

        TimeLeft.text = GetLeftTimeInDays(conf.endTime);


        // Hidden first so that with no wish item the previous one does not stay visible;
        // InitCurWishItem turns it back on.
        WishPrefabItem.SetActive(false);

        if (dataUser.ViewUser.wishShopItems.wishItem != null &&
            dataUser.ViewUser.wishShopItems.wishItem.Count > 0) {
            // Only Count > 0 is checked, yet indexes 0 and 1 are read; the wish item is a pair of
            // Gid then Count.
            InitCurWishItem(dataUser.ViewUser.wishShopItems.wishItem[0], dataUser.ViewUser.wishShopItems.wishItem[1]);
        }

        // The server sends shop items as one flat int list, six ints per item in the order Gid,
        // Count, Price, IsGold, OrignPrice, ShopGid; 13 ints give 2 items, and the trailing
        // partial group is dropped by the integer division.
        int nShopItem = dataUser.ViewUser.wishShopItems.shopItem.Count / 6;
        for (int i = 0; i < nShopItem; i++) {
            GameObject go = (GameObject)GameObject.Instantiate(WishActivityGroupItem);
            go.SetActive(true);

            go.transform.parent = WishActivityGrid.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            WishShopItemInfo spInfo = new WishShopItemInfo();
            spInfo.Gid = dataUser.ViewUser.wishShopItems.shopItem[i * 6];
            spInfo.Count = dataUser.ViewUser.wishShopItems.shopItem[i * 6 + 1];
            spInfo.Price = dataUser.ViewUser.wishShopItems.shopItem[i * 6 + 2];
            spInfo.IsGold = dataUser.ViewUser.wishShopItems.shopItem[i * 6 + 3];
            spInfo.OrignPrice = dataUser.ViewUser.wishShopItems.shopItem[i * 6 + 4];
            spInfo.ShopGid = dataUser.ViewUser.wishShopItems.shopItem[i * 6 + 5];
            // Each row learns whether its ShopGid is already in the bought list, so bought entries
            // can be shown as sold.
            spInfo.CanBuy = CanBuyWishItem(spInfo.ShopGid);

            go.GetComponent<WishActivityGroupItem>().InitWishGroup(spInfo);

            // The key is the item position i; ClearWishItems at the top keeps these keys from
            // colliding with an earlier build.
            this.ObjWishActivity.Add(i, go);
        }

        // repositionNow asks the grid to lay out its children on its next update, after all rows
        // have been added in this call.
        UIGrid Grid = WishActivityGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;
    }

    /// <summary>
    /// Returns false once the ShopGid appears in the bought list, so each shop entry is bought at
    /// most once per refresh.
    /// </summary>
    bool CanBuyWishItem(int ShopGid) {
        // A linear scan of buyItem; an empty bought list leaves Flag true, so every entry can be
        // bought.
        bool Flag = true;
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        for (int i = 0; i < dataUser.ViewUser.wishShopItems.buyItem.Count; i++) {
            if (dataUser.ViewUser.wishShopItems.buyItem[i] == ShopGid) {
                Flag = false;
                break;
            }
        }

        return Flag;
    }

    /// <summary>
    /// Sends the claim request; when the response reports failure, neither the page nor the reward
    /// frame changes.
    /// </summary>
    void GetWish() {
        // Refresh runs before the reward popup opens, so the page already shows the claimed state
        // behind it.
        HttpActivitySender.SendWishShopGetRewardMessage((req, res) => {
            if (res.wishShopGetReward.commonResponse.success) {
                Refresh();
                ReceiveRewardFrame frame = (ReceiveRewardFrame)(App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame));
                // The rewards are set on the frame before it is activated, so the frame has them
                // when it opens.
                frame.Rewards = res.wishShopGetReward.response.reward;

                App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
            }
        });
    }

    //刷新createwish商店
    void RefreshWishByGold() {
        // Refreshes the wish shop with gold; the false passed to SendWishShopRefreshMessage is the
        // counterpart of the true used in RefreshWishByMojo.
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        int goldRefreshCount = dataUser.ViewUser.wishShopItems.goldRefreshCount;
        // Same clamp as in InitMakeWishActivity, so the price checked here matches the price shown
        // on the button.
        if (goldRefreshCount > App.Game.ConfigureMgr.Cfg.globalConf.wishingWellGoldCost.Count - 1) {
            goldRefreshCount = App.Game.ConfigureMgr.Cfg.globalConf.wishingWellGoldCost.Count - 1;
        }

        // The gold check is done on the client only to open the top-up flow early; the server
        // still decides whether the refresh succeeds.
        if (dataUser.ViewUser.gold < App.Game.ConfigureMgr.Cfg.globalConf.wishingWellGoldCost[goldRefreshCount]) {
            LittleEmpire2.GameLogic.UI.ShopFrame.Instance.DealInsufficientGold();
        }
        else {
            // On success, Refresh rebuilds the wish page, which reads the new counts and prices
            // from the user data.
            HttpActivitySender.SendWishShopRefreshMessage(false, (req, res) => {
                if (res.wishShopRefresh.commonResponse.success) {
                    Refresh();
                }
            });
        }
    }

    /// <summary>
    /// Mojo counterpart of RefreshWishByGold: it clamps against the mojo price table, checks the
    /// mojo balance, and opens the mojo top-up flow when the balance is short.
    /// </summary>
    void RefreshWishByMojo() {
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        int mojoRefreshCount = dataUser.ViewUser.wishShopItems.mojoRefreshCount;
        if (mojoRefreshCount > App.Game.ConfigureMgr.Cfg.globalConf.wishingWellMojoCost.Count - 1)
            mojoRefreshCount = App.Game.ConfigureMgr.Cfg.globalConf.wishingWellMojoCost.Count - 1;

        if (dataUser.ViewUser.mojo < App.Game.ConfigureMgr.Cfg.globalConf.wishingWellMojoCost[mojoRefreshCount]) {
            LittleEmpire2.GameLogic.UI.ShopFrame.Instance.DealInsufficientMojo();
        }
        else {
            HttpActivitySender.SendWishShopRefreshMessage(true, (req, res) => {
                if (res.wishShopRefresh.commonResponse.success) {
                    Refresh();
                }
            });
        }
    }

    /// <summary>
    /// Rebuilds the phone charge page: up to four tier rows, the scroll position, and the
    /// countdown. With no PHONE_CHARGE config, only the old rows are cleared.
    /// </summary>
    public void InitPhoneActivityPage() {
        ClearPhoneItem();

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.PHONE_CHARGE);
        if (conf == null)
            return;

        // The activity view holds each tier's state in value1 to value4 and per-tier extra data in
        // data.entry.
        view.PBViewUserActivity activity = dataUser.GetActivity((int)userconfigs.PBActivityConf.PBActivityType.PHONE_CHARGE);

        // Tiers are numbered 1 to 4; each tier's extra data is found by its string key parsed as
        // an int, so a non-numeric key throws. A missing entry passes null.
        AddPhoneActivityItem(conf, 1, activity.value1, activity.data.entry.Find(delegate(view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry e) { return int.Parse(e.key) == 1; }));
        AddPhoneActivityItem(conf, 2, activity.value2, activity.data.entry.Find(delegate(view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry e) { return int.Parse(e.key) == 2; }));
        AddPhoneActivityItem(conf, 3, activity.value3, activity.data.entry.Find(delegate(view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry e) { return int.Parse(e.key) == 3; }));
        AddPhoneActivityItem(conf, 4, activity.value4, activity.data.entry.Find(delegate(view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry e) { return int.Parse(e.key) == 4; }));

        // The grid's parent carries the scroll view; resetting it puts the first tier row back in
        // view.
        UIScrollView scrollView = PhoneGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();

        LeftTime.SetActive(true);
        // EndLeftTime is set only after all tiers are added, so a throw while parsing a key leaves
        // it at the previous page's value.
        EndLeftTime = conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(conf.endTime);

    }

    /// <summary>
    /// Adds one tier row when the tier has a rule and the state is neither 2 nor 3; tier 1 also
    /// controls the activation code button.
    /// </summary>
    public void AddPhoneActivityItem(PBActivityConf activityConf, int key, int state, PBViewUserActivity.PBUserExtendData.PBUserActivityEntry activityEntry) {
        // A tier with no matching rule (value1 equal to the key) adds no row.
        PBActivityRuleConf conf = activityConf.rules.Find(delegate(PBActivityRuleConf e) { return int.Parse(e.value1) == key; });
        if (conf == null)
            return;

        //领取状态,隐藏
        if(state == 2 || state == 3){
            if (key == 1)
                ActiCodeButton.SetActive(false);
            return;
        }			

        //填写激活码键是否显示 (未领取、关闭时隐藏)
        if (key == 1 && activityEntry != null && !string.IsNullOrEmpty(activityEntry.valueString))
            ActiCodeButton.SetActive(false);

        GameObject go = (GameObject)GameObject.Instantiate(ActivityPhoneItem);
        go.SetActive(true);
        go.transform.parent = PhoneGrid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        PhoneChargeActicityItem item = go.GetComponent<PhoneChargeActicityItem>();
        // The rule's value2 is parsed as an int here and throws if it is not numeric, while value4
        // and value5 are passed on as strings.
        item.Init(key, int.Parse(conf.value2), conf.value4, conf.value5, state, activityEntry);

        UIGrid Grid = PhoneGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;

        // Keys are tier numbers; adding the same tier twice without ClearPhoneItem would throw.
        ObjActivityPhone.Add(key, go);
    }

    /// <summary>
    /// Opens the activation code frame.
    /// </summary>
    private void OpenActiCodeUI() {
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ActivationCodeFrame);
    }

    private void InitActivityAll() {

    }

    /// <summary>
    /// Destroys the reward rows and empties ObjActivityReward; Refresh calls it before most pages,
    /// so old reward rows do not stay behind.
    /// </summary>
    void ClearActivityReward() {
        if (this.ObjActivityReward.Count == 0) {
            return;
        }

        foreach (GameObject go in this.ObjActivityReward.Values) {
            Destroy(go);
        }

        this.ObjActivityReward.Clear();
    }

    /// <summary>
    /// Same pattern as ClearActivityReward, for the phone tier rows.
    /// </summary>
    void ClearPhoneItem() {
        if (this.ObjActivityPhone.Count == 0)
            return;

        foreach (GameObject go in this.ObjActivityPhone.Values) {
            Destroy(go);
        }

        this.ObjActivityPhone.Clear();
    }


    /// <summary>
    /// Same pattern, for the activity icons; called at the start of each RefreshActivityIcon.
    /// </summary>
    void ClearActivityIcon() {
        if (this.ObjActivityIcon.Count == 0) {
            return;
        }

        foreach (GameObject go in this.ObjActivityIcon.Values) {
            Destroy(go);
        }

        this.ObjActivityIcon.Clear();
    }

    void ClearShopItem() {
        if (this.ObjActivityShop.Count == 0) {
            return;
        }

        foreach (GameObject go in this.ObjActivityShop.Values) {
            // Shop rows are destroyed at once, unlike the other lists, so the grid does not count
            // the old rows when the new ones are repositioned.
            DestroyImmediate(go);
        }

        this.ObjActivityShop.Clear();
    }

    /// <summary>
    /// Rebuilds the icon column from the user's activity configs, marks the selected icon, and
    /// resets the scroll view when ResetPos is true.
    /// </summary>
    void RefreshActivityIcon(bool ResetPos) {
        ClearActivityIcon();
        // A new list on every call, so when there are no configs ActivityConfs ends up empty
        // rather than null, and InitActivityIcon can still read its Count.
        ActivityConfs = new List<PBActivityConf>();
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // With no configs at all the icon list stays empty and the selection and scroll reset are
        // skipped.
        if (dataUser.ActivityConfs.Count != 0) {


            foreach (PBActivityConf conf in dataUser.ActivityConfs) {
                // Null configs and types for which IsSpecialActivity returns false are left out of
                // both the list and the icons.
                if (conf != null && GameLogicUtil.IsSpecialActivity(conf.type)) {
                    // Only the first config of each type is kept; later duplicates are logged and
                    // dropped.
                    if (!GameLogicUtil.ContainsConf(ActivityConfs, conf)) {
                        view.PBViewUserActivity activity = dataUser.GetActivity(conf.type);
                        ActivityConfs.Add(conf);
                    }
                    else {
                        Debug.LogError("duplicate:" + conf.type);

                    }
                }
            }

            foreach (PBActivityConf conf in ActivityConfs) {
                // These two types are kept in ActivityConfs but get no icon.
                if (conf.type == (int)userconfigs.PBActivityConf.PBActivityType.MOJO_LEFTOVER_EX || conf.type == (int)userconfigs.PBActivityConf.PBActivityType.MOJO_CAL_GAME) {
                } else
                    AddActivityIcon(conf.type, GameLogicUtil.GetActivityIndicator(conf.type));
            }
            
            // Re-marks the selected icon, since the icons were just rebuilt.
            foreach (GameObject obj in this.ObjActivityIcon.Values) {
                if (obj.GetComponent<ActivityIconItem>().ActivityType == this.CurActivityType) {
                    obj.GetComponent<ActivityIconItem>().Sel.SetActive(true);
                }
                else {
                    obj.GetComponent<ActivityIconItem>().Sel.SetActive(false);
                }
            }


            // Only InitActivityIcon passes true, so the scroll position is reset on first setup
            // and not on later rebuilds.
            if (ResetPos) {
                UIScrollView scrollView = ActivityGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
                scrollView.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Reopens the last chosen page if there is one, otherwise the first listed activity.
    /// </summary>
    void InitActivityIcon() {
        // Builds the icons, then shows a page.
        RefreshActivityIcon(true);
        if (CurActivityType != 0) {
            // Refresh is called directly because OnClkActivityIcon returns early when the type
            // equals CurActivityType.
            Refresh();
        } else if (ActivityConfs.Count > 0) {
            // Opening the first listed activity also sets CurActivityType and marks its icon.
            OnClkActivityIcon(ActivityConfs[0].type);
        }
    }


    /// <summary>
    /// The icons are keyed by activity type, which is unique because of the duplicate filter above.
    /// </summary>
    void AddActivityIcon(int type, bool IndicatorFlag) {
        // Creates one icon under ActivityGrid; ObjActivityIcon.Add throws if the type is already
        // present.
        GameObject go = (GameObject)Instantiate(ActivityIconItem);
        go.SetActive(true);

        go.transform.parent = ActivityGrid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        go.GetComponent<ActivityIconItem>().InitActivityIconItem(type, IndicatorFlag);

        UIGrid Grid = ActivityGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;

        ObjActivityIcon.Add(type, go);
    }



    /// <summary>
    /// Fills the VIP login list with the rules in config order; Refresh uses
    /// ShowActivityVipLoginNew for this type instead.
    /// </summary>
    void ShowActivityVipLogin() {
        LeftTime.SetActive(false);

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.VIP_LOGIN);
        if (conf == null) {
            return;
        }

        ArrayList list = new ArrayList();
        for (int i = 0; i < conf.rules.Count; i++) {
            list.Add(conf.rules[i]);
        }

        if (listPopulatorVipLogin == null) {
            listPopulatorVipLogin = GoActivityVipLogin.GetComponentInChildren<InfiniteListPopulator>();
        }

        // The second argument is 0 here, whereas InitActivityRewardFrame passes a computed
        // starting row.
        listPopulatorVipLogin.InitTableView(list, 0);
    }

    /// <summary>
    /// Hides the countdown, sets the description from the VIP_LOGIN config, and lets
    /// ActivityVipLoginPanel rebuild its own contents.
    /// </summary>
    void ShowActivityVipLoginNew() {
        LeftTime.SetActive(false);

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.VIP_LOGIN);
        GoActivityVipLoginNew.GetComponent<ActivityVipLoginPanel>().LabDesc.text = GameLogicUtil.GetRewardDesc(conf);
        GoActivityVipLoginNew.GetComponent<ActivityVipLoginPanel>().Refresh();
    }

    /// <summary>
    /// Shows the recharging bonus rules with the last rule first, plus the countdown and title.
    /// </summary>
    void ShowActivityRechargingBonus() {
        LeftTime.SetActive(true);

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.RECHARGING_BONUS);
        PBViewUserActivity view = dataUser.GetActivity((int)userconfigs.PBActivityConf.PBActivityType.RECHARGING_BONUS);
        
        if (conf == null) {
            return;
        }       

        EndLeftTime = conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(conf.endTime);

        GoActivityRechargingBonus.GetComponent<ActivityRecharingBonusPanel>().LabTitle.text = GameLogicUtil.GetRewardDesc(conf);
        
        ArrayList list = new ArrayList();
        // The last rule is moved to the top of the list, followed by the others in their order;
        // with rules A, B, C the list shows C, A, B. An empty rule list would throw here.
        List<PBActivityRuleConf> rules = new List<PBActivityRuleConf>(conf.rules);
        list.Add(rules[rules.Count-1]);
        for (int i = 0; i < rules.Count-1; i++) {
            list.Add(rules[i]);
        }
        if (listPopulatorRecharingBonus == null) {
            listPopulatorRecharingBonus = GoActivityRechargingBonus.GetComponentInChildren<InfiniteListPopulator>();
        }

        listPopulatorRecharingBonus.InitTableView(list, 0);
    }


    /// <summary>
    /// Lists the exchange gift rules in config order, with the countdown and title.
    /// </summary>
    void ShowActivityExchangeGift() {
        LeftTime.SetActive(true);

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.EXCHANGE_GIFT);

        if (conf == null) {
            return;
        }

        EndLeftTime = conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(conf.endTime);

        GoActivityExchangeGift.GetComponent<ActivityExchangeGiftPanel>().LabTitle.text = GameLogicUtil.GetRewardDesc(conf);

        ArrayList list = new ArrayList();
        for (int i = 0; i < conf.rules.Count; i++) {
            list.Add(conf.rules[i]);
        }
        if (listPopulatorExchangeGift == null) {
            listPopulatorExchangeGift = GoActivityExchangeGift.GetComponentInChildren<InfiniteListPopulator>();
        }

        listPopulatorExchangeGift.InitTableView(list, 0);
    }

    /// <summary>
    /// Only sets the countdown; the invite panel's rows come from its own Refresh, which Refresh
    /// schedules for the next frame.
    /// </summary>
    void ShowActivityInviteOthers() {
        LeftTime.SetActive(true);

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.INVITE_FRIENDS);

        if (conf == null) {
            return;
        }

        EndLeftTime = conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(conf.endTime);
    }

    /// <summary>
    /// Builds one reward row per share rule from the first extra-data entry and clears the share
    /// indicator when no rule is claimable.
    /// </summary>
    void ShowActivityWechatShare() {
        bool Flag = false;
        // Reads the user data through the DataSysUser property rather than GetDataSys.
        DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.WECHAT_SHARE);

        if (conf == null) {
            return;
        }
        view.PBViewUserActivity activityView = dataUser.GetActivity((int)userconfigs.PBActivityConf.PBActivityType.WECHAT_SHARE);
        // Without the first extra-data entry no rows are built, and the indicator is left as it
        // is.
        if (activityView.data.entry == null || activityView.data.entry.Count <= 0)
            return;
        view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry entry = activityView.data.entry[0];

        List<ActivityRewardInfo> rewards = new List<ActivityRewardInfo>();
        for (int i = 0; i < conf.rules.Count; i++) {
            PBActivityRuleConf rule = conf.rules[i];
            // The rule id is narrowed to int so that it can be compared with the int array.
            int ruleid = (int)rule.id;
            int state = 0;

            // valueIntArray holds groups of four after each rule id: the id, progress, a claimable
            // flag, and an open flag. The state is 0 when the rule is absent or the progress is
            // below value2, 3 when closed, 1 when claimable, and 2 when already taken.
            int idx = entry.valueIntArray.FindIndex(delegate(int e) { return e == ruleid; });
            if (idx == -1) {
                state = 0;
            }
            else {
                // Worked example: value2 "3" with progress 2 gives state 0; progress 5 with open
                // flag 1 and claimable flag 1 gives state 1; progress 5 with open flag 0 gives
                // state 3.
                int value2 = int.Parse(rule.value2);
                if (entry.valueIntArray[idx + 1] < value2) {
                    //connot
                    state = 0;
                }
                else if (entry.valueIntArray[idx + 3] == 0) {
                    //closed
                    state = 3;
                } else if (entry.valueIntArray[idx + 2] != 0) {
                    //show
                    state = 1;
                    // Flag records whether any rule is claimable; it decides the indicator change
                    // at the end.
                    Flag = true;
                }
                else
                    state = 2;//has got
            }

            ActivityRewardInfo info = new ActivityRewardInfo();
            info.Rewards = rule.packageMessage.rewards;
            info.GotRewardState = state;
            string desc = GameLogicUtil.GetRewardRuleDesc(rule);
            info.Name = desc;
            info.ActivityId = rule.activityId;
            info.Val = ruleid;
                
            rewards.Add(info);
        }

        // Claimable rows (state 1) are sorted to the top.
        rewards.Sort(new CompareChain<ActivityRewardInfo>(true).Add((ActivityRewardInfo data) => {
            return data.GotRewardState == 1 ? 1 : 0;
        },false));

        ArrayList list = new ArrayList();
        list.AddRange(rewards);

        // Fetched again on each call rather than cached in a field.
        InfiniteListPopulator listPopulator = GoActivityWechatShare.GetComponentInChildren<InfiniteListPopulator>();
        listPopulator.InitTableView(list, 0);

        WechatDesc.text = GameLogicUtil.GetRewardDesc(conf);

        // When nothing is claimable, the share indicator is cleared.
        if (GameLogicUtil.GetWechatIndicator() && !Flag)
            dataUser.HideCanShareWechatIndicator = true;

    }

    /// <summary>
    /// Only sets the countdown for the random drop page; the page itself has no rows built here.
    /// </summary>
    void ShowActivityDrop() {
        LeftTime.SetActive(true);

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.RANDOM_DROP);

        if (conf == null) {
            return;
        }

        EndLeftTime = conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(conf.endTime);
    }



    /// <summary>
    /// Loads the text whose key is the rule's value6 and replaces the literal placeholders
    /// {value2}, {value3} and {value4} with the rule's fields; any other placeholder stays as
    /// written.
    /// </summary>
    string buildWechatRuleString(PBActivityRuleConf rule) {
        string s = MultilanguageMgr.GetMutiText(rule.value6);
        s = s.Replace("{value2}", rule.value2);
        s = s.Replace("{value3}", rule.value3);
        s = s.Replace("{value4}", rule.value4);

        return s;
    }

    /// <summary>
    /// Fetches fresh data for a NEW_SALES or WEEKLY_SALES activity, then fills the shop grid and
    /// the countdown in the response callback.
    /// </summary>
    void InitShopItems(int Type) {
        LeftTime.SetActive(true);

        DataSysUser User = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf Conf = User.GetActivityConf(Type);
        if (Conf == null) {
            return;
        }

        // The request waits one frame; its callback fills the grid only on success, so on failure
        // the page stays empty because ClearShopItem already ran.
        this.ExecuteNextFrame(() => {
            // Conf and Type are captured by the closures, so the callback fills the page for the
            // type that was asked for, even if another page was chosen while the request was
            // pending.
            HttpActivitySender.SendRefreshActivityRequest(Conf.id, (req_msg, rsp_msg) => {
                if (rsp_msg.refreshActivity.commonResponse.success) {
                    int Idx = 0;
                    PBViewUserActivity Activity = User.GetActivity(Type);
                    foreach (PBActivityRuleConf RConf in Conf.rules) {
                        // This check is the same for every rule, so either all rules are added or
                        // none.
                        if (Conf.type == (int)userconfigs.PBActivityConf.PBActivityType.NEW_SALES ||
                            Conf.type == (int)userconfigs.PBActivityConf.PBActivityType.WEEKLY_SALES) {
                            AddShopItem(RConf, Idx, Activity, Conf.type);
                            Idx++;
                        }
                    }

                    EndLeftTime = Conf.endTime;
                    TimeLeft.text = GetLeftTimeInDays(Conf.endTime);

                    UIGrid Grid = ShopGrid.GetComponent<UIGrid>();
                    // Reposition runs at once instead of setting repositionNow, laying out every
                    // row added in this callback.
                    Grid.Reposition();
                }
            });
        });
    }

    /// <summary>
    /// Creates one shop row under ShopGrid and keys it by Idx; ActivityShopItem gets the rule, the
    /// user's activity state, and the type.
    /// </summary>
    void AddShopItem(PBActivityRuleConf RConf, int Idx, PBViewUserActivity Activity, int Type) {
        GameObject go = (GameObject)GameObject.Instantiate(ActivityShopItem);
        go.SetActive(true);

        go.transform.parent = ShopGrid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        go.GetComponent<ActivityShopItem>().InitActivityShopItem(RConf, Activity, Type);
                    
        this.ObjActivityShop.Add(Idx, go);
    }


    /// <summary>
    /// valueIntArray is read as pairs of rule id and flag; a flag of 0 means the reward was taken
    /// (state 2). Progress comes from value2 against the rule's value1. An empty entry list forces
    /// state 0.
    /// </summary>
    int GetActivity1035Status(PBViewUserActivity activity, PBActivityRuleConf rconf) {
        int Flag = 0;

        int value1 = 0;
        // A non-numeric value1 makes the threshold 0, but the value2 != 0 check below still keeps
        // zero progress from counting as claimable.
        if (!int.TryParse(rconf.value1, out value1)) {
            value1 = 0;
        }

        if (activity != null) {
            // Worked example: threshold "500" with value2 800 gives 1; if valueIntArray is [7, 0]
            // and the rule id is 7, it becomes 2; a pair [7, 1] leaves it at 1.
            if (activity.value2 != 0 && activity.value2 >= value1) {
                Flag = 1;
            }

            if (activity.data != null && activity.data.entry.Count > 0 && activity.data.entry[0] != null) {
                int[] tempArray = activity.data.entry[0].valueIntArray.ToArray();
                for (int i = 0; i < tempArray.Length; i += 2) {
                    if (tempArray[i] == rconf.id) {
                        if (tempArray[i + 1] == 0) {
                            Flag = 2;
                        }
                        break;
                    }
                }
            }

            // Runs last, so an empty entry list overrides both earlier results and gives 0.
            if (activity.data != null && activity.data.entry.Count == 0) {
                Flag = 0;
            }
        }

        return Flag;
    }

    /// <summary>
    /// The threshold comes from the rule's value2. The progress source depends on the activity type
    /// and on the rule's value1: mode 0 uses value1 minus value2, while the other modes use value1
    /// alone.
    /// </summary>
    int GetMojoCostStatus(PBViewUserActivity activity, PBActivityRuleConf rconf) {
        int Flag = 0;

        // Despite its name, ruleValue1 holds the rule's value2, which is the threshold in every
        // branch below.
        int ruleValue1 = 0;
        if (!int.TryParse(rconf.value2, out ruleValue1)) {
            ruleValue1 = 0;
        }

        if (activity != null) {
            if (activity.actitityType != (int)userconfigs.PBActivityConf.PBActivityType.MOJO_LEFTOVER) {
                // value1 goes through int.Parse, so a non-numeric value1 throws, unlike value2
                // above, which falls back to 0.
                if (int.Parse(rconf.value1) == 0) {
                    // Worked example: value2 "100", with activity value1 300 and value2 150, gives
                    // 150 >= 100, so 1. Mode 0 has no nonzero check, so a threshold of 0 with
                    // equal values gives 0 >= 0, so 1.
                    if (activity.value1 - activity.value2 >= ruleValue1) {
                        Flag = 1;
                    }
                }
                else if (int.Parse(rconf.value1) == 1) {
                    if (activity.value1 != 0 && activity.value1 >= ruleValue1) {
                        Flag = 1;
                    }
                }
                else { 
                    if (activity.value1 != 0 && activity.value1 >= ruleValue1) {
                        Flag = 1;
                    }
                }
            }
            else {
                // MOJO_LEFTOVER compares the activity's value2 against the threshold instead.
                if (activity.value2 != 0 && activity.value2 >= ruleValue1) {
                    Flag = 1;
                }
            }

            // Same pair lookup as GetActivity1035Status: a matching rule id followed by 0 marks
            // the reward as taken.
            if (activity.data != null && activity.data.entry.Count > 0 && activity.data.entry[0] != null) {
                int[] tempArray = activity.data.entry[0].valueIntArray.ToArray();
                for (int i = 0; i < tempArray.Length; i += 2) {
                    if (tempArray[i] == rconf.id) {
                        if (tempArray[i + 1] == 0) {
                            Flag = 2;
                        }
                        break;
                    }
                }
            }
        }

        return Flag;
    }

    /// <summary>
    /// Gives the reward state for charge card rows and for the regular charge rows with value1 of
    /// 2; other activity types use the value1 threshold path.
    /// </summary>
    int HasGotRewardNewVal(PBViewUserActivity Activity, userconfigs.PBActivityRuleConf RConf) {
        int Flag = 0;

        int Value = 0;
        // For the non-charge path the threshold is the rule's value1, or 0 when it is not numeric.
        if (!int.TryParse(RConf.value1, out Value)) {
            Value = 0;
        }
        if (Activity != null) {
            // This condition holds for every type, so the else branch below is never reached.
            if (Activity.actitityType != (int)userconfigs.PBActivityConf.PBActivityType.MOJO_LEFTOVER || Activity.actitityType != (int)userconfigs.PBActivityConf.PBActivityType.CONSUMPTION) {
                if (Activity.value1 != 0 && Activity.value1 >= Value) {
                    Flag = 1;
                }
            }
            else {
                if (Activity.value2 != 0 && Activity.value2 >= Value) {
                    Flag = 1;
                }
            }

            if (Activity.data != null && Activity.data.entry.Count > 0 && Activity.data.entry[0] != null) {
                int[] tempArray = Activity.data.entry[0].valueIntArray.ToArray();
                for (int i = 0; i < tempArray.Length; i += 2) {
                    if (tempArray[i] == RConf.id) {
                        if (tempArray[i + 1] == 0) {
                            Flag = 2;
                        }
                        break;
                    }
                }
            }

            if (Activity.actitityType == (int)userconfigs.PBActivityConf.PBActivityType.MOJO_LEFTOVER && Activity.data != null && Activity.data.entry.Count == 0) {
                Flag = 0;
            }

            // The charge type recomputes from scratch: only rules whose value1 is 2 have a
            // threshold, taken from value2; other rules have threshold 0.
            if (Activity.actitityType == (int)userconfigs.PBActivityConf.PBActivityType.CHARGE) {
                Flag = 0;

                Value = 0;
                // The TryParse result is ignored; on failure it sets Value to 0, which is not 2,
                // so the threshold falls to 0.
                int.TryParse(RConf.value1, out Value);
                if (RConf.value2 != null && Value == 2) {
                    if (!int.TryParse(RConf.value2, out Value)) {
                        Value = 0;
                    }
                }
                else {
                    Value = 0;
                }

                // Worked example: value1 "2", value2 "600", activity value1 700 gives 700 >= 600,
                // so 1; activity value1 0 gives 0 regardless of the threshold.
                if (Activity.value1 != 0 && Activity.value1 >= Value) {
                    Flag = 1;
                }
                if (Activity.data != null && Activity.data.entry.Count != 0) {
                    // Every entry is scanned; a pair match only leaves the inner loop, so a later
                    // entry with a match can override an earlier result.
                    for (int index = 0; index < Activity.data.entry.Count; index++) {
                        int[] tempArray = Activity.data.entry[index].valueIntArray.ToArray();
                        string str = Activity.data.entry[index].valueString;
                        string strK = "card_" + RConf.id.ToString();

                        for (int i = 0; i < tempArray.Length; i += 2) {
                            if (tempArray[i] == RConf.id) {
                                if (tempArray[i + 1] == 0) {
                                    Flag = 2;
                                }
                                else
                                    Flag = 1;
                                break;
                            }
                        }

                        // For card rules (value3 set) the entry keyed "card_" plus the rule id
                        // decides: a valueInt of 0 means taken, and it ends the scan.
                        if (!string.IsNullOrEmpty(RConf.value3) && !string.IsNullOrEmpty(str)) {
                            if (Activity.data.entry[index].key == strK) {
                                Flag = Activity.data.entry[index].valueInt == 0 ? 2 : 1;
                                break;
                            }
                        }

                    }
                }
            }
        }

        return Flag;
    }

    /// <summary>
    /// Fallback notice page: countdown, title and description from the config, with the scroll view
    /// returned to the top.
    /// </summary>
    void InitOtherActivity(int type) {
        LeftTime.SetActive(true);

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf(type);
        if (conf == null) {
            return;
        }

        EndLeftTime = conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(conf.endTime);

        OtherActivityName.text = GameLogicUtil.GetRewardTitle(conf);
        OtherActivityDesc.text = GameLogicUtil.GetRewardDesc(conf);

        // The scroll view is looked up among NoticeActiviy's children and skipped when there is
        // none.
        UIScrollView scroll = NoticeActiviy.GetComponentInChildren<UIScrollView>();
        if (scroll != null) {
            scroll.ResetPosition();
        }
    }    
    /// <summary>
    /// Builds the charge, consumption or mojo leftover page: the headline total, one reward row per
    /// rule, the countdown, title and description, then a layout pass.
    /// </summary>
    void InitActivityRewardItem(int T) {
        LeftTime.SetActive(true);
       
        int Type = 0;
        // T picks the page: 0 is charge, 1 is consumption, 2 is mojo leftover. Any other value
        // leaves Type at 0.
        if (T == 0) {
            Type = (int)userconfigs.PBActivityConf.PBActivityType.CHARGE;
            BuySaleTitle.text = MultilanguageMgr.GetMutiText("text_1852");
        }
        else if (T == 1) {
            Type = (int)userconfigs.PBActivityConf.PBActivityType.CONSUMPTION;
            BuySaleTitle.text = MultilanguageMgr.GetMutiText("text_1855");
        }
        else if (T == 2) {
            Type = (int)userconfigs.PBActivityConf.PBActivityType.MOJO_LEFTOVER;
            BuySaleTitle.text = MultilanguageMgr.GetMutiText("text_1852");
        }

        DataSysUser User = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf Conf = User.GetActivityConf(Type);
        if (Conf == null) {
            return;
        }

        PBViewUserActivity Activity = User.GetActivity(Type);
        if (Activity == null) {
            // With no activity view the total shows 0, and rows are still built; all three status
            // helpers return 0 for a null activity.
            BuySaleValue.text = "0";
        }
        else {
            BuySaleValue.text = Activity.value1.ToString();

            // The mojo leftover page shows value2 instead of value1.
            if (T == 2) {
                BuySaleValue.text = Activity.value2.ToString();
            }
        }

        int Idx = 0;
        foreach (PBActivityRuleConf RConf in Conf.rules) {
            if (Conf.type == Type){
                // Charge rules with value1 of 2 and a value3 become card rows; those without
                // value3 use the normal reward row. Idx counts every rule, so the keys stay
                // unique.
                if (Conf.type == (int)userconfigs.PBActivityConf.PBActivityType.CHARGE && int.Parse(RConf.value1) == 2 && !string.IsNullOrEmpty(RConf.value3)) {
                    GameObject go = (GameObject)GameObject.Instantiate(ActivityRewardItem);
                    go.SetActive(true);

                    go.transform.parent = RewardGrid.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;

                    ActivityRewardItem activityReward = go.GetComponent<ActivityRewardItem>();

                    UIGrid Grid = RewardGrid.GetComponent<UIGrid>();
                    Grid.repositionNow = true;

                    this.ObjActivityReward.Add(Idx, go);

                    int GotRewardState = HasGotRewardNewVal(Activity, RConf);

                    string Name = GameLogicUtil.GetRewardRuleDesc(RConf);
                    ActivityRewardInfo Info = new ActivityRewardInfo();
                    Info.Rewards = RConf.packageMessage.rewards;
                    Info.GotRewardState = GotRewardState;
                    Info.Name = Name;
                    Info.ActivityId = RConf.activityId;
                    Info.Val = (int)RConf.id;

                    // Card rows take value5 and value4 from the rule instead of the package
                    // rewards used by the other rows.
                    activityReward.InitActivityJDCardInfo(GotRewardState, Info.Name, RConf.value5, RConf.value4, Info.ActivityId, Info.Val);
                    
                    // The card row keeps a reference to its rule.
                    activityReward.ActivityRuleConf = RConf;

                }else if (Conf.type == (int)userconfigs.PBActivityConf.PBActivityType.CHARGE && int.Parse(RConf.value1) == 2 && T == 0) {
                    GameObject go = (GameObject)GameObject.Instantiate(ActivityRewardItem);
                    go.SetActive(true);

                    go.transform.parent = RewardGrid.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;

                    ActivityRewardItem activityReward = go.GetComponent<ActivityRewardItem>();

                    UIGrid Grid = RewardGrid.GetComponent<UIGrid>();
                    Grid.repositionNow = true;

                    this.ObjActivityReward.Add(Idx, go);

                    int GotRewardState = HasGotRewardNewVal(Activity, RConf);

                    string Name = GameLogicUtil.GetRewardRuleDesc(RConf);
                    ActivityRewardInfo Info = new ActivityRewardInfo();
                    Info.Rewards = RConf.packageMessage.rewards;
                    Info.GotRewardState = GotRewardState;
                    Info.Name = Name;
                    Info.ActivityId = RConf.activityId;
                    Info.Val = (int)RConf.id;


                    activityReward.InitActivityRewardInfo(Info.Rewards, GotRewardState, Info.Name, Info.ActivityId, Info.Val);
                } else if (Conf.type == (int)userconfigs.PBActivityConf.PBActivityType.MOJO_LEFTOVER) {
                    //摇钱树，1035
                    SetActivity1035RewardItem(Idx, RConf, Activity, RConf.activityId);
                }else
                    SetNewValRewardItem(Idx, RConf, Activity, RConf.activityId);

                // Idx grows for every rule handled, so the dictionary keys match the rule
                // positions.
                Idx++;
            }
        }
        
        // The countdown is set after the rows, so a throw while parsing a rule leaves the previous
        // countdown text.
        EndLeftTime = Conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(Conf.endTime);
        
        MojoActivityName.text = GameLogicUtil.GetRewardTitle(Conf);
        MojoActivityDesc.text = GameLogicUtil.GetRewardDesc(Conf);

        // Resets the panel's scroll view and lays out its description table at once; the row table
        // is laid out on its next update.
        BuySellActivity.GetComponent<ActivityMojoPanel>().ScrollView.ResetPosition();
        BuySellActivity.GetComponent<ActivityMojoPanel>().TableDesc.Reposition();
        BuySellActivity.GetComponent<ActivityMojoPanel>().TablePanel.repositionNow = true;
    }

    string GetLeftTimeInDays(long end) {
        // end is in milliseconds and is divided to seconds before conversion. Below one day it
        // shows hours and minutes, for example 05:07, and once expired it shows the expired text.
        DateTime endTime = SysUtil.ServerLongToDateTime(end/1000L);
        DateTime now = DateTime.UtcNow;

        TimeSpan span = endTime - now;
        string LeftTime = String.Empty;
        if (span.TotalDays >= 1){
            // Worked example: a span of 2 days, 3 hours and 4 minutes formats text_1985 with 2, 3
            // and 4.
            LeftTime = string.Format(MultilanguageMgr.GetMutiText("text_1985"), (int)span.TotalDays, span.Hours, span.Minutes);
        }else{
            LeftTime = string.Format("{0:00}:{1:00}", span.Hours, span.Minutes);
        }

        if (span.TotalSeconds <= 0){
            LeftTime = MultilanguageMgr.GetMutiText("text_2001");
        }

        return LeftTime;
    }

    /// <summary>
    /// Countdown from a millisecond end time against SysUtil.currentTimeMillis.
    /// </summary>
    string GetLeftTime(long end) {
        string LeftTime = string.Empty;

        long currTime = SysUtil.currentTimeMillis();

        // Converted through local time only to get a span; the span equals end minus the current
        // millisecond time.
        DateTime endTime = DateTime.Now.AddMilliseconds(end - currTime);
        TimeSpan span = endTime - DateTime.Now;
        if (span.TotalSeconds > 0) {
            // Days > 1 means two or more whole days; a span of 1 day 5 hours goes to SecToStr as
            // 104400 seconds.
            if (span.Days > 1) {
                LeftTime = span.Days.ToString() + MultilanguageMgr.GetMutiText("text_264") + span.Hours.ToString() + MultilanguageMgr.GetMutiText("text_265");
            }
            else {
                LeftTime = SysUtil.SecToStr((float)span.TotalSeconds);
            }
        }
        else {
            LeftTime = MultilanguageMgr.GetMutiText("text_2001"); 
        }

        return LeftTime;
    }

    /// <summary>
    /// Builds one mojo leftover row, with its state taken from GetActivity1035Status, and logs the
    /// key values it used.
    /// </summary>
    void SetActivity1035RewardItem(int Idx, userconfigs.PBActivityRuleConf RConf, PBViewUserActivity Activity, int ActivityId) {
        GameObject go = (GameObject)GameObject.Instantiate(ActivityRewardItem);
        go.SetActive(true);

        go.transform.parent = RewardGrid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        ActivityRewardItem activityReward = go.GetComponent<ActivityRewardItem>();

        UIGrid Grid = RewardGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;

        // Added before the state is computed, so the row is tracked for clearing even if a later
        // step throws.
        ObjActivityReward.Add(Idx, go);

        int GotRewardState = GetActivity1035Status(Activity, RConf);
        Debug.Log("--> Idx:" + Idx);
        Debug.Log("--> RConf.id:" + RConf.id);
        Debug.Log("--> RConf.activityId:" + RConf.activityId);
        Debug.Log("--> HasGotFlag:" + GotRewardState);
        string Name = GameLogicUtil.GetRewardRuleDesc(RConf);
        ActivityRewardInfo Info = new ActivityRewardInfo();
        Info.Rewards = RConf.packageMessage.rewards;
        Info.GotRewardState = GotRewardState;
        Info.Name = Name;
        Info.ActivityId = ActivityId;
        Info.Val = (int)RConf.id;

        activityReward.InitActivityRewardInfo(RConf.packageMessage.rewards, GotRewardState, Name, ActivityId, Info.Val);
    }

    /// <summary>
    /// Same as SetActivity1035RewardItem, except that the state comes from GetMojoCostStatus.
    /// </summary>
    void SetNewValRewardItem(int Idx, userconfigs.PBActivityRuleConf RConf, PBViewUserActivity Activity, int ActivityId) {
        GameObject go = (GameObject)GameObject.Instantiate(ActivityRewardItem);
        go.SetActive(true);

        go.transform.parent = RewardGrid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        ActivityRewardItem activityReward = go.GetComponent<ActivityRewardItem>();

        UIGrid Grid = RewardGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;

        ObjActivityReward.Add(Idx, go);

        int GotRewardState = GetMojoCostStatus(Activity, RConf);
        Debug.Log("--> Idx:" + Idx);
        Debug.Log("--> RConf.id:" + RConf.id);
        Debug.Log("--> RConf.activityId:" + RConf.activityId);
        Debug.Log("--> HasGotFlag:" + GotRewardState);
        string Name = GameLogicUtil.GetRewardRuleDesc(RConf);
        ActivityRewardInfo Info = new ActivityRewardInfo();
        Info.Rewards = RConf.packageMessage.rewards;
        Info.GotRewardState = GotRewardState;
        Info.Name = Name;
        Info.ActivityId = ActivityId;
        Info.Val = (int)RConf.id;

        activityReward.InitActivityRewardInfo(RConf.packageMessage.rewards, GotRewardState, Name, ActivityId, Info.Val);
    }

    /// <summary>
    /// Deactivates every page, including the shooter page held on BaseType; Refresh calls it first
    /// so that at most one page is shown.
    /// </summary>
    public void HideAllActivity() {
        FundActiviy.SetActive(false);
        ShopActivity.SetActive(false);
        BuySellActivity.SetActive(false);
        NoticeActiviy.SetActive(false);
        PhoneBillActiviy.SetActive(false);
        NewLevelOrNewLoginActiviy.SetActive(false);
        RankActivity.SetActive(false);

        BaseType.ShooterActivity.SetActive(false);
        GoActivityRechargingBonus.SetActive(false);
        GoActivityExchangeGift.SetActive(false);
        GoActivityVipGift.SetActive(false);
        GoActivityVipLogin.SetActive(false);
        GoActivityVipLoginNew.SetActive(false);
        GoActivityInviteOthers.SetActive(false);
        GoActivityWechatShare.SetActive(false);
        GoActivityDrop.SetActive(false);
        GoActivityMakeWish.SetActive(false);
    }


    /// <summary>
    /// Destroys the rank rows and empties ObjRanks; Refresh calls it only after a successful rank
    /// response.
    /// </summary>
    void ClearRankItems() {
        if (this.ObjRanks.Count == 0) {
            return;
        }

        foreach (GameObject go in this.ObjRanks.Values) {
            Destroy(go);
        }

        this.ObjRanks.Clear();
    }

    /// <summary>
    /// Opens the rank reward frame.
    /// </summary>
    public void ViewRankActivityRewards() {
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.RankActivityRewardUIFrame);
    }

    /// <summary>
    /// Creates one rank row under RankGrid and keys it by Idx.
    /// </summary>
    void AddRankItem(int Idx, string Name, int Rank, int Score, long UserId, int RuleType) {
        GameObject go = (GameObject)Instantiate(RankItem);
        go.SetActive(true);

        go.transform.parent = RankGrid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        RankItem item = go.GetComponent<RankItem>();

        item.InitRankItem(Name, Rank, Score, UserId, RuleType);

        UIGrid Grid = RankGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;

        ObjRanks.Add(Idx, go);
    }

    /// <summary>
    /// Fills the rank list from a server response, sets the countdown, and shows the player's own
    /// rank.
    /// </summary>
    public void InitRankActivity(rpc.PBGetActivityRankMessage.PBResponse Rsp) {
        LeftTime.SetActive(true);

        const int Type = (int)userconfigs.PBActivityConf.PBActivityType.RANK;

        DataSysUser User = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf Conf = User.GetActivityConf(Type);

        if (Conf == null) {
            return;
        }

        // The rule type comes from the first rule alone, and an activity with no rules throws
        // here. The response lists are parallel and indexed by position.
        int RuleType = int.Parse(Conf.rules[0].value1);

        ArrayList list = new ArrayList();
        // The count comes from the name list; the rank, score and userId lists must be at least
        // that long.
        for (int i = 0, count = Rsp.name.Count; i < count; i++) {
            RankItemInfo Info = new RankItemInfo();
            Info.Name = Rsp.name[i];
            Info.Rank = Rsp.rank[i];
            Info.Score = Rsp.score[i];
            Info.UserId = Rsp.userId[i];
            Info.RuleType = RuleType;

            list.Add(Info);
        }

        if (listPopulatorRank == null) {
            listPopulatorRank = RankActivity.GetComponentInChildren<InfiniteListPopulator>();
        }

        listPopulatorRank.InitTableView(list, 0);

        EndLeftTime = Conf.endTime;
        TimeLeft.text = GetLeftTimeInDays(Conf.endTime);
        // Shared with the rank reward frame so that it shows the same countdown.
        RankActivityRewardUIFrameWrapper.StrLeftTime = TimeLeft.text;

        UIGrid Grid = RankGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;
        UIScrollView scrollView = RankGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();

        // Stored even when it is -1, so readers of MyActivityRank must handle the unranked case.
        MyActivityRank = Rsp.myRank;

        // A rank of -1 means the player is unranked.
        if (Rsp.myRank != -1) {
            MyRank.text = Rsp.myRank.ToString();
        }
        else {
            MyRank.text = MultilanguageMgr.GetMutiText("text_1570");
        }
    }

    /// <summary>
    /// Central redraw: hides all pages, then shows and fills the page for CurActivityType. The
    /// wish, phone, rank and reward-claim callbacks call it again to redraw with new data.
    /// </summary>
    public void Refresh() {
        HideAllActivity();

        Debug.Log("--> CurActivityType: " + CurActivityType);

        switch (CurActivityType) {
            case (int)userconfigs.PBActivityConf.PBActivityType.FUND:
                LeftTime.SetActive(false);
                FundActiviy.SetActive(true);
                FundActiviy.GetComponent<FundActivityWarpper>().RefreshUI();
                // Clears phone rows left from the phone charge page, which are not hidden by
                // deactivating this page's own root.
                ClearPhoneItem();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.NEW_LOGIN:
            case (int)userconfigs.PBActivityConf.PBActivityType.CONTINUTY_CONSUMPTIONS:
            case (int)userconfigs.PBActivityConf.PBActivityType.NEW_LEVEL:
                ClearActivityReward();

                NewLevelOrNewLoginActiviy.SetActive(true);
                // These three types share one page and one list; InitActivityRewardFrame chooses
                // the row builder by type.
                InitActivityRewardFrame(CurActivityType);
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.NEW_SALES:
            case (int)userconfigs.PBActivityConf.PBActivityType.WEEKLY_SALES:
                ClearActivityReward();

                ShopActivity.SetActive(true);
                // Old shop rows go before the request is sent, so stale rows are not visible while
                // the response is pending.
                ClearShopItem();
                InitShopItems(CurActivityType);
                ClearPhoneItem();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.CHARGE:
                BuySellActivity.SetActive(true);
                ClearActivityReward();
                InitActivityRewardItem(0);
                ClearPhoneItem();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.CONSUMPTION:
                BuySellActivity.SetActive(true);
                ClearActivityReward();
                InitActivityRewardItem(1);
                ClearPhoneItem();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.MOJO_LEFTOVER:
                BuySellActivity.SetActive(true);
                ClearActivityReward();
                InitActivityRewardItem(2);
                ClearPhoneItem();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.PHONE_CHARGE:
                {
                    ClearActivityReward();
                    PhoneBillActiviy.SetActive(true);
                    InitPhoneActivityPage();
                }
                break;
            //活动排行
            case (int)userconfigs.PBActivityConf.PBActivityType.RANK:
                int Type = (int)userconfigs.PBActivityConf.PBActivityType.RANK;
                DataSysUser User = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
                PBActivityConf Conf = User.GetActivityConf(Type);

                // Conf is not null-checked here. Rows are rebuilt only when the response succeeds.
                HttpActivitySender.SendGetActivityRank(Conf.id, (msgReq, msgRsp) => {
                    if (msgRsp.getActivityRank.commonResponse.success) {
                        ClearRankItems();

                        RankActivity.SetActive(true);

                        InitRankActivity(msgRsp.getActivityRank.response);
                    }
                });
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.VIP_LOGIN:
                GoActivityVipLoginNew.SetActive(true);
                ShowActivityVipLoginNew();

                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.SHOOTER:
                    // The shooter page lives on BaseType; InitShooterActivity then hooks up its
                    // countdown.
                    this.BaseType.ShooterActivity.SetActive(true);
                    this.InitShooterActivity();                    
                    break;
            case (int)userconfigs.PBActivityConf.PBActivityType.RECHARGING_BONUS:
                GoActivityRechargingBonus.SetActive(true);
                ShowActivityRechargingBonus();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.EXCHANGE_GIFT:
                GoActivityExchangeGift.SetActive(true);
                ShowActivityExchangeGift();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.INVITE_FRIENDS:
                GoActivityInviteOthers.SetActive(true);
                // The invite panel refreshes one frame after being activated.
                this.ExecuteNextFrame(()=>{
                    GoActivityInviteOthers.GetComponent<ActivityInviteOthersPanel>().Refresh();
                });
                ShowActivityInviteOthers();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.WECHAT_SHARE:
                GoActivityWechatShare.SetActive(true);
                ShowActivityWechatShare();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.RANDOM_DROP:
                GoActivityDrop.SetActive(true);
                ShowActivityDrop();
                break;
            case (int)userconfigs.PBActivityConf.PBActivityType.WISHING_WELL:
                GoActivityMakeWish.SetActive(true);
                InitMakeWishActivity();
                break;
            // Any type without its own case falls back to the plain notice page showing a title
            // and description.
            default:
                NoticeActiviy.SetActive(true);
                ClearActivityReward();
                ClearPhoneItem();
                InitOtherActivity(CurActivityType);
                break;
        }
    }

    /// <summary>
    /// Destroys the rows in Objs and empties it.
    /// </summary>
    void ClearRewardList() {
        if (this.Objs.Count == 0) {
            return;
        }

        foreach (GameObject go in this.Objs.Values) {
            Destroy(go);
        }

        this.Objs.Clear();
    }

    /* Display */



    void InitActivityRewardFrame(int Type) {
        LeftTime.SetActive(false);

        ArrayList list = new ArrayList();
        // The three counters are reset before the null check, so a missing config still leaves
        // them in a known state.
        OffsetNotGet = -1;
        Offset = -1;
        Index = 0;

        ClearRewardList();
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBActivityConf conf = dataUser.GetActivityConf(Type);
        if (conf == null) {
            return;
        }

        PBViewUserActivity activity = dataUser.GetActivity(Type);
        foreach (userconfigs.PBActivityRuleConf rconf in conf.rules) {
            if (conf.type == (int)userconfigs.PBActivityConf.PBActivityType.NEW_LOGIN) {
                SetSignInRewardItem(rconf, activity, rconf.activityId, ref list);
            }
            else if (conf.type == (int)userconfigs.PBActivityConf.PBActivityType.CONTINUTY_CONSUMPTIONS) {
                SetLoginRewardItem(rconf, activity, rconf.activityId, ref list);
            }
            else if (conf.type == (int)userconfigs.PBActivityConf.PBActivityType.NEW_LEVEL) {
                SetNewLevelRewardItem(rconf, activity, rconf.activityId, ref list);
            }

            // Index grows for every rule; conf.type does not change inside the loop, so either
            // every rule adds a list entry or none does, and Index stays equal to the list
            // position.
            Index++;
        }

        // Worked example: states 2, 2, 1, 0 give Offset 2; states 2, 2, 0 leave Offset at -1, so
        // OffsetNotGet, which is 1, is used.
        if (Offset == -1) {
            Offset = OffsetNotGet;
        }

        if (listPopulator == null) {
            listPopulator = NewLevelOrNewLoginActiviy.GetComponentInChildren<InfiniteListPopulator>();
        }
        listPopulator.InitTableView(list, Offset);

        // The panel is marked dirty after a short delay, once the list has laid out its rows.
        this.InvalidatePanel(); 
    }

    /// <summary>
    /// Sign-in rows: the rule's value1 is the day number, compared with the activity's value1,
    /// which is the current sign-in day.
    /// </summary>
    void SetSignInRewardItem(userconfigs.PBActivityRuleConf RConf, PBViewUserActivity Activity, int ActivityId, ref ArrayList list) {
        //状态 0.不可领取  1.可领取  2.已经领取
        int state;
        // int.Parse throws on a non-numeric day.
        int sigInDay = int.Parse(RConf.value1);
        // The state is 2 for days past the count, or for today if today is already claimed; today
        // unclaimed gives 1, and later days give 0.
        if (Activity != null && Activity.value1 > sigInDay) {
            state = 2;
            OffsetNotGet = Index;
        }
        else if (Activity != null && Activity.value1 == sigInDay) {
            // Only the current day's claim is read from otherView.hasGotReward; earlier days count
            // as taken without any check.
            if (Activity.otherView.hasGotReward) {
                state = 2; 
                OffsetNotGet = Index;
            }
            else {
                state = 1;
                // Only the first claimable row sets Offset; later ones leave it unchanged.
                if (Offset == -1)
                    Offset = Index;
            }
        }
        else {
            state = 0;
        }


        string Name = GameLogicUtil.GetRewardRuleDesc(RConf);
        ActivityRewardInfo Info = new ActivityRewardInfo();
        Info.Rewards = RConf.packageMessage.rewards;
        Info.GotRewardState = state;
        Info.Name = Name;
        Info.ActivityId = ActivityId;
        Info.Val = sigInDay;

        list.Add(Info);
    }

    /// <summary>
    /// Continuous consumption rows: the rule's value1 is the required day count, and
    /// HasGotRewardLogin gives the state.
    /// </summary>
    void SetLoginRewardItem(userconfigs.PBActivityRuleConf RConf, PBViewUserActivity Activity, int ActivityId, ref ArrayList list) {
        int day = int.Parse(RConf.value1);
        int state = HasGotRewardLogin(day, Activity);
        if (state == 1)
            if (Offset == -1)
                Offset = Index;
        if (state == 2)
            OffsetNotGet = Index;
        string Name = GameLogicUtil.GetRewardRuleDesc(RConf);
        ActivityRewardInfo Info = new ActivityRewardInfo();
        Info.Rewards = RConf.packageMessage.rewards;
        Info.GotRewardState = state;
        Info.Name = Name;
        Info.ActivityId = ActivityId;
        Info.Val = day;

        list.Add(Info);
    }

    /// <summary>
    /// New level rows: the rule's value1 is the level, and HasGotRewardNewLevel gives the state.
    /// </summary>
    void SetNewLevelRewardItem(userconfigs.PBActivityRuleConf RConf, PBViewUserActivity Activity, int ActivityId, ref ArrayList list) {
        int level = int.Parse(RConf.value1);
        int state = HasGotRewardNewLevel(level, Activity);
        if (state == 1)
            if (Offset == -1)
                Offset = Index;
        if (state == 2)
            OffsetNotGet = Index;
        string Name = GameLogicUtil.GetRewardRuleDesc(RConf);
        ActivityRewardInfo Info = new ActivityRewardInfo();
        Info.Rewards = RConf.packageMessage.rewards;
        Info.GotRewardState = state;
        Info.Name = Name;
        Info.ActivityId = ActivityId;
        Info.Val = level;

        list.Add(Info);
    }



    int HasGotRewardNewLevel(int Level, PBViewUserActivity Activity) {
        int Flag = 0;

        // The player's level is read from the user data system, so a null Activity still yields 1
        // once the level is reached.
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // Level rewards unlock one level early: with the player at level 9, the rule for level 10
        // is claimable. A claimed rule is stored as its level minus one.
        if (dataUser.ViewUser.level + 1 >= Level) {
            Flag = 1;

            if (Activity != null && Activity.data != null && Activity.data.entry.Count > 0 && Activity.data.entry[0] != null) {
                int[] tempArray = Activity.data.entry[0].valueIntArray.ToArray();
                foreach (int i in tempArray) {
                    if (i == Level - 1) {
                        Flag = 2;
                        break;
                    }
                }
            }
        }

        return Flag;
    }

    /// <summary>
    /// Worked example: with activity value1 3 and valueIntArray [1, 2], day 2 gives 2, day 3 gives
    /// 1, and day 4 gives 0. With a null Activity every day gives 0.
    /// </summary>
    int HasGotRewardLogin(int day, PBViewUserActivity Activity) {
        int Flag = 0;        
        
        if (Activity != null) {
            if (Activity.value1 >= day) {
                Flag = 1;
            }
            if (Activity.data != null && Activity.data.entry.Count > 0 && Activity.data.entry[0] != null) {
                int[] tempArray = Activity.data.entry[0].valueIntArray.ToArray();
                foreach (int i in tempArray) {
                    if (i == day) {
                        Flag = 2;
                        break;
                    }
                }
            }
        }

        return Flag;
    }

    /* impl */
    public void OnClkActivityIcon(int type) {
        // Choosing the same page again, or type 0, does nothing, so a repeated tap does not resend
        // requests.
        if (CurActivityType == type ||
            type == 0) {
            return;
        }

        // Set before the icon loop so that the loop marks the newly chosen icon.
        CurActivityType = type;

        // Exactly one icon, the one whose type matches, ends up with its selection mark shown.
        foreach (GameObject obj in this.ObjActivityIcon.Values) {
            if (obj.GetComponent<ActivityIconItem>().ActivityType == this.CurActivityType) {
                obj.GetComponent<ActivityIconItem>().Sel.SetActive(true);
            }
            else {
                obj.GetComponent<ActivityIconItem>().Sel.SetActive(false);
            }
        }

        ResetMojoActivityViewPos = true;

        // Refresh reads CurActivityType, so it must come after the assignment above.
        Refresh();
    }
}
