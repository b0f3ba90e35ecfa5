/*
 * Drives the tavern recruitment screen. It shows either the normal or the mystery lottery root,
 * the recruit costs and the player's gold and mojo, and per-second cooldown text for the small and
 * middle recruits. Serialized references come from a companion XData component through CopyField,
 * which Awake calls and which RefreshMystery calls again if baseType is still null. Start hides
 * the tavern building's indicator and attaches an effect to the building; OnDestroy removes the
 * effect and re-shows the indicator. The cooldown tickers run through InvokeRepeating by method
 * name and count down shared static counters in DataSysHeroRecruit.
 */
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using static LittleEmpire2.MultilanguageMgr;
using LittleEmpire2.UnityEx;

public class BistroFrameWapper : MonoBehaviour
{
    /// <summary>
    /// 底部显示玩家金钱UI
    /// </summary>
    public GameObject MoneyLabel;

    /// <summary>
    /// 首次补给箱
    /// </summary>
    public GameObject FirstLottery;

    public UILabel LabBronzeOneCost;
    public UILabel LabBronzeTenCost;
    public UILabel LabGoldOneCost;
    public UILabel LabGoldTenCost;

    public UILabel leftTimeSmall;
    public UILabel smallInfo;
    public UILabel middleInfo;

    public UILabel CurrnetRecruitText;

    public UILabel UserGoldLabel;
    public UILabel UserMojoLabel;
    public UILabel LeftNumberToGetHero;

    public UILabel LeftNumberToGetHero2;

    public GameObject heroTavernAdvanceEffect;
    /// <summary>
    /// Instance created from heroTavernAdvanceEffect in Start and destroyed in OnDestroy.
    /// </summary>
    GameObject heroTavernAdvanceEffectGo;
    /// <summary>
    /// Indicator on the tavern building that is hidden while this frame exists.
    /// </summary>
    GameObject buildingIndicatorObj;

    public GameObject NormalRoot;
    public GameObject MysteryRoot;
    public LotteryItem WeeklyMystery;

    public LotteryItem[] DayMystery = null;

    public UILabel MysteryCost;

    public XDataBistroFrameWapper baseType;

    #region
    void OnDestroy()
    {
        if (heroTavernAdvanceEffectGo != null)
        {
            MonoBehaviour.Destroy(heroTavernAdvanceEffectGo);
        }

        // The indicator comes back only if the indicator manager still flags the hero tavern
        // building.
        if (buildingIndicatorObj != null && LittleEmpire2.App.Game.IndicatorMgr.GetBuildingFlag((int)GlobalType.HeroTavern))
        {
            buildingIndicatorObj.SetActive(true);
        }
    }

    void Start()
    {
       
        // One static flag picks the visible root, so exactly one of the two roots is active.
        NormalRoot.SetActive(!LittleEmpire2.GameLogic.UI.BistroFrame.IsMysteryLottery);
        MysteryRoot.SetActive(LittleEmpire2.GameLogic.UI.BistroFrame.IsMysteryLottery);

        // The instance check keeps Start from creating a second effect.
        if (heroTavernAdvanceEffect != null && heroTavernAdvanceEffectGo == null)
        {
            var heroTavernObj = LittleEmpire2.App.Game.LogicSceneMgr.GetFirstBuildingByType(10000006) as LittleEmpire2.GameLogic.LogicObjs.LogicObj;
            // Passing true includes inactive children, and only the first match is hidden.
            IndicatorButton[] indicatorButton = heroTavernObj.Go.transform.GetComponentsInChildren<IndicatorButton>(true);
            if (indicatorButton[0] != null)
            {
                buildingIndicatorObj = indicatorButton[0].gameObject;
                buildingIndicatorObj.SetActive(false);
            }
            heroTavernAdvanceEffectGo = MonoBehaviour.Instantiate(heroTavernAdvanceEffect) as GameObject;
            // The effect is placed at the building's world position and then parented to it, so it
            // follows the building.
            heroTavernAdvanceEffectGo.transform.position = new Vector3(heroTavernObj.Go.transform.position.x, heroTavernObj.Go.transform.position.y, heroTavernObj.Go.transform.position.z);
            heroTavernAdvanceEffectGo.transform.parent = heroTavernObj.Go.transform;
        }
    }
    #endregion


    void RefreshMystery()
    {
        // Copies references lazily when Awake has not yet set baseType.
        if (baseType == null) { CopyField(); }
        UpdateResourceUIValue();
        DataSysUser dsUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        WeeklyMystery.RefreshRewardItem(dsUser.MysteryConfs.weeklyReward, false);
        QuickItemInfo quickInfo = WeeklyMystery.GetComponent<QuickItemInfo>();
        quickInfo.Init(dsUser.MysteryConfs.weeklyReward.type, dsUser.MysteryConfs.weeklyReward.level, false);

        // At most three daily rewards are shown, even if the list holds more.
        for (int i = 0; i < dsUser.MysteryConfs.dailyReward.Count && i<3; i ++)
        {
            DayMystery[i].RefreshRewardItem(dsUser.MysteryConfs.dailyReward[i], false);
            DayMystery[i].gameObject.EnsureComponent<QuickItemInfo>();
            DayMystery[i].GetComponent<QuickItemInfo>().Init(dsUser.MysteryConfs.dailyReward[i].type, dsUser.MysteryConfs.dailyReward[i].level, false);
        }

        MysteryCost.text = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.mysterySummonMojo.ToString();
    }

