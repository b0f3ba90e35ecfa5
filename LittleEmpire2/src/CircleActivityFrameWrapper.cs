/*
 * Fills a rotating reward activity panel from the user's loopReward data and a config entry chosen
 * by the server open day. InitCircleActivity writes the activity's date range, then shows either a
 * month-card view or a reward view of up to three tiers with three item slots each. OnCycleAbout
 * shows the same config entry's description, CloseCircleFrame deactivates the frame and ToBuy
 * opens the diamond purchase frame. Awake replaces the UI references with those on an
 * XDataCircleActivityFrameWrapper component, when present.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.Base.Util;
using view;

public class CircleActivityFrameWrapper : MonoBehaviour
{
    public GameObject Reward;

    public GameObject MonthCard;

    public UILabel Title;

    public UILabel LeftTime;

    public UILabel MonthCardDesc;

    public UILabel[] Mojos;

    public UILabel[] ItemCounts;

    public GameObject[] RewardItems;

    //当前圣水数量
    public UILabel CurMojoCount;

    //活动进行时间
    public UILabel DuringTime;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void InitCircleActivity()
    {
        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        // Integer division groups open days in blocks of five: days 0–4 use entry 0, days 5–9 use
        // entry 1, and day 12 uses entry 2.
        int confIndex = dataSysUser.ViewUser.loopReward.serverOpenDay / 5;

        //开启时间
        long longStartTime = dataSysUser.ViewUser.loopReward.startTime;

        //关闭时间
        long longEndTime = dataSysUser.ViewUser.loopReward.endTime;

        //转换为当地时间
        System.DateTime startTime = SysUtil.ServerLongToDateTime(longStartTime);
        System.DateTime endTime = SysUtil.ServerLongToDateTime(longEndTime);


        PBLoopRewardConf conf = App.Game.ConfigureMgr.Cfg.loopRewards[confIndex];
        // Placeholders {0}–{2} receive the start date's local year, month and day, and {3}–{5}
        // receive the end date's. The date range is written before the null check on conf, so it
        // appears even when the config entry is missing.
        string timeStr = MultilanguageMgr.GetMutiText("text_1525");
        timeStr = timeStr.Replace("{0}", startTime.ToLocalTime().Year.ToString());
        timeStr = timeStr.Replace("{1}", startTime.ToLocalTime().Month.ToString());
        timeStr = timeStr.Replace("{2}", startTime.ToLocalTime().Day.ToString());
        timeStr = timeStr.Replace("{3}", endTime.ToLocalTime().Year.ToString());
        timeStr = timeStr.Replace("{4}", endTime.ToLocalTime().Month.ToString());
        timeStr = timeStr.Replace("{5}", endTime.ToLocalTime().Day.ToString());
        DuringTime.text = timeStr;
        // A missing config logs an error and leaves the rest of the panel as it was.
        if (conf == null)
        {
            Debug.LogError("Circle Activity Conf is Error!!!");
            return;
        }

        Title.text = MultilanguageMgr.GetMutiText(conf.nameId);

        bool show_month_card = conf.isMonthCard;

        // All nine slots (three tiers of three) are hidden first. The reward loop turns back on
        // only the slots that have data, so slots left over from an earlier fill don't stay
        // visible.
        for (int i = 0; i < 9; i++)
        {
            RewardItems[i].SetActive(false);
        }


        // The month-card view hides the reward panel and the countdown, and its description text
        // depends on whether the user has joined.
        if (show_month_card)
        {
            MonthCard.SetActive(true);
            Reward.SetActive(false);
            MonthCardDesc.gameObject.SetActive(true);
            LeftTime.gameObject.SetActive(false);

            if (dataSysUser.ViewUser.loopReward.isJoin)
            {
                MonthCardDesc.text = MultilanguageMgr.GetMutiText("text_1531");
            }
            else
            {
                MonthCardDesc.text = MultilanguageMgr.GetMutiText("text_1530");
            }
        }
        else
        {
            MonthCard.SetActive(false);
            Reward.SetActive(true);
            MonthCardDesc.gameObject.SetActive(false);
            LeftTime.gameObject.SetActive(true);

            // A CycleLeftTime of zero is treated as unset and is seeded from the server's
            // leftTime. A nonzero value already held is kept.
            if (dataSysUser.CycleLeftTime == 0)
            {
                dataSysUser.CycleLeftTime = dataSysUser.ViewUser.loopReward.leftTime;
            }

            LeftTime.text = SysUtil.SecToStr(dataSysUser.CycleLeftTime);
            CurMojoCount.text = string.Format(MultilanguageMgr.GetMutiText("text_1522"), dataSysUser.ViewUser.loopReward.dailyMojo);

            int level = 0;
            int index = 0;
            // Tier i writes slots starting at level = 3 × i: tier 0 uses slots 0–2, tier 1 uses
            // 3–5 and tier 2 uses 6–8. Mojos[i] shows that tier's mojo value.
            for (int i = 0; i < 3; ++i)
            {
                Mojos[i].text = dataSysUser.ViewUser.loopReward.mojo[i].ToString();

                index = 0;
                foreach (PBViewReward reward in dataSysUser.ViewUser.loopReward.rewardArr[i].reward)
                {
                    RewardItems[level + index].SetActive(true);
                    ItemCounts[level + index].text = reward.count.ToString();
                    // The icon is chosen by the reward type cast to GlobalType, and the click
                    // handler receives the raw type and level.
                    RewardItems[level + index].GetComponent<ItemIcon>().SetIconType((GlobalType)reward.type, 0);
                    RewardItems[level + index].GetComponent<ItemIconClk>().Set(reward.type, reward.level);
                    ++index;
                }

                level += 3;
            }
        }
    }

    void OnCycleAbout()
    {
        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        // Uses the same five-day index rule as InitCircleActivity, so both methods read the same
        // config entry.
        int index = dataSysUser.ViewUser.loopReward.serverOpenDay / 5;
        PBLoopRewardConf conf = App.Game.ConfigureMgr.Cfg.loopRewards[index];
        // Literal backslash-n sequences in the text become real line breaks, then every space is
        // removed.
        string strContent = MultilanguageMgr.GetMutiText(conf.descriptionText).Replace("\\n", "\n");
        strContent = strContent.Replace(" ", string.Empty);
        DescriptionDialogFrame.Instance.ShowDescriptionDialog(strContent, string.Empty);
    }

    void CloseCircleFrame()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.CircleActivityFrame, false);
    }

    void ToBuy()
    {
        UIUtils.ShowBuyDiamondFrame();
    }

    private void Awake()
    {
        XDataCircleActivityFrameWrapper prefabAccessPoints = GetComponent<XDataCircleActivityFrameWrapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.Reward = prefabAccessPoints.Reward;
            this.MonthCard = prefabAccessPoints.MonthCard;
            this.Title = prefabAccessPoints.Title;
            this.LeftTime = prefabAccessPoints.LeftTime;
            this.MonthCardDesc = prefabAccessPoints.MonthCardDesc;
            this.Mojos = prefabAccessPoints.Mojos;
            this.ItemCounts = prefabAccessPoints.ItemCounts;
            this.RewardItems = prefabAccessPoints.RewardItems;
            this.CurMojoCount = prefabAccessPoints.CurMojoCount;
            this.DuringTime = prefabAccessPoints.DuringTime;
        }
    }
}
