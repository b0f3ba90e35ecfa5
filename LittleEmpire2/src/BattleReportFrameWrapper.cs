/*
 * Fills a battle report panel from one mail ReportItem and handles that panel's remove, favorite,
 * view, playback and revenge buttons. Awake can take every widget reference from a sibling
 * XDataBattleReportFrameWrapper. Start subscribes to the revenge data system so the revenge button
 * redraws when that data changes, and OnDestroy unsubscribes. SetReportItem stores the item and
 * draws the panel; every button handler reads that stored item, so it must be set first. Defence
 * and grab-lost reports swap their left and right army data relative to the viewing user, and
 * RefreshUI, OnViewBattleBtn and OnPlaybackBtn each repeat that same mail-type test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.UnityEx;
using view;
using config;

public class BattleReportFrameWrapper : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Hero slots. RefreshHeroList fills the first slots in order and hides the rest.
    /// </summary>
    public LotteryItem[] HeroesOnLeft;
    public LotteryItem[] HeroesOnRight;

    public UILabel NameLeft;
    public UILabel NameRight;
    public UILabel LevelLeft;
    public UILabel LevelRight;
    public UILabel PowerRankLeft;
    public UILabel PowerRankRight;
    public UILabel GoldLabel;
    public UILabel XPLabel;
    public UILabel MessageLabel;

    public UISprite ResultIconLeft;
    public UISprite ResultIconRight;
    public UISprite AvatarIconLeft;
    public UISprite AvatarIconRight;

    /// <summary>
    /// RefreshUI always hides this object.
    /// </summary>
    public UnityEngine.GameObject ScorePairObj;

    /// <summary>
    /// Anchors that the two result icons are reparented onto, depending on who won.
    /// </summary>
    public UnityEngine.Transform ResultLeftTrans;
    public UnityEngine.Transform ResultRightTrans;

    public UISprite FavoriteIcon;
    public UISprite RevengeIcon;

    /// <summary>
    /// The report being shown. It is null until SetReportItem, and RefreshUI, the revenge refresh
    /// and all button handlers dereference it.
    /// </summary>
    LittleEmpire2.GameLogic.Storage.Data.Mail.v0.ReportItem item;
    private DataSysRevenge revengeDataForNotification;

    void Start()
    {
        // The handler must be removed in OnDestroy, or the data system would keep calling into a
        // destroyed component.
        revengeDataForNotification = (DataSysRevenge)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_REVENGE);
        revengeDataForNotification.Change += OnDataChange;
    }
    void OnDestroy()
    {
        //将本类在观察链中注销
        if (revengeDataForNotification != null)
        {
            revengeDataForNotification.Change -= OnDataChange;
        }
    }
    //新增了被复仇的LogData时，刷新button状态
    private void OnDataChange(DataSysRevenge revengeData)
    {
        RefreshRevegeBtn();
    }

    public void SetReportItem(LittleEmpire2.GameLogic.Storage.Data.Mail.v0.ReportItem item)
    {
        this.item = item;
        RefreshUI();
    }
    /// <summary>
    /// An icon ID is either a hero type, for which GlobalType.IsHero is true, or a plain avatar ID.
    /// Heroes take the icon field of their warrior config, and all other IDs go through the avatar
    /// icon lookup.
    /// </summary>
    string GetAvatarSpriteName(int avatarID)
    {
        string avatarSpriteName;
        if (((GlobalType)avatarID).IsHero())
        {
            PBWarriorItemConf hero = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(avatarID);
            avatarSpriteName = hero.icon;
        }
        else
        {
            avatarSpriteName = LittleEmpire2.App.Game.ConfigureMgr.GetAvatarIconName(avatarID);
        }
        return avatarSpriteName;
    }
    void RefreshUI()
    {
        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // For a DefenceReport, LeftArmyData fills the right slots using the viewing user's sex,
        // RightArmyData fills the left slots using item.UserSex, and the left rank shows
        // OppoPowerRank. Names, avatars and levels below are not swapped: the left side always
        // shows the Self fields.
        if (item.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.DefenceReport || item.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.GrabLostReport)
        {
            //偷别人和被别人偷，对应ViewUser时，左右表现反过来
            RefreshHeroList(item.LeftArmyData, HeroesOnRight, dataSysUser.ViewUser.userInfo.sex);
            RefreshHeroList(item.RightArmyData, HeroesOnLeft, item.UserSex);
            PowerRankLeft.text = ((int)item.OppoPowerRank).ToString();
            PowerRankRight.text = ((int)item.SelfPowerRank).ToString();
        }
        else
        {
            RefreshHeroList(item.LeftArmyData, HeroesOnLeft, dataSysUser.ViewUser.userInfo.sex);
            RefreshHeroList(item.RightArmyData, HeroesOnRight, item.UserSex);
            PowerRankLeft.text = ((int)item.SelfPowerRank).ToString();
            PowerRankRight.text = ((int)item.OppoPowerRank).ToString();
        }

        ScorePairObj.SetActive(false);
        NameLeft.text = item.SelfUserName;
        NameRight.text = item.OppoUserName;
        AvatarIconLeft.spriteName = GetAvatarSpriteName(item.SelfIconID);
        AvatarIconRight.spriteName = GetAvatarSpriteName(item.OppoIconID);

        // The level shown is the stored value plus one, so a SelfUserLevel of 9 displays as the
        // localized prefix followed by 10.
        LevelLeft.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1577") + (item.SelfUserLevel + 1);
        LevelRight.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1577") + (item.OppoUserLevel + 1);
        //result标记
        XPLabel.text = TryGetRewardCount(GlobalType.PlayerXP).ToString();
        GoldLabel.text = TryGetRewardCount(GlobalType.Gold).ToString();
        MessageLabel.text = item.Title;
        // On a win, each icon sits on its own side's anchor. On a loss, the two sprites trade
        // anchors, so each appears on the opposite side. ResetLocalTRS follows each reparent so
        // the icon's local transform is reset under its new parent.
        if (item.IsWin)
        {
            ResultIconLeft.transform.parent = ResultLeftTrans;
            ResultIconLeft.transform.ResetLocalTRS();
            ResultIconRight.transform.parent = ResultRightTrans;
            ResultIconRight.transform.ResetLocalTRS();
        }
        else
        {
            ResultIconLeft.transform.parent = ResultRightTrans;
            ResultIconLeft.transform.ResetLocalTRS();
            ResultIconRight.transform.parent = ResultLeftTrans;
            ResultIconRight.transform.ResetLocalTRS();
        }

        //战报收藏按钮与状态
        FavoriteIcon.alpha = item.IsFavorite ? 0.5f : 1f;
        FavoriteIcon.GetComponent<UIButton>().isEnabled = !item.IsFavorite;
        FavoriteIcon.GetComponent<UIButton>().pressed = FavoriteIcon.GetComponent<UIButton>().hover = new UnityEngine.Color(1f, 1f, 1f, item.IsFavorite ? 0.5f : 1f);

        // Called last so the revenge state reflects the current revenge data as well as the item.
        RefreshRevegeBtn();
    }
    //刷新复仇按钮状态
    private void RefreshRevegeBtn()
    {
        // The revenge data system alone decides revengability for this item. The visual rule is
        // the reverse of the favorite button: enabled means full alpha, disabled means 0.5.
        DataSysRevenge data = (DataSysRevenge)(App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_REVENGE));
        bool enableRevenge = data.IsReportRevengable(item);
        RevengeIcon.alpha = enableRevenge ? 1f : 0.5f;
        RevengeIcon.GetComponent<UIButton>().isEnabled = enableRevenge;
        RevengeIcon.GetComponent<UIButton>().pressed = RevengeIcon.GetComponent<UIButton>().hover = new UnityEngine.Color(1f, 1f, 1f, enableRevenge ? 1f : 0.5f);
    }
    int TryGetRewardCount(GlobalType type)
    {
        // List.Find returns the first reward whose type equals the requested GlobalType, and its
        // count is displayed as-is.
        int count = 0;
        var reward = item.Rewards.Find(e => e.type == (int)type);
        count = reward.count;
        return count;
    }
    /// <summary>
    /// 从数据队列中重新构造出数据显示到横向list上
    /// </summary>
    void RefreshHeroList(List<int> data, LotteryItem[] lotteries, int sex = 0)
    {
        // The army data is decoded with the item's versionId. Only entries whose IsHero is true
        // are kept, and three parallel lists hold type, upgrade level and star at the same index.
        List<int> heroes = new List<int>();
        List<int> heroLevels = new List<int>();
        List<int> heroStars = new List<int>();
        var armydata = new VALRORIO.Data.ArmyInfo();
        armydata.Initiate(VALRORIO.Data.PlaybackElem.ToIntsInts(data.ToArray()), item.versionId);
        for (int i = 0; i < armydata.GetHeroCount(); i++)
        {
            var heroinfo = armydata.GetHero(i);
            if (!heroinfo.IsHero)
            {
                continue;
            }
            heroes.Add(heroinfo.Type);
            heroLevels.Add(heroinfo.config.upgrade);
            heroStars.Add(heroinfo.star);
        }
        // Only min(hero count, slot count) slots are filled. For example, with 5 heroes and 4
        // slots, slots 0 to 3 are shown and the fifth hero is dropped; with 2 heroes and 4 slots,
        // slots 0 and 1 are filled and the next loop hides slots 2 and 3.
        for (int i = 0; i < UnityEngine.Mathf.Min(heroes.Count, lotteries.Length); i++)
        {
            lotteries[i].gameObject.SetActive(true);
            PBViewReward reward = new PBViewReward();
            reward.type = heroes[i];
            lotteries[i].RefreshRewardItem(reward, heroLevels[i], heroStars[i]);

            // Entries whose type equals this value get their icon replaced by the user hero icon
            // for the given sex, which is why callers pass a sex argument.
            if(heroes[i] == 20000000)
            {
                lotteries[i].Icon.spriteName = UIUtils.GetUserHeroIconName(sex);
            }
        }
        // This loop starts at the hero count, so it does nothing when there are at least as many
        // heroes as slots.
        for (int i = heroes.Count; i < lotteries.Length; i++)
        {
            lotteries[i].gameObject.SetActive(false);
        }
    }
    public void OnRemoveBtn()
    {
        // Shows a confirmation dialog. Declining does nothing, and the panel stays open.
        UICommon.ShowCommonDlg(LittleEmpire2.MultilanguageMgr.GetMutiText("text_621"), true, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
            LittleEmpire2.MultilanguageMgr.GetMutiText("text_13"),
            (confirm) =>
            {
                if (confirm)
                {
                    List<long> ids = new List<long>();
                    ids.Add(item.ID);
                    LittleEmpire2.GameLogic.UI.LogicFrame.BattleReportFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BattleReportFrame) as LittleEmpire2.GameLogic.UI.LogicFrame.BattleReportFrame;
                    // A report already removed from its source folder, or opened from the
                    // favorites list, is dropped by clearing its favorite flag rather than by
                    // deleting the mail.
                    if (item.IsRemovedFromSourceFolder || frame.IsFromFavoriteList)//删除收藏
                    {
                        LittleEmpire2.GameLogic.HttpMsgSender.HttpMailSender.SendSetFavoriteRequest(ids, false, (msg) =>
                        {
                            // Only a non-null response fires the mail change event and closes the
                            // frame; on a null response the panel stays as it was.
                            if (msg != null)
                            {
                                LittleEmpire2.GameLogic.Controller.MailController.Instance.TriggerChangeEvent();
                                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BattleReportFrame, false);
                            }
                        });
                    }
                    else
                    {
                        LittleEmpire2.GameLogic.HttpMsgSender.HttpMailSender.SendMailDeleteRequest(ids, (msg) =>
                        {
                            if (msg != null)
                            {
                                LittleEmpire2.GameLogic.Controller.MailController.Instance.TriggerChangeEvent();
                                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BattleReportFrame, false);
                            }
                        });
                    }
                }
            }, null, null, false);
    }
    public void OnFavoriteBtn()
    {
        // Does nothing when the report is already a favorite, which matches the disabled button
        // RefreshUI sets in that case.
        if (!item.IsFavorite)
        {
            LittleEmpire2.GameLogic.HttpMsgSender.HttpMailSender.SendSetFavoriteRequest(new List<long>() { item.ID }, true, (msg) =>
            {
                if (msg != null)
                {
                    LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_870"), 0f);
                    LittleEmpire2.GameLogic.Controller.MailController.Instance.TriggerChangeEvent();
                    // Redraws the whole panel from the stored item after the success toast and
                    // mail change event.
                    RefreshUI();
                }
            });
        }
    }
    public void OnViewBattleBtn()
    {
        List<PBViewHero> heros;
        List<PBViewEquip> equips;
        List<PBViewHeroArtifact> heroArtifacts;
        List<PBViewUserRune> heroRunes;
        // Chooses whichever army RefreshUI shows in the right-hand slots: LeftArmyData for defence
        // and grab-lost reports, RightArmyData otherwise. That army is converted into view heroes,
        // equips, artifacts and runes.
        var armyData = item.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.DefenceReport || item.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.GrabLostReport ? item.LeftArmyData : item.RightArmyData;
        DataSysBattleList.GetViewHeroListByArmyData(armyData, item.versionId, item.HeroNotInBattle, out heros, out equips, out heroArtifacts, out heroRunes);
    }
    public void OnPlaybackBtn()
    {
        var summary = new PBBattleSummaryMessage();
        //偷别人和被别人偷，对应本地三向反馈时，左右表现反过来
        if (item.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.DefenceReport || item.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.GrabLostReport)
        {
            summary.leftWin = !item.leftWin;
            Battle3DState.isRevertShow = true;
        }
        else
        {
            summary.leftWin = item.leftWin;
            Battle3DState.isRevertShow = false;
        }
        summary.leftWarriorDead.AddRange(item.leftWarriorDead.StringToIntList());
        summary.rightWarriorDead.AddRange(item.rightWarriorDead.StringToIntList());

        BattleResultFrame.Summary = summary;

        // The shared static lists are cleared first so entries from an earlier battle don't carry
        // over. Rewards are flattened into triples of type, count and level, battle rewards before
        // loot. For example, one battle reward and one loot reward give six ints.
        BattleResultFrame.rewards.Clear();
        foreach (var reward in item.BattleRewards)
        {
            BattleResultFrame.rewards.Add(reward.type);
            BattleResultFrame.rewards.Add(reward.count);
            BattleResultFrame.rewards.Add(reward.level);
        }
        foreach (var reward in item.LootRewards)
        {
            BattleResultFrame.rewards.Add(reward.type);
            BattleResultFrame.rewards.Add(reward.count);
            BattleResultFrame.rewards.Add(reward.level);
        }
        // Level-up and carried-hero data are not part of a report, so these lists are left empty
        // for playback.
        BattleResultFrame.heroLevelUps.Clear();
        BattleResultFrame.carriedHeros.Clear();

        // Playback uses the lowercase string fields of the item, parsed into int lists, rather
        // than the LeftArmyData and RightArmyData lists used for the hero slots.
        var playbackData = new VALRORIO.Data.PlaybackData();
        playbackData.configVersionId = item.configVersionId;
        playbackData.leftArmyData.AddRange(item.leftArmyData.StringToIntList());
        playbackData.manipulationsData.AddRange(item.manipulationsData.StringToIntList());
        playbackData.mode = item.mode;
        playbackData.randomSeed = item.randomSeed;
        playbackData.rightArmyData.AddRange(item.rightArmyData.StringToIntList());
        playbackData.versionId = item.versionId;

        // The same call precedes EnterBattle in GoFight.
        App.Game.GUIFrameMgr.PushStoreFrame();

        // data1 describes the self side and data2 the opponent; only data2 gets a Sex. Levels are
        // passed as stored, without the plus one used for the labels.
        var data1 = new BattleMainFrameWapper.IconData();
        data1.Visible = true;
        data1.Name = item.SelfUserName;
        data1.Icon = UIUtils.GetUserIcon(item.SelfIconID);
        data1.level = item.SelfUserLevel;
        var data2 = new BattleMainFrameWapper.IconData();
        data2.Visible = true;
        data2.Name = item.OppoUserName;
        data2.Icon = UIUtils.GetUserIcon(item.OppoIconID);
        data2.level = item.OppoUserLevel;
        data2.Sex = item.UserSex;
        Battle3DState.FlyToReport(playbackData, data1, data2, true);
    }
    public void OnRevengeBtn()
    {
        GoFight();
    }
    public void GoFight()
    {
        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // A power of 1 or less opens the stamina purchase dialog and stops, so exactly 1 power is
        // not enough to revenge.
        if (dataSysUser.ViewUser.power <= 1)
        {
            //没有体力了
            UICommon.ShowBuyStaminaDlg(LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
            return;
        }
        PBViewPVPOpponent opponent = new PBViewPVPOpponent();
        PBViewUserSimple userSimple = new PBViewUserSimple();
        userSimple.id = item.OppoUserID;
        userSimple.level = item.OppoUserLevel;
        userSimple.icon = item.OppoIconID;
        userSimple.name = item.OppoUserName;
        opponent.userSimple = userSimple;

        // Set before the mail-type check, so this is assigned even when no battle starts.
        Battle3DState.PVPArenaMailId = item.ID;

        // Only a DefenceReport starts the arena battle; every other type returns after filling the
        // opponent and mail ID.
        if (item.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.DefenceReport)
        {
            LittleEmpire2.GameLogic.DataSystem.DataSysBattleList.CurrentOpponentInfo = opponent;
            App.Game.GUIFrameMgr.PushStoreFrame();
            Battle3DState.EnterBattle(Battle3DState.EBattleType.eArena, null, true, false, true);
        }
    }
    void Awake()
    {
        // Without the XData component, the inspector-assigned fields are kept. With it, its
        // enabled flag and every widget reference replace the inspector values.
        XDataBattleReportFrameWrapper xdata = GetComponent<XDataBattleReportFrameWrapper>();
        if (xdata != null)
        {
            enabled = xdata.enabled;
            HeroesOnLeft = new LotteryItem[xdata.HeroesOnLeft.Length];
            for (int i = 0; i < xdata.HeroesOnLeft.Length; i++)
            {
                // Each non-null hero slot object is given a LotteryItem, which is added when
                // missing. Null entries stay null in the new array.
                if (xdata.HeroesOnLeft[i] != null)
                {
                    HeroesOnLeft[i] = xdata.HeroesOnLeft[i].gameObject.GetComponent<LotteryItem>();
                    if (HeroesOnLeft[i] == null)
                    {
                        HeroesOnLeft[i] = xdata.HeroesOnLeft[i].gameObject.AddComponent<LotteryItem>();
                    }
                }
            }
            HeroesOnRight = new LotteryItem[xdata.HeroesOnRight.Length];
            for (int i = 0; i < xdata.HeroesOnRight.Length; i++)
            {
                if (xdata.HeroesOnRight[i] != null)
                {
                    HeroesOnRight[i] = xdata.HeroesOnRight[i].gameObject.GetComponent<LotteryItem>();
                    if (HeroesOnRight[i] == null)
                    {
                        HeroesOnRight[i] = xdata.HeroesOnRight[i].gameObject.AddComponent<LotteryItem>();
                    }
                }
            }
            NameLeft = xdata.NameLeft;
            NameRight = xdata.NameRight;
            LevelLeft = xdata.LevelLeft;
            LevelRight = xdata.LevelRight;
            PowerRankLeft = xdata.PowerRankLeft;
            PowerRankRight = xdata.PowerRankRight;
            GoldLabel = xdata.GoldLabel;
            XPLabel = xdata.XPLabel;
            MessageLabel = xdata.MessageLabel;
            ResultIconLeft = xdata.ResultIconLeft;
            ResultIconRight = xdata.ResultIconRight;
            AvatarIconLeft = xdata.AvatarIconLeft;
            AvatarIconRight = xdata.AvatarIconRight;
            ScorePairObj = xdata.ScorePairObj;
            ResultLeftTrans = xdata.ResultLeftTrans;
            ResultRightTrans = xdata.ResultRightTrans;
            FavoriteIcon = xdata.FavoriteIcon;
            RevengeIcon = xdata.RevengeIcon;
        }
    }
}