    void UpdateResourceUIValue()
    {
        DataSysUser dsUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        UserGoldLabel.text = dsUser.ViewUser.gold.ToString();
        UserMojoLabel.text = dsUser.ViewUser.mojo.ToString();
    }

    void SetUserMoney(int num)
    {
        if (null == MoneyLabel) { return; }
        UILabel label = MoneyLabel.GetComponent<UILabel>();
        label.text = num.ToString();
    }

    void RefreshUI()
    {
        PBTavernConf SmallConfig = LittleEmpire2.App.Game.ConfigureMgr.GetTavernConf(0);
        LabBronzeOneCost.text = SmallConfig.cost.count.ToString();
        LabBronzeTenCost.text = SmallConfig.tenCost.count.ToString();
        PBTavernConf BigConfig = LittleEmpire2.App.Game.ConfigureMgr.GetTavernConf(1);
        LabGoldOneCost.text = BigConfig.cost.count.ToString();
        LabGoldTenCost.text = BigConfig.tenCost.count.ToString();

        // Counts what is left in a 10-recruit cycle: ElitRecuritNum 1 gives 10, 5 gives 6, 10
        // gives 1, and 11 gives 10 again. At 0, the C# remainder is -1, so the label shows 11.
        int number = DataSysHeroRecruit.ElitRecuritNum - 1;
        number %= 10;
        number = 10 - number;
        LeftNumberToGetHero.text = string.Format(MultilanguageMgr.GetMutiText("text_296"), number);
        LeftNumberToGetHero2.text = string.Format(MultilanguageMgr.GetMutiText("text_296"), number);
    }

    /// <summary>
    /// Refreshes costs and balances, then starts or stops each cooldown ticker based on today's
    /// recruit counts.
    /// </summary>
    void StartCounting()
    {
        RefreshUI();
        UpdateResourceUIValue();


        PBTavernConf SmallConfig = LittleEmpire2.App.Game.ConfigureMgr.GetTavernConf(0);
        #region 免费冷却
        //small
        if (DataSysHeroRecruit.DailyCustomRecuritNum >= SmallConfig.maxDailyCount)
        {
            StopCDSamllRecruit();
            smallInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_293"));
        }
        else
        {
            StartCDSamllRecruit();
        }

        int leftNumSmallCost5thFree = SmallConfig.maxDailyCount - DataSysHeroRecruit.DailyCustomRecuritNum;
        // The small time label is always cleared; cooldown text goes to smallInfo instead.
        leftTimeSmall.text = string.Empty;
        #endregion


        PBTavernConf BigConfig = LittleEmpire2.App.Game.ConfigureMgr.GetTavernConf(1);
        #region 高级冷却
        //big
        if (DataSysHeroRecruit.DailyElitRecuritNum > BigConfig.maxDailyCount)
        {
            StopCDMiddleRecruit();
            middleInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_293"));
        }
        else
        {
            StartCDMiddleRecruit();
        }
        #endregion
    }


    void StopCounting()
    {
        StopCDSamllRecruit();
        StopCDMiddleRecruit();
    }

    void StopCDSamllRecruit()
    {
        this.CancelInvoke("MinusOneSecond_SmallRecruit");
    }

    void StopCDMiddleRecruit()
    {
        this.CancelInvoke("MinusOneSecond_MiddleRecruit");
    }

    void StartCDSamllRecruit()
    {
        // Cancelling first keeps repeated starts from stacking several tickers on the same method.
        this.CancelInvoke("MinusOneSecond_SmallRecruit");
        // The first tick comes after 0.01 s and then one every second; the string must match the
        // method name exactly.
        this.InvokeRepeating("MinusOneSecond_SmallRecruit", 0.01f, 1f);
    }


    void StartCDMiddleRecruit()
    {
        this.CancelInvoke("MinusOneSecond_MiddleRecruit");
        this.InvokeRepeating("MinusOneSecond_MiddleRecruit", 0.01f, 1f);
    }

