/*
 * Keeps the main screen's header and side buttons in step with the player's data. Awake copies
 * every scene reference from a sibling XDataMainUIFrameWapper when one is present. OnEnable hooks
 * the mail indicator to MailController, and Start begins a repeating check that scrolls server
 * broadcasts across the notice bar. UpdateMainUIValue redraws the resource, level, XP, power and
 * stamina labels from the user data system, then runs each indicator and button refresh in turn.
 * The icon handlers fill the shared TipFrame with localized text and place it under the pressed
 * button.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Controller;
using System;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic;
using System.Collections.Generic;
using view;
using userconfigs;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

public class MainUIFrameWapper : MonoBehaviour
{

    /// <summary>
    /// Compared with the raw zero-based level, so the adventure marker can appear up to displayed
    /// level 11.
    /// </summary>
    private const int MaxAdventureIndicatorLevel = 10;

    public GameObject Gold;
    public GameObject Population;
    public GameObject Mojo;
    public GameObject UserLevel;
    public GameObject Name;
    public GameObject Exp;
    public UILabel LabCombatPower;
    public UISprite HeadIcon;
    public GameObject NewMailIndicator;
    public GameObject AdventureIndicatorObj;
    public UILabel Power;
    public UILabel Stamina;
    public UILabel Vip;
    public UILabel Xp;
    /// <summary>
    /// Shared cache of the user data system; several refresh methods overwrite it on each call
    /// before reading it.
    /// </summary>
    DataSysUser UserData;

    public GameObject ResBar;
    public GameObject TaskIcon;
    public GameObject DailyTaskIcon;
    public GameObject DailyTaskNew;
    public GameObject BagIcon;

    public GameObject GiftBtn;
    public GameObject GiftMenu;

    public GameObject GoNewbieGift;
    public GameObject GoGuideTask;
    public GameObject GoActivityMobileFee;
    public GameObject FirstBuyActBtn;
    public GameObject LevelActBtn;
    public GameObject LoginActBtn;

    public GameObject ActivityBtn;
    public GameObject Flower;
    public GameObject Top;
    public GameObject Box;
    public GameObject ServerPartyBtn;

    public GameObject IndicatorActMenu;
    public GameObject IndicatorSignIn;
    public GameObject IndicatorServerParty;
    public GameObject IndicatorFirstBuy;
    public GameObject IndicatorFriend;
    public GameObject IndicatorBuilding;
    public GameObject IndicatorCycleAct;
    /// <summary>
    /// Set by UpdateActIndicator from GameLogicUtil.GetSignInIndicator on every refresh.
    /// </summary>
    public bool bIndicatorSignIn = false;
    public bool bIndicatorVipSign = false;
    public bool bIndicatorLogin = false;
    public bool bIndicatorNewLv = false;
    public GameObject IndicatorHeroToBattle;
    public GameObject IndicatorActivity;
    public UILabel ActivityIndicatorNum;
    public GameObject IndicatorChat;
    public GameObject IndicatorShop;
    public UILabel ChatNum;

    public GameObject NoticeGo;
    public UILabel NoticeInfo;
    public TweenPosition NoticeInfoTp;

    public GameObject SignAnimation;
    public GameObject SignAniLabel;


    /// <summary>
    /// Sibling component that holds the real scene references; Awake copies them into the public
    /// fields of this class.
    /// </summary>
    public XDataMainUIFrameWapper BaseType;

    public void ShowAdventureIndicatorIfNeed()
    {
        // The direct cast throws if the registered data system is not a DataSysUser, whereas the
        // other methods use "as" and test for null.
        DataSysUser userdata = (DataSysUser)App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER);
        // The marker is only ever switched on here, never off, so once shown it stays up until
        // other code hides it.
        if (userdata != null && userdata.ViewUser.level <= MaxAdventureIndicatorLevel && !Guide.GuideManager.Instance().HaveGuideData)
        {
            AdventureIndicatorObj.SetActive(true);
        }
    }

    public void Start()
    {
        // The method is looked up by name, so renaming CheckServerBoardcast silently stops the
        // broadcast checks; first run after 1 s, then every 12 s.
        InvokeRepeating("CheckServerBoardcast", 1f, 12f);
        ServerNoticeFrame.Instance.TryShowAfterLoginDescriptionDialog();
    }

    private void SetResBarStatus(bool top)
    {
        if (top == true)
        {
            // The 1000 offset is divided by this object's z scale; with a scale of 0.5 the bar
            // moves to z = 2000.
            ResBar.transform.localPosition = new Vector3(ResBar.transform.localPosition.x, ResBar.transform.localPosition.y, 1000f / this.gameObject.transform.localScale.z);
        }
        else
        {
            ResBar.transform.localPosition = new Vector3(ResBar.transform.localPosition.x, ResBar.transform.localPosition.y, 0);
        }
    }

    private void SetNoticetoTop(bool top)
    {
        if (top == true)
        {
            NoticeGo.transform.localPosition = new Vector3(NoticeGo.transform.localPosition.x, NoticeGo.transform.localPosition.y, 1000 / this.gameObject.transform.localScale.z);
        }
        else
        {
            NoticeGo.transform.localPosition = new Vector3(NoticeGo.transform.localPosition.x, NoticeGo.transform.localPosition.y, 1000 / this.gameObject.transform.localScale.z);
        }
    }

    private void RestorePos()
    {
        // MarkAsChanged makes NGUI rebuild each child widget's geometry on its next update.
        UIWidget[] widgets = this.GetComponentsInChildren<UIWidget>();
        if (widgets != null)
        {
            foreach (UIWidget wdiget in widgets)
            {
                wdiget.MarkAsChanged();
            }
        }
    }

    private void UpdateGoldValue()
    {
        // Refreshes the shared UserData field first, so later readers see the same data system.
        UserData = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        if (UserData == null || UserData.ViewUser == null)
        {
            return;
        }

        UILabel ui = Gold.GetComponent<UILabel>();
        ui.text = UserData.ViewUser.gold.ToString();
    }

    public void UpdateChatIndicator()
    {
        UserData = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        if (UserData == null || UserData.ViewUser == null)
        {
            return;
        }
        // The count label is only written while there are messages; when it hits zero the whole
        // indicator is hidden instead.
        if (UserData.AllianceChatMsgNum > 0)
        {
            IndicatorChat.SetActive(true);
            ChatNum.text = UserData.AllianceChatMsgNum.ToString();
        }
        else
        {
            IndicatorChat.SetActive(false);
        }
    }

    public void UpdateShopIndictor()
    {
        DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        if (userdata == null || userdata.ViewUser == null)
        {
            return;
        }
        // IndicatorShop simply mirrors IsVipGiftAvailable, so it turns off again as soon as that
        // returns false.
        IndicatorShop.gameObject.SetActive(userdata.IsVipGiftAvailable());
    }

    public void UpdateCycleActivityIndicator()
    {
        UserData = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        // Any missing link down to loopReward hides the indicator rather than leaving the previous
        // state.
        if (UserData == null || UserData.ViewUser == null || UserData.ViewUser.loopReward == null)
        {
            IndicatorCycleAct.SetActive(false);
            return;
        }
        if (UserData.ViewUser.loopReward.isHighLight)
        {
            IndicatorCycleAct.SetActive(true);
        }
        else
        {
            IndicatorCycleAct.SetActive(false);
        }
    }

    public void UpdateNewBuildingIndicator()
    {
        DataSysBuildingCreate dataSysBuildingCreate = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_BUILDING_CREATE) as DataSysBuildingCreate;
        // Unlike its neighbours this method does not check for a null data system before reading
        // ShowIndicator.
        IndicatorBuilding.SetActive(dataSysBuildingCreate.ShowIndicator);
    }

    private void UpdateHeroToBattleIndicator()
    {
        IndicatorHeroToBattle.SetActive(GameLogicUtil.HaveHeroIndicatorOn());
    }

    private void UpdateFriendIndicator()
    {
        // Hidden first so the result depends only on the current friend lists: shown when either
        // the power list or the invite list has entries.
        IndicatorFriend.SetActive(false);
        DataSysFriends friends = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_FRIENDS) as DataSysFriends;
        if (friends.PowerList.Count > 0 || friends.InviteUsers.Count > 0)
        {
            IndicatorFriend.SetActive(true);
        }
    }

    private void UpdateActIndicator()
    {
        // Both markers start hidden, and the activity badge is re-shown only when the count is
        // positive, so a count of zero leaves no stale number visible.
        IndicatorSignIn.SetActive(false);
        IndicatorActivity.SetActive(false);

        bIndicatorSignIn = GameLogicUtil.GetSignInIndicator();
        int count = GameLogicUtil.GetAllActivityIndicatorCount();
        if (count > 0)
        {
            IndicatorActivity.SetActive(true);
            ActivityIndicatorNum.text = count.ToString();
        }
        if (bIndicatorSignIn)
        {
            IndicatorSignIn.SetActive(true);
            SignAnimation.SetActive(true);
            // The sign-in label stays hidden in both branches; only the indicator and its
            // animation follow the sign-in flag.
            SignAniLabel.SetActive(false);
        }
        else
        {
            IndicatorSignIn.SetActive(false);
            SignAnimation.SetActive(false);
            SignAniLabel.SetActive(false);
        }
    }

    private void UpdateServerPartyIndicator()
    {
        IndicatorServerParty.SetActive(false);
        DataSysTaskList tasklist = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_TASK) as DataSysTaskList;
        DataSysUser viewuser = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        bool show = false;
        if (viewuser.ViewUser.userServerAttr != null)
        {
            // The server's open day is stored zero-based; adding one lets keys be compared as day
            // numbers. With openDay 2 the day is 3, and a key of 3 or lower turns the marker on.
            int openDay = viewuser.ViewUser.userServerAttr.openDay + 1;
            if (tasklist != null && tasklist.IndicatorForDayTypeDic != null)
            {
                foreach (KeyValuePair<int, List<int>> kvPair in tasklist.IndicatorForDayTypeDic)
                {
                    // One key at or below the current day is enough; the lists stored under the
                    // keys are never looked at.
                    if (kvPair.Key <= openDay)
                    {
                        show = true;
                        break;
                    }
                }
            }
        }
        IndicatorServerParty.SetActive(show);
    }
    /// <summary>
    /// 红包
    /// </summary>
    private void OnRedPacket()
    {
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.RedPacketlistFrame);
    }
    /// <summary>
    /// 更新红包btn显示
    /// </summary>
    private void UpdateRedPacketBtn()
    {
        // This local shadows the UserData field, so the shared cache stays as it was.
        DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        // A null list and an empty list both hide the button.
        if (UserData.ViewUser.redEnvelopeForPlayer != null && UserData.ViewUser.redEnvelopeForPlayer.Count > 0)
        {
            RedPacketBtn.SetActive(true);
        }
        else
        {
            RedPacketBtn.SetActive(false);
        }
    }
    /// <summary>
    /// 跨服PVP
    /// </summary>
    [System.Diagnostics.Conditional("LE_1_3")]
    private void UpdateCrossPvpBtn()
    {
        // The Conditional attribute removes every call to this method unless the LE_1_3 symbol is
        // defined; the body itself still compiles.
        DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        if (UserData.ViewUser.forwardBattle != null)
        {
            CrossPvpBtn.SetActive(true);
            // A positive qualifying countdown picks the ranking sprite and text, while zero or
            // below switches to the championship ones.
            if (UserData.ViewUser.forwardBattle.qualifyingEndCountDown > 0)
            {
                CrossPvp.spriteName = "RankBattle";
                CrossPvpText.text = MultilanguageMgr.GetMutiText("text_2503");
            }
            else
            {
                CrossPvp.spriteName = "ChampionShip";
                CrossPvpText.text = MultilanguageMgr.GetMutiText("text_2504");
            }
        }
        else
        {
            CrossPvpBtn.SetActive(false);
        }
    }
    private void UpdateActiveBtn()
    {
        IndicatorFirstBuy.SetActive(false);
        DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        // Activity 1009 drives the first-buy button: it stays visible until the activity reports
        // isFinish, and a null activity also counts as unfinished.
        PBViewUserActivity activity = userdata.GetActivity(1009);
        if (activity != null && activity.isFinish)
        {
            FirstBuyActBtn.SetActive(false);
        }
        else
        {
            FirstBuyActBtn.SetActive(true);
            // The first-buy marker appears only while the button is visible and the player has
            // charged at least once.
            if (userdata.ViewUser.vip.chargeCount > 0)
            {
                IndicatorFirstBuy.SetActive(true);
            }
        }
        // Activities 1002 and 1003 follow the same rule for the login and level buttons: hidden
        // only once finished.
        activity = userdata.GetActivity(1002);
        if (activity != null && activity.isFinish)
        {
            LoginActBtn.SetActive(false);
        }
        else
        {
            LoginActBtn.SetActive(true);
        }
        activity = userdata.GetActivity(1003);
        if (activity != null && activity.isFinish)
        {
            LevelActBtn.SetActive(false);
        }
        else
        {
            LevelActBtn.SetActive(true);
        }
        PBViewUserOpenServerAttr OpenServerAttr = userdata.ViewUser.userServerAttr;
        if (OpenServerAttr != null)
        {
            long CreateTime = OpenServerAttr.newerTaskGotRewardLeftTime + (long)(SysUtil.currentTimeMillis() / 1000f);
            long CurrentTime = SysUtil.currentTimeMillis();
            if (CreateTime * 1000 < CurrentTime)
            {
                ServerPartyBtn.SetActive(false);
            }
            else
            {
                ServerPartyBtn.SetActive(true);
            }
        }
        else
        {
            // Without open-server data the server-party button is always hidden.
            ServerPartyBtn.SetActive(false);
        }

        // The activity and sign-in buttons follow the global config flags, whatever the player's
        // state; the sign-in button is reached through BaseType.
        ActivityBtn.SetActive(App.Game.ConfigureMgr.Cfg.globalConf.showActivity);

        BaseType.SignInBtn.SetActive(App.Game.ConfigureMgr.Cfg.globalConf.showSignin);
    }
    /// <summary>
    /// 刷新引导任务
    /// </summary>
    [System.Diagnostics.Conditional("LE_1_3")]
    private void RefreshGuideTaskStatus()
    {
        DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        // A null guideTask hides the guide-task button; otherwise the button shows the first
        // reward in that task's config.
        if (UserData.ViewUser.guideTask != null)
        {
            GoGuideTask.SetActive(true);
            config.PBGuideTaskConf guideTaskConf = App.Game.ConfigureMgr.GetGuideTaskConf(UserData.ViewUser.guideTask.taskGid);
            // The reward icon is set one frame later through ExecuteNextFrame; guideTaskConf is
            // captured by the lambda and must still hold at least one reward then.
            TimingExtension.ExecuteNextFrame(this, () =>
                GoGuideTask.GetComponent<NewbieGift>().GoLotteryItem.GetComponent<LotteryItem>().RefreshItemByGid(guideTaskConf.rewards[0].type, 0, 0)
            );
            // A completed guide task turns on the GUI particle effect, while an unfinished one
            // deactivates the effect object.
            if(UserData.ViewUser.guideTask.isComplete)
            {
                GoGuideTask.GetComponent<NewbieGift>().GoEffect.EnableParticleEffect("GUI");
            }
            else
            {
                GoGuideTask.GetComponent<NewbieGift>().GoEffect.gameObject.SetActive(false);
            }
        }
        else
        {
            GoGuideTask.SetActive(false);
        }
    }
    /// <summary>
    /// 刷新新手礼包按钮
    /// </summary>
    private void RefreshNewbieGiftBtn()
    {
        DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        // Activity 1040 drives the newbie gift. Its rules are walked in order to find the first
        // one the player has not claimed, or the first whose level is not yet reached.
        userconfigs.PBActivityConf actConf = userdata.GetActivityConf(1040);
        PBViewUserActivity actInfo = userdata.GetActivity(1040);
        int index = 0;
        int finishCount = 0;
        bool isActive = true;
        if (actConf != null)
        {
            for (int i = 0; i < actConf.rules.Count; i++)
            {
                PBActivityRuleConf rule = actConf.rules[i];
                // value1 must be a plain integer level threshold, since int.Parse throws on
                // anything else. It is compared with the displayed level, level + 1.
                int level = int.Parse(rule.value1);
                if (actInfo == null && userdata.ViewUser.level + 1 >= level)
                {
                    index = i;
                    break;
                }
                else if (actInfo != null && userdata.ViewUser.level + 1 >= level)
                {
                    // A record with no entries means nothing has been claimed yet, so the first
                    // reachable rule is chosen.
                    if (actInfo.data.entry.Count == 0)
                    {
                        index = i;
                        break;
                    }
                    else if (actInfo.data.entry.Count > 0 && !actInfo.data.entry[0].valueIntArray.Contains(level - 1))
                    {
                        index = i;
                        break;
                    }
                }
                else
                {
                    // The first rule above the player's level is shown but marked inactive, so its
                    // effect is switched off.
                    index = i;
                    isActive = false;
                    break;
                }
                // Counts only the rules passed over as already claimed; if every rule is claimed,
                // finishCount equals the rule count and the button is hidden.
                finishCount++;
            }
            // The chosen rule also needs a package with at least one reward, because its first
            // reward supplies the icon.
            if (finishCount < actConf.rules.Count && actConf.rules[index].packageMessage != null && actConf.rules[index].packageMessage.rewards.Count > 0)
            {
                GoNewbieGift.SetActive(true);
                // index and isActive are fixed by the time this lambda runs one frame later, since
                // the loop has already finished.
                TimingExtension.ExecuteNextFrame(this, () =>
                    {
                        GoNewbieGift.GetComponent<NewbieGift>().GoLotteryItem.GetComponent<LotteryItem>().RefreshItemByGid(actConf.rules[index].packageMessage.rewards[0].type, 0, 0);
                        if (isActive)
                        {
                            GoNewbieGift.GetComponent<NewbieGift>().GoEffect.EnableParticleEffect("GUI");
                        }
                        else
                        {
                            GoNewbieGift.GetComponent<NewbieGift>().GoEffect.SetActive(false);
                        }
                        // The title shows the chosen rule's description from
                        // GameLogicUtil.GetRewardRuleDesc.
                        GoNewbieGift.GetComponent<NewbieGift>().LabTitle.text = GameLogicUtil.GetRewardRuleDesc(actConf.rules[index]);
                    }
                );
            }
            else
            {
                GoNewbieGift.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 刷新购买流量包活动
    /// </summary>
    [System.Diagnostics.Conditional("LE_1_3")]
    private void RefreshActivityMobileFee()
    {
        DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        // Activity 1042 shows its button only while its end time is still ahead and the player has
        // passed the level taken from its rules.
        userconfigs.PBActivityConf actConf = userdata.GetActivityConf(1042);
        if (actConf != null)
        {
            // actConf.endTime is divided by 1000 before conversion, then compared with
            // DateTime.UtcNow.
            DateTime endTime = SysUtil.ServerLongToDateTime(actConf.endTime / 1000);
            DateTime nowTime = DateTime.UtcNow;
            TimeSpan leftTime = endTime - nowTime;
            int maxLv = 0;
            foreach (userconfigs.PBActivityRuleConf rule in actConf.rules)
            {
                // The first rule whose value1 is 1 supplies the level limit from value3.
                // Convert.ToInt32 throws on text that is not a number. With no such rule maxLv
                // stays 0 and any level passes.
                if(!string.IsNullOrEmpty(rule.value1) && System.Convert.ToInt32(rule.value1) == 1)
                {
                    maxLv = System.Convert.ToInt32(rule.value3);
                    break;
                }
            }
            Debug.Log("---> leftTime:"+leftTime.TotalSeconds);
            Debug.Log("---> level   :"+maxLv);

            // Uses the displayed level: with value3 = 10, the button appears from displayed level
            // 11 while time remains.
            if (userdata.ViewUser.level + 1 > maxLv && leftTime.TotalSeconds > 0)
            {
                GoActivityMobileFee.SetActive(true);
            }
            else
            {
                GoActivityMobileFee.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Refreshs the time zone info.
    /// </summary>
    private void RefreshTimeZoneInfo()
    {

    }
    /// <summary>
    /// Redraws every header value, then calls each indicator and button refresh, so it is the one
    /// entry point that brings the whole frame up to date.
    /// </summary>
    private void UpdateMainUIValue()
    {
        UserData = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER) as DataSysUser;
        if (UserData == null || UserData.ViewUser == null)
        {
            return;
        }

        UILabel ui = Gold.GetComponent<UILabel>();
        ui.text = UserData.ViewUser.gold.ToString();
        ui = Population.GetComponent<UILabel>();
        // Shows population as used/max, with the maximum taken from GetMaxPopulation.
        ui.text = UserData.ViewUser.usedPopulation.ToString() + "/" + UserData.GetMaxPopulation().ToString();
        ui = Mojo.GetComponent<UILabel>();
        ui.text = UserData.ViewUser.mojo.ToString();
        ui = UserLevel.GetComponent<UILabel>();
        // Level and VIP level are stored zero-based and displayed one higher.
        ui.text = (UserData.ViewUser.level + 1).ToString();
        ui = Name.GetComponent<UILabel>();
        ui.text = UserData.ViewUser.userInfo.name.ToString();
        // The combat power is recalculated on each refresh and formatted with no decimal places.
        LabCombatPower.text = GameLogicUtil.ReCalculatePower().ToString("F0");
        UISprite xpbar = Exp.GetComponent<UISprite>();
        // The stored icon id is cast to GlobalType: hero icons are chosen by the player's sex, and
        // any other id is looked up in the avatar config.
        if (((GlobalType)UserData.ViewUser.userInfo.icon).IsHero())
        {
            HeadIcon.spriteName = UIUtils.GetUserHeroIconName(UserData.ViewUser.userInfo.sex);
        }
        else
        {
            HeadIcon.spriteName = App.Game.ConfigureMgr.GetAvatarIconName(UserData.ViewUser.userInfo.icon);
        }
        float maxXp;
        if (UserData.ViewUser.level == 0)
        {
            // Each level's xp entry is cumulative, so the bar's range is the gap to the previous
            // level. For example, 500 at this level and 300 at the one before give a range of 200.
            maxXp = App.Game.ConfigureMgr.GetUserLevelConf(UserData.ViewUser.level).xp;
        }
        else
        {
            maxXp = App.Game.ConfigureMgr.GetUserLevelConf(UserData.ViewUser.level).xp - App.Game.ConfigureMgr.GetUserLevelConf(UserData.ViewUser.level - 1).xp;
        }
        float curXp = UserData.ViewUser.xp;
        // With 150 of 200 the bar's x scale becomes 0.75; anything above the range is clamped to a
        // full bar, although the label still shows the raw numbers.
        float s = curXp / maxXp;
        if (s > 1.0f)
        {
            s = 1.0f;
        }
        xpbar.gameObject.transform.localScale = new Vector3(s, 1.0f, 1.0f);
        Xp.text = curXp.ToString() + "/" + maxXp.ToString();

        // The maximum power and stamina come from the current level's config, while the current
        // values come from the user record.
        int maxPower = App.Game.ConfigureMgr.GetUserLevelConf(UserData.ViewUser.level).energy;
        int curPower = UserData.ViewUser.power;
        Power.text = curPower.ToString() + "/" + maxPower.ToString();

        int maxStamina = App.Game.ConfigureMgr.GetUserLevelConf(UserData.ViewUser.level).stamina;
        int curStamina = UserData.ViewUser.stamina;
        Stamina.text = curStamina.ToString() + "/" + maxStamina.ToString();

        Vip.text = (UserData.ViewUser.vip.vipLevel + 1).ToString();

        // Order matters only for shared state: these refreshes each re-read the data systems, and
        // several rewrite the UserData field.
        UpdateActiveBtn();
        UpdateActIndicator();
        RefreshTaskIndicator();
        RefreshDailyTaskIndicator();
        UpdateHeroToBattleIndicator();
        UpdateFriendIndicator();
        RefreshBagItem();
        ShowAdventureIndicatorIfNeed();
        UpdateChatIndicator();
        UpdateCycleActivityIndicator();
        UpdateServerPartyIndicator();
        UpdateShopIndictor();
        UpdateGoogleBtn();
        UpdateRedPacketBtn();
    }

    //更新新手任务引导
    private void RefreshTaskIndicator()
    {
        // The task icon starts hidden and is shown only at or above taskOpenLevel, which is
        // compared with the zero-based level, and only while some general task is complete.
        TaskIcon.SetActive(false);
        DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;

        int openLevel = App.Game.ConfigureMgr.Cfg.globalConf.taskOpenLevel;
        if (dataSysUser.ViewUser.level < openLevel)
        {
            return;
        }
        else
        {
            DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_TASK) as DataSysTaskList;
            foreach (TaskInfo taskInfo in taskList.TaskDic.Values)
            {
                if (taskInfo.TaskType == (int)GlobalType.TASK_TYPE_GENERAL)
                {
                    if (taskInfo.Task.status == (int)GlobalType.TASK_STATUS_COMPLETE)
                    {
                        TaskIcon.SetActive(true);
                    }
                }
            }
        }
    }

    //每日任务
    private void RefreshDailyTaskIndicator()
    {
        // Both daily markers start hidden, so the activeSelf test on DailyTaskNew in the first
        // loop always passes.
        DailyTaskIcon.SetActive(false);
        DailyTaskNew.SetActive(false);
        DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_TASK) as DataSysTaskList;
        foreach (TaskInfo taskInfo in taskList.DailyTaskDic.Values)
        {
            // Any completed daily task shows the main daily icon.
            if (taskInfo.TaskType == (int)GlobalType.TASK_TYPE_DAILY && taskInfo.DailyTask.status == (int)GlobalType.TASK_STATUS_COMPLETE && DailyTaskNew.activeSelf == false)
            {
                DailyTaskIcon.SetActive(true);
                break;
            }
        }
        foreach (TaskInfo taskInfo in taskList.DailyTaskDic.Values)
        {
            // Rewarded tasks and non-daily entries never count as new.
            if (taskInfo.TaskType != (int)GlobalType.TASK_TYPE_DAILY || taskInfo.DailyTask.status == (int)GlobalType.TASK_STATUS_REWARDED)
            {
                continue;
            }
            if (taskInfo.DailyTask.isNew)
            {
                // The "new" marker appears only when no completed task is waiting, so at most one
                // of the two daily markers is visible.
                if (DailyTaskIcon.activeSelf == false)
                    DailyTaskNew.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 刷新背包
    /// </summary>
    private void RefreshBagItem()
    {
        // Follows the static flag MainUIFrame.haveNewItemInBag; this method never resets it.
        BagIcon.SetActive(MainUIFrame.haveNewItemInBag);
    }

    void OnEnable()
    {
        // Awake runs before OnEnable, so NewMailIndicator has already been copied from BaseType
        // when it is refreshed here.
        MailController.Instance.Changed += new MailController.ChangeEventHandler(OnMailChange);
        RefreshNewMailIndicator();
    }

    void OnDisable()
    {
        // Removing a new delegate works because delegates compare equal by target and method, so
        // the handler added in OnEnable is the one taken off.
        MailController.Instance.Changed -= new MailController.ChangeEventHandler(OnMailChange);
    }

    private void OnMailChange(object sender, System.EventArgs args)
    {
        RefreshNewMailIndicator();
    }

    private void RefreshNewMailIndicator()
    {
        NewMailIndicator.SetActive(MailController.Instance.ShouldShowIndicator());
    }

    float GetCurrentButtonX()
    {
        // Adds the local positions of the pressed button, its parent and its grandparent, which
        // places the button within its great-grandparent, ignoring any scale and rotation on the
        // way. This is valid only inside an NGUI button callback, where UIButton.current is set.
        return UIButton.current.transform.parent.parent.localPosition.x + 
            UIButton.current.transform.parent.localPosition.x + 
            UIButton.current.transform.localPosition.x;
    }

    float GetCurrentButtonY()
    {
        // Puts the tip 60 pixels below the button, converted to UI units through NGUI's pixel-size
        // adjustment for this root.
        return UIButton.current.transform.parent.parent.localPosition.y +
            UIButton.current.transform.parent.localPosition.y +
            UIButton.current.transform.localPosition.y - 
            60 / UIRoot.GetPixelSizeAdjustment(this.gameObject);
    }
    //体力icon
    public void OnStaminaIcon()
    {
        DataSysUser userdata = (DataSysUser)App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER);
        int staminatime = userdata.ViewUser.leftStaminaRecoverTime;
        int recovertime = App.Game.ConfigureMgr.Cfg.globalConf.staminaRecoverTime;

        int maxStamina = App.Game.ConfigureMgr.GetUserLevelConf(userdata.ViewUser.level).stamina;
        int curStamina = userdata.ViewUser.stamina;
        // One recovery is already counting down in leftStaminaRecoverTime, so the remaining steps
        // are max - cur - 1, clamped at 0. For example, max 20, current 17, 100 s left and a
        // recovery time of 300 s give 100 + 2 × 300 = 700 s until full.
        int s = maxStamina - curStamina - 1;
        if (s < 0)
        {
            s = 0;
        }
        string fullRecoverText = SysUtil.SecToStr((userdata.ViewUser.leftStaminaRecoverTime+(s*recovertime)));
        string nextRecoverText = SysUtil.SecToStr(staminatime);
        if (curStamina >= maxStamina)
        {
            // When stamina is already full, the full-recovery text becomes "0" plus a localized
            // suffix.
            fullRecoverText = "0" + MultilanguageMgr.GetMutiText("text_267");
        }

        TipFrame staminaframe = (TipFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.TipFrame);
        string automessage = MultilanguageMgr.GetMutiText("text_1219");
        // Fills the localized template's placeholders: {0} is the current value, {1} the maximum,
        // {2} the time to the next point and {3} the time until full.
        automessage = automessage.Replace("{0}", curStamina.ToString());
        automessage = automessage.Replace("{1}", maxStamina.ToString());
        automessage = automessage.Replace("{2}", nextRecoverText);
        automessage = automessage.Replace("{3}", fullRecoverText);
        staminaframe.Text = automessage;

        // Positions the shared TipFrame before activating it, so each icon reuses the same tip
        // window.
        staminaframe.Position = new Vector2(GetCurrentButtonX(), GetCurrentButtonY());
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.TipFrame);
    }
    //体力生命icon
    public void OnPowerIcon()
    {
        DataSysUser userdata = (DataSysUser)App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER);
        int powertime = userdata.ViewUser.leftPowerRecoverTime;
        int recovertime = App.Game.ConfigureMgr.Cfg.globalConf.powerRecoverTime;

        int maxPower = App.Game.ConfigureMgr.GetUserLevelConf(userdata.ViewUser.level).energy;
        int curPower = userdata.ViewUser.power;
        // Follows the same rule as stamina: the pending recovery plus (max - cur - 1) full
        // intervals, never fewer than zero intervals.
        int s = maxPower - curPower - 1;
        if (s < 0)
        {
            s = 0;
        }
        string fullRecoverText = SysUtil.SecToStr((userdata.ViewUser.leftPowerRecoverTime + (s * recovertime)));
        if (curPower >= maxPower)
        {
            fullRecoverText = "0" + MultilanguageMgr.GetMutiText("text_267");
        }
        TipFrame powerframe = (TipFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.TipFrame);

        string automessage = MultilanguageMgr.GetMutiText("text_1220");
        automessage = automessage.Replace("{0}", curPower.ToString());
        automessage = automessage.Replace("{1}", maxPower.ToString());
        automessage = automessage.Replace("{2}", SysUtil.SecToStr(powertime));
        automessage = automessage.Replace("{3}", fullRecoverText);
        powerframe.Text = automessage;

        powerframe.Position = new Vector2(GetCurrentButtonX(), GetCurrentButtonY());
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.TipFrame);
    }
    //人口icon
    public void OnPopulationIcon()
    {
        DataSysUser userdata = (DataSysUser)App.Game.DataSysMgr.GetDataSys(GlobalType.DATATYPE_USER);
        int used = userdata.ViewUser.usedPopulation;
        int max = userdata.GetMaxPopulation();
        TipFrame popframe = (TipFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.TipFrame);

        string automessage = MultilanguageMgr.GetMutiText("text_1221");
        automessage = automessage.Replace("{0}", used.ToString());
        automessage = automessage.Replace("{1}", max.ToString());
        popframe.Text = automessage;

        popframe.Position = new Vector2(GetCurrentButtonX(), GetCurrentButtonY());
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.TipFrame);
    }
    public void OnCoinIcon()
    {

    }
    /// <summary>
    /// 公告
    /// </summary>
    void CheckServerBoardcast()
    {
        // No broadcast is shown during the guide or while any modal frame is on top; the next
        // repeating call tries again.
        if (Guide.GuideManager.Instance().InGuide)
        {
            return;
        }
        GUIFrame frame = App.Game.GUIFrameMgr.GetTopMostModelFrame();
        if (frame == null)
        {
            // A null or empty notification leaves the notice bar exactly as it is.
            string boardcast = App.Game.DataSysMgr.DataSysUser.GetServerNotify();
            if (boardcast != null && boardcast.Length > 0)
            {
                NoticeGo.SetActive(true);
                NoticeInfo.text = boardcast;
                // The text starts at x = 606 and ends at -350 minus its own width, so the whole
                // string scrolls out of view before the bar is hidden.
                NoticeInfoTp.from = new Vector3(606f, 0, 0);
                NoticeInfoTp.to = new Vector3(-350f - NoticeInfo.width, 0, 0);
                NoticeInfoTp.ResetToBeginning();
                NoticeInfoTp.PlayForward();
                // When the tween finishes, NoticeInfoTpCB hides the notice object.
                NoticeInfoTp.AddOnFinished(() => 
                    {
                        NoticeInfoTpCB();
                    }
                );
            }
        }
    }

    public void NoticeInfoTpCB()
    {
        NoticeGo.SetActive(false);
    }

    public GameObject GoogleRankBtn;
    public GameObject RedPacketBtn;
    public GameObject CrossPvpBtn;
    public UISprite CrossPvp;
    public UILabel CrossPvpText;
    public UILabel LabTimeZone;
    public void UpdateGoogleBtn()
    {
        // Hidden first; it appears only when Google Plus is enabled and the player is logged in.
        GoogleRankBtn.SetActive(false);


        if (GooglePlatform.GooglePlusEnabled)
        {
            if (GooglePlatform.HasLogin)
            {
                GoogleRankBtn.SetActive(true);
            }
            else
            {
                GoogleRankBtn.SetActive(false);
            }
        }
    }

    public void OnGoogleRank()
    {
        // The leaderboard opens only when Google Plus is enabled; otherwise the press does
        // nothing.
        if (GooglePlatform.GooglePlusEnabled)
        {    
            GooglePlatform.ShowGoogleLeaderBoard();
        }
    }
    void Awake()
    {

        // Without the sibling component the values assigned in the inspector stay in place; with
        // it, this component also copies that component's enabled state.
        BaseType = GetComponent<XDataMainUIFrameWapper>();
        if (BaseType != null)
        {
            this.enabled = BaseType.enabled;
            Gold = BaseType.Gold;
            Population = BaseType.Population;
            Mojo = BaseType.Mojo;
            UserLevel = BaseType.UserLevel;
            Name = BaseType.Name;
            Exp = BaseType.Exp;
            LabCombatPower = BaseType.LabCombatPower;
            HeadIcon = BaseType.HeadIcon;
            NewMailIndicator = BaseType.NewMailIndicator;
            AdventureIndicatorObj = BaseType.AdventureIndicatorObj;
            Power = BaseType.Power;
            Stamina = BaseType.Stamina;
            Vip = BaseType.Vip;
            Xp = BaseType.Xp;
            ResBar = BaseType.ResBar;
            TaskIcon = BaseType.TaskIcon;
            DailyTaskIcon = BaseType.DailyTaskIcon;
            DailyTaskNew = BaseType.DailyTaskNew;
            BagIcon = BaseType.BagIcon;
            GiftBtn = BaseType.GiftBtn;
            GiftMenu = BaseType.GiftMenu;
            GoNewbieGift = BaseType.GoNewbieGift;
            GoGuideTask = BaseType.GoGuideTask;
            GoActivityMobileFee = BaseType.GoActivityMobileFee;
            FirstBuyActBtn = BaseType.FirstBuyActBtn;
            LevelActBtn = BaseType.LevelActBtn;
            LoginActBtn = BaseType.LoginActBtn;
            ActivityBtn = BaseType.ActivityBtn;
            Flower = BaseType.Flower;
            Top = BaseType.Top;
            Box = BaseType.Box;
            IndicatorActMenu = BaseType.IndicatorActMenu;
            IndicatorSignIn = BaseType.IndicatorSignIn;
            IndicatorFirstBuy = BaseType.IndicatorFirstBuy;
            IndicatorFriend = BaseType.IndicatorFriend;
            IndicatorBuilding = BaseType.IndicatorBuilding;
            IndicatorHeroToBattle = BaseType.IndicatorHeroToBattle;
            IndicatorActivity = BaseType.IndicatorActivity;
            ActivityIndicatorNum = BaseType.ActivityIndicatorNum;
            IndicatorChat = BaseType.IndicatorChat;
            IndicatorCycleAct = BaseType.IndicatorCycleAct;
            ChatNum = BaseType.ChatNum;
            ServerPartyBtn = BaseType.ServerPartyBtn;
            IndicatorServerParty = BaseType.IndicatorServerParty;
            IndicatorShop = BaseType.IndicatorShop;
            NoticeGo = BaseType.NoticeGo;
            NoticeInfo = BaseType.NoticeInfo;
            NoticeInfoTp = BaseType.NoticeInfoTp;
            SignAnimation = BaseType.SignAnimation;
            SignAniLabel = BaseType.SignAniLabel;
            GoogleRankBtn = BaseType.GoogleRankBtn;
            RedPacketBtn  = BaseType.RedPacketBtn;
            CrossPvpBtn   = BaseType.CrossPvpBtn;
            CrossPvp      = BaseType.CrossPvp;
            CrossPvpText  = BaseType.CrossPvpText;
            LabTimeZone   = BaseType.LabTimeZone;
        }
    }
}