    void MinusOneSecond_SmallRecruit()
    {
        // Once the shared counter reaches zero, the ticker cancels itself and shows ready text
        // instead of a timer.
        if (DataSysHeroRecruit.smallRecruitCDLeftSeconds <= 0)
        {
            this.CancelInvoke("MinusOneSecond_SmallRecruit");

            PBTavernConf SmallConfig = LittleEmpire2.App.Game.ConfigureMgr.GetTavernConf(0);
            if (DataSysHeroRecruit.DailyCustomRecuritNum >= SmallConfig.maxDailyCount)//冷却完之后又变成消耗钻石
            {
                StopCDSamllRecruit();
                smallInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_293"));
            }
            else
            {
                int leftNumSmallCost5thFree = SmallConfig.maxDailyCount - DataSysHeroRecruit.DailyCustomRecuritNum;
                // Shows the remaining uses, clamped at zero, as "left/max"; for example, max 5
                // with 2 used gives 3/5.
                smallInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_294")) + (leftNumSmallCost5thFree <= 0 ? 0 : leftNumSmallCost5thFree).ToString() + "/" + SmallConfig.maxDailyCount.ToString();

                // Once the cooldown ends, the one-recruit cost label switches to text_1579.
                LabBronzeOneCost.text = MultilanguageMgr.GetMutiText("text_1579");
            }
            return;
        }
        // The decrement writes the static counter, so the countdown is kept in DataSysHeroRecruit
        // rather than in this component.
        DataSysHeroRecruit.smallRecruitCDLeftSeconds--;
        string timeformat =  ParseTime(DataSysHeroRecruit.smallRecruitCDLeftSeconds);
        this.smallInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_1007"), timeformat);
    }

    void MinusOneSecond_MiddleRecruit()
    {
        if (DataSysHeroRecruit.middleRecruitCDLeftSeconds <= 0)
        {
            this.CancelInvoke("MinusOneSecond_MiddleRecruit");
            // The ready state is formatted with 1 as the text argument.
            middleInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_295"), 1);
            LabGoldOneCost.text = MultilanguageMgr.GetMutiText("text_1579");
            return;
        }
        DataSysHeroRecruit.middleRecruitCDLeftSeconds--;
        string timeformat =  ParseTime(DataSysHeroRecruit.middleRecruitCDLeftSeconds);
        middleInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_1007"), timeformat);
    }

    string ParseTime(int second)
    {
        int hour, minute, sec;
        // Splits seconds into two-digit hh:mm:ss; 3725 gives 01:02:05. Hours wrap modulo 60, so
        // 216000 seconds prints 00:00:00.
        sec = second % 60;
        minute = second / 60 % 60;
        hour = second / 60 / 60 % 60;
        return hour.ToString("d2") + ":" + minute.ToString("d2") + ":" + sec.ToString("d2");
    }

    public void OnInfoBtn()
    {
        LittleEmpire2.GameLogic.UI.DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText("text_1310").DecodeSlashChar(), string.Empty);
    }

    void CopyField()
    {
        // If no companion exists, baseType stays null and later calls repeat the lookup.
        baseType = GetComponent<XDataBistroFrameWapper>();
        if (baseType != null)
        {
            this.enabled = baseType.enabled;
            this.MoneyLabel = baseType.MoneyLabel;
            this.FirstLottery = baseType.FirstLottery;
            this.LabBronzeOneCost = baseType.LabBronzeOneCost;
            this.LabBronzeTenCost = baseType.LabBronzeTenCost;
            this.LabGoldOneCost = baseType.LabGoldOneCost;
            this.LabGoldTenCost = baseType.LabGoldTenCost;
            this.leftTimeSmall = baseType.leftTimeSmall;
            this.smallInfo = baseType.smallInfo;
            this.middleInfo = baseType.middleInfo;
            this.CurrnetRecruitText = baseType.CurrnetRecruitText;
            this.UserGoldLabel = baseType.UserGoldLabel;
            this.UserMojoLabel = baseType.UserMojoLabel;
            this.LeftNumberToGetHero = baseType.LeftNumberToGetHero;
            this.LeftNumberToGetHero2 = baseType.LeftNumberToGetHero2;
            this.heroTavernAdvanceEffect = baseType.heroTavernAdvanceEffect;
            this.NormalRoot = baseType.NormalRoot;
            this.MysteryRoot = baseType.MysteryRoot;
            if(baseType.WeeklyMystery != null)
            {
                // Reuses a LotteryItem already on the companion's object, and adds one only when
                // none is found.
                this.WeeklyMystery =baseType.WeeklyMystery.gameObject.GetComponent<LotteryItem>();
            }
            if(this.WeeklyMystery == null)
            {
                    this.WeeklyMystery =baseType.WeeklyMystery.gameObject.AddComponent<LotteryItem>();
            }
            this.WeeklyMystery.gameObject.EnsureComponent<QuickItemInfo>();
            // The array takes the companion's length, which must be at least three for
            // RefreshMystery's loop.
            this.DayMystery = new LotteryItem[baseType.DayMystery.Length];
            for(int i = 0;i< baseType.DayMystery.Length;i++)
            {
                if(baseType.DayMystery[i]!= null)
                {
                        this.DayMystery[i] =baseType.DayMystery[i].gameObject.GetComponent<LotteryItem>();
                }
                if(this.DayMystery[i]== null)
                {
                        this.DayMystery[i] =baseType.DayMystery[i].gameObject.AddComponent<LotteryItem>();
                }
            }
            this.MysteryCost = baseType.MysteryCost;
        }
    }

    void Awake()
    {
        // Skipped when RefreshMystery has already run CopyField and set baseType.
        if (baseType == null) { CopyField(); }
    }
}
