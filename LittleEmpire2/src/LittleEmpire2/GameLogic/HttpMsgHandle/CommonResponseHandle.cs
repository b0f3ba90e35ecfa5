/*
 * Merges an optional-field server reply into the client's player state, then updates analytics,
 * platform services and any open screens that depend on that state. The response-first Handle does
 * the work. It fetches the user data system once and writes mostly into its ViewUser, but also
 * into several other data systems fetched by ID from the shared manager, and into static fields on
 * a few of them. Scalars are copied only when their Specified flag is set and objects only when
 * non-null, while lists are usually swapped wholesale with Clear then AddRange, so a partial reply
 * leaves everything it omits untouched. The city block is split around creates, updates, deletes,
 * mail, notices and shop settings: level is handled early and everything else late, ending with
 * the user change event. TryParseMailIDs is called from Handle once per applied reply.
 */
namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    using com.zenmera.ralrorex;
    using Guide;
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic;
    using LittleEmpire2.GameLogic.Controller;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.DataSystem.Extension;
    using LittleEmpire2.GameLogic.GameEvent;
    using LittleEmpire2.GameLogic.UI;
    using rpc;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using userconfigs;
    using view;

    /// <summary>
    /// Applies a server common reply to the local player data systems and refreshes screens that
    /// depend on them. Each section runs only when its field is present or flagged, so an absent
    /// field leaves the local value unchanged.
    /// </summary>
    internal class CommonResponseHandle
    {
        /// <summary>
        /// Read only by the guide condition in the late city pass. While it is true, a reply whose
        /// guide status is COMPLETE activates that guide. Setting it false skips the whole guide
        /// block, including the analytics hook attached there, and it is not reassigned anywhere in
        /// this class.
        /// </summary>
        private static bool NEWBIEGUIDE = true;
        public static ConfigSerializer configSerializer = new ConfigSerializer();

        /// <summary>
        /// This overload ignores its execute argument and always applies the response.
        /// </summary>
        public static void Handle(bool execute, PBCommonResponse response)
        {
            // Overload resolution picks Handle(PBCommonResponse, bool) here because the argument
            // order is reversed, so this is not a recursive call. Callers that need to suppress
            // application must use the response-first overload with false.
            Handle(response, true);
        }

        /// <summary>
        /// Shows the guide now and once more after the next guide finish. The handler removes
        /// itself when it runs, so it does not re-show on later finishes.
        /// </summary>
        private static void handleAutoGuideNotify(string guideStr)
        {
            GuideManager.Instance().ActiveGuideJSON(guideStr);
            // The delegate variable is declared null first so the lambda can refer to itself when
            // unsubscribing. C# does not allow a local to be read inside its own initializer.
            Action onFinish = null;
            onFinish = () => {
                // Removal happens before the second ActiveGuideJSON call. So even if that
                // activation raised OnGuideFinish at once, this handler is already detached and
                // cannot re-enter or reactivate the guide a third time.
                GuideManager.Instance().OnGuideFinish -= onFinish;
                GuideManager.Instance().ActiveGuideJSON(guideStr);
            };
            // Each call attaches its own closure over its own guideStr. Two auto-guide notices in
            // one reply therefore leave two handlers, and the next finish re-shows both guides in
            // subscription order. Note that the late guide block below calls ClearFinishEvent,
            // which can remove these handlers before they fire.
            GuideManager.Instance().OnGuideFinish += onFinish;
        }

        /// <summary>
        /// Applies the reply unless execute is false (a handler whose reply HttpCallback has already
        /// applied passes false). The sections run in a fixed order: creates, city level, updates,
        /// deletes, mail, notices, shop settings, time offset, the rest of the city, then server
        /// addresses and global notices.
        /// </summary>
        public static void Handle(PBCommonResponse response, bool execute = true)
        {
            // With execute false nothing at all happens. That includes mail ID parsing, the server
            // URL switch and global notices, not only the city merge.
            if (execute)
            {
                // A null reply is ignored here, but TryParseMailIDs called on its own does not
                // check for null.
                if (response == null)
                {
                    return;
                }
                // The user data system is used without a null check, so it has to be registered
                // before any reply arrives.
                DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                // Creates, the early level pass, updates and deletes run in this order. Moving any
                // of these calls changes which local state the later ones start from.
                if (response.create != null)
                {
                    user.UpdateCreates(response.create);
                }
                if (response.city != null)
                {
                    // viewUser is the stored snapshot, mutated in place from here on. city is the
                    // partial snapshot from this reply, in which a set Specified flag or a
                    // non-null value marks a field as sent.
                    PBViewUser viewUser = user.ViewUser;
                    PBViewUser city = response.city;
                    // The city block is handled in two passes. Level goes first, before updates
                    // and deletes, and the remaining city fields are applied after them.
                    if (city.levelSpecified)
                    {
                        // The first level received is only recorded. Level-up work runs only on a
                        // later, strictly higher level, so a repeated or lower level is not
                        // treated as progress.
                        if (!user.LevelInit)
                        {
                            // On the first level seen, neither the building rebuild nor any
                            // analytics runs. A login at level 10 therefore does not replay
                            // level-up events for levels 2 through 10.
                            viewUser.level = city.level;
                            user.LevelInit = true;
                            // heroNewLv is seeded only here with the starting level. The level-up
                            // branch below does not touch it.
                            PlayerUpgradeFrame.heroNewLv = viewUser.level;
                        }
                        else if (city.level > viewUser.level)
                        {
                            // The new level is stored before the building rebuild and analytics
                            // calls that follow, so anything they read from viewUser already has
                            // the new value.
                            viewUser.level = city.level;
                            DataSysBuildingCreate buildingCreate = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGCREATE) as DataSysBuildingCreate;
                            // Building creation info is rebuilt after a level-up, presumably
                            // because building availability depends on level.
                            buildingCreate.InitBuildingCreateInfo();
                            // Only the levels listed here send a custom analytics event. Other
                            // levels send none.
                            switch (city.level)
                            {
                                // Only an exact match sends a custom event. A jump from level 3 to
                                // 6 in one reply runs this branch once, and because 6 is not a
                                // case, no custom event is sent and the level 5 event is skipped
                                // entirely.
                                case 2:
                                    DataAnalyzeSender.SendCustEvent(1);
                                    break;
                                case 5:
                                    DataAnalyzeSender.SendCustEvent(2);
                                    break;
                                case 9:
                                    DataAnalyzeSender.SendCustEvent(3);
                                    break;
                                case 17:
                                    DataAnalyzeSender.SendCustEvent(4);
                                    break;
                                case 29:
                                    DataAnalyzeSender.SendCustEvent(6);
                                    break;
                            }
                            // Analytics receives level plus one. For example, a stored level of 4
                            // is reported as 5, which suggests the server level counts from zero.
                            DataAnalyzeSender.OnLevelUP(viewUser.level + 1);
                        }
                        // This call reads city.level rather than viewUser.level. If the stored
                        // level is 10 and the reply says 8, the platform is sent 9 while viewUser
                        // stays at 10.
                        if (GooglePlatform.GooglePlusEnabled)
                        {
                            // This uses the same plus one, and it is sent on every reply that
                            // specifies a level, not only on a level-up.
                            GooglePlatform.sendGooglePlayerLevel(city.level + 1);
                        }
                    }
                    if (response.evalutaionConditionTypeSpecified)
                    {
                        // This is read from the top-level response but only inside the city block,
                        // so it is dropped when the city field is absent.
                        user.EvaluationType = (int) response.evalutaionConditionType;
                    }
                }
                if (response.update != null)
                {
                    user.UpdateUpdates(response.update);
                }
                if (response.delete != null)
                {
                    user.UpdateDeletes(response.delete);
                }
                // Mail IDs are parsed whenever a response is applied, whether or not city data is
                // present.
                TryParseMailIDs(response);
                // One pass splits the notices into three groups. Within each group the original
                // server order is kept.
                if ((response.notifications != null) && (response.notifications.Count > 0))
                {
                    List<PBViewNotification> shownNotices = new List<PBViewNotification>();
                    List<PBViewNotification> afterLoginNotices = new List<PBViewNotification>();
                    foreach (PBViewNotification notification in response.notifications)
                    {
                        // Type 2 notices are queued for display after login. Type 0x79 starts an
                        // automatic guide. All other types are shown at once in one dialog.
                        if (notification.type == 2)
                        {
                            // The continue skips the later checks, so a type 2 notice is never
                            // also shown immediately or treated as a guide.
                            afterLoginNotices.Add(notification);
                            continue;
                        }
                        if (notification.type == 0x79)
                        {
                            // Only the first data entry is read. An empty data list would throw
                            // here.
                            string guideStr = notification.data[0].valueString;
                            // Each guide notice is activated immediately, in list order, as the
                            // loop reaches it. This happens before the immediate dialog below is
                            // shown.
                            handleAutoGuideNotify(guideStr);
                            continue;
                        }
                        shownNotices.Add(notification);
                    }
                    if (shownNotices.Count > 0)
                    {
                        // The dialog is skipped entirely when every notice was a type 2 or guide
                        // notice.
                        ServerNoticeFrame.Instance.ShowDescriptionDialog(shownNotices);
                    }
                    if (afterLoginNotices.Count > 0)
                    {
                        ServerNoticeFrame.Instance.SetAfterLoginNotice(afterLoginNotices);
                    }
                }
                if (response.hasActivationCodeSpecified)
                {
                    user.hasActivationCode = response.hasActivationCode;
                }
                // There are three outcomes. If the flag is not specified, CanBuyDiamond keeps its
                // old value. If it is specified and false, purchase is disabled. If it is
                // specified and true, purchase is enabled.
                if (response.hasMojoConfSpecified)
                {
                    // Diamond purchase is enabled as soon as the flag is true, even when no price
                    // list arrives. In that case the existing settings are kept.
                    if (response.hasMojoConf)
                    {
                        // CanBuyDiamond is a static on DataSysUser, so it is shared state rather
                        // than a field of this user instance.
                        DataSysUser.CanBuyDiamond = true;
                        if (response.mojoConfs != null)
                        {
                            // MojoConfs is replaced rather than merged. Every config in the reply
                            // is stored, even though only the first one feeds product IDs.
                            user.MojoConfs.Clear();
                            user.MojoConfs.AddRange(response.mojoConfs);
                            List<string> productIds = new List<string>();
                            // Product IDs come only from the first config's prices, joined with
                            // commas. For example, "a", "b" becomes "a,b". An empty config list
                            // would throw.
                            foreach (PBMojoPriceConf conf in response.mojoConfs[0].prices)
                            {
                                productIds.Add(conf.itemId);
                            }
                            string joinedProductIds = string.Join(",", productIds.ToArray());
                            // GetProductId receives one comma-joined string rather than a list.
                            ChannelDockingManager.Instance.GetProductId(joinedProductIds);
                            // thirdPartyMojoConf is copied only inside the non-null mojoConfs
                            // branch. A reply that enables purchase without a price list leaves
                            // the local third-party config unchanged as well.
                            user.ThirdPartyMojoConf = response.thirdPartyMojoConf;
                        }
                    }
                    else
                    {
                        DataSysUser.CanBuyDiamond = false;
                    }
                }
                // This needs both the hasActConf flag and a non-null list, with no Specified
                // check. A false hasActConf keeps the local list rather than clearing it.
                if (response.hasActConf && (response.activityConfs != null))
                {
                    user.ActivityConfs.Clear();
                    user.ActivityConfs.AddRange(response.activityConfs);
                }
                // The mystery summon config is replaced as one object reference. It is not merged
                // field by field.
                if (response.hasMysterSummon && (response.mysterySummon != null))
                {
                    user.MysteryConfs = response.mysterySummon;
                }
                // Stores the local UTC offset minus the server offset, in minutes. For example,
                // local +8h gives 480, server 60 gives 420. Only hours and minutes of the offset
                // are used.
                if (response.offsetInMinuteSpecified)
                {
                    TimeSpan utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.UtcNow);
                    // TimeSpan.Hours and Minutes are both negative for offsets west of UTC. An
                    // offset of -3:30 gives -180 plus -30, which is -210.
                    int localOffsetMinutes = (utcOffset.Hours * 60) + utcOffset.Minutes;
                    // With a local offset of 0 and a server value of 480, the stored value is
                    // -480.
                    user.offsetInMinute = localOffsetMinutes - response.offsetInMinute;
                    Debug.Log("--> dataUser.offsetInMinute:" + user.offsetInMinute);
                }
                if (response.bossOpenTimeSpecified)
                {
                    user.BossOpenCD = response.bossOpenTime;
                    // The boss countdown is paired with the time it was synced, so the remaining
                    // time can be computed from elapsed real time.
                    user.BossOpenSyncTime = Time.realtimeSinceStartup;
                }
                if (response.city != null)
                {
                    PBViewUser viewUser = user.ViewUser;
                    PBViewUser city = response.city;
                    // From here on, sent object fields replace the local object by reference.
                    // Lists are replaced only under their own gate, which is either a has-flag or
                    // a non-empty count.
                    if (city.forwardBattle != null)
                    {
                        viewUser.forwardBattle = city.forwardBattle;
                    }
                    if (city.mistyInstance != null)
                    {
                        viewUser.mistyInstance = city.mistyInstance;
                    }
                    if (city.advanceFormation != null)
                    {
                        viewUser.advanceFormation = city.advanceFormation;
                    }
                    if (city.highLightMarkFlagSpecified)
                    {
                        viewUser.highLightMarkFlag = city.highLightMarkFlag;
                    }
                    // For this and similar list fields, an empty list is treated as absent. It
                    // cannot clear the local list.
                    if ((city.mistyInviteRecords != null) && (city.mistyInviteRecords.Count > 0))
                    {
                        viewUser.mistyInviteRecords.Clear();
                        viewUser.mistyInviteRecords.AddRange(city.mistyInviteRecords);
                    }
                    // This is gated on the flag alone, not on count. A true hasUserRune with an
                    // empty runes list clears the local runes, whereas count-gated lists such as
                    // userAllRunes cannot be emptied.
                    if (city.hasUserRune)
                    {
                        viewUser.runes.Clear();
                        viewUser.runes.AddRange(city.runes);
                    }
                    if (city.userMobileBundle != null)
                    {
                        // The mobile bundle is stored on the user data system, not on viewUser.
                        user.ViewUserMobileBundle = city.userMobileBundle;
                    }
                    if ((city.userAllRunes != null) && (city.userAllRunes.Count > 0))
                    {
                        viewUser.userAllRunes.Clear();
                        viewUser.userAllRunes.AddRange(city.userAllRunes);
                    }
                    if (city.crusadeCoinSpecified)
                    {
                        viewUser.crusadeCoin = city.crusadeCoin;
                    }
                    if (city.dailyElitInstanceCountSpecified)
                    {
                        viewUser.dailyElitInstanceCount = city.dailyElitInstanceCount;
                    }
                    if (city.userBossWar != null)
                    {
                        viewUser.userBossWar = city.userBossWar;
                    }
                    // The local alliance object is created on demand, so the writes below have a
                    // target even for a player who had no alliance before.
                    if (city.alliance != null)
                    {
                        if (viewUser.alliance == null)
                        {
                            viewUser.alliance = new PBViewAlliance();
                        }
                        if (city.alliance.userHasAlliance)
                        {
                            if (city.alliance.allianceSimple != null)
                            {
                                viewUser.alliance.allianceSimple = city.alliance.allianceSimple;
                                // The cooldown goes to static fields on DataSysAlliance, so every
                                // reader of that class shares one value.
                                DataSysAlliance.AllianceBattleLeftTimeSeconds = viewUser.alliance.allianceSimple.warCoolDownTime;
                                // The war cooldown is stored with its sync time so it can count
                                // down locally.
                                DataSysAlliance.AllianceBattlePreviousSyncTime = Time.realtimeSinceStartup;
                            }
                            // If the server says the player has an alliance but sends no simple
                            // info, the previous simple info is used. If there was none, this
                            // throws.
                            App.Game.LogicSceneMgr.SetAllianceStateIcon(viewUser.alliance.allianceSimple.warStatus);
                        }
                        else
                        {
                            // Leaving an alliance also drops the cached alliance reports.
                            viewUser.alliance.allianceSimple = null;
                            AllianceReportController.Instance.ClearData();
                        }
                        // applicant and members are replaced only when both the Specified flag and
                        // the value are true. A reply that clears allianceSimple but sends no such
                        // flags keeps the old applicant and member lists.
                        if (city.alliance.hasAppsSpecified && city.alliance.hasApps)
                        {
                            viewUser.alliance.applicant.Clear();
                            viewUser.alliance.applicant.AddRange(city.alliance.applicant);
                        }
                        if (city.alliance.hasMembersSpecified && city.alliance.hasMembers)
                        {
                            viewUser.alliance.members.Clear();
                            viewUser.alliance.members.AddRange(city.alliance.members);
                        }
                    }
                    if (city.userAllianceBossWar != null)
                    {
                        viewUser.userAllianceBossWar = city.userAllianceBossWar;
                    }
                    // The incoming list is userAppAlliance, gated by hasAllianceApplicant. This is
                    // separate from the alliance applicant list above.
                    if (city.hasAllianceApplicantSpecified && city.hasAllianceApplicant)
                    {
                        viewUser.userAppAlliance.Clear();
                        viewUser.userAppAlliance.AddRange(city.userAppAlliance);
                    }
                    // The hasActivity flag gates only this list copy. The flag itself is copied
                    // into viewUser later, under hasActivitySpecified.
                    if (response.city.hasActivity && (response.city.activity != null))
                    {
                        viewUser.activity.Clear();
                        viewUser.activity.AddRange(city.activity);
                    }
                    if (city.monthCardDaysSpecified)
                    {
                        viewUser.monthCardDays = city.monthCardDays;
                    }
                    if (city.monthCardLiteDaysSpecified)
                    {
                        viewUser.monthCardLiteDays = city.monthCardLiteDays;
                    }
                    if (city.wallHpSpecified)
                    {
                        viewUser.wallHp = city.wallHp;
                    }
                    if (city.mysteryCoinSpecified)
                    {
                        viewUser.mysteryCoin = city.mysteryCoin;
                    }
                    if (city.equipStoneSpecified)
                    {
                        viewUser.equipStone = city.equipStone;
                    }
                    if (city.crusade != null)
                    {
                        viewUser.crusade = city.crusade;
                    }
                    if (city.altar != null)
                    {
                        if (city.altar.sacrificePointSpecified)
                        {
                            // The local altar is assumed to exist. A null local altar would throw
                            // here.
                            viewUser.altar.sacrificePoint = city.altar.sacrificePoint;
                        }
                        // The techs come from response.city.altar, which is the same object as
                        // city.altar. Both the Specified flag and the value must be true.
                        if (city.altar.hasTechsSpecified && city.altar.hasTechs)
                        {
                            viewUser.altar.techs.Clear();
                            viewUser.altar.techs.AddRange(response.city.altar.techs);
                        }
                    }
                    // The gate here is tech.keySpecified, not a has-flag. viewUser.tech must
                    // already exist, and any other tech fields keep their local values.
                    if ((city.tech != null) && city.tech.keySpecified)
                    {
                        viewUser.tech.techLevel.Clear();
                        viewUser.tech.techLevel.AddRange(city.tech.techLevel);
                    }
                    if (city.loopReward != null)
                    {
                        viewUser.loopReward = city.loopReward;
                    }
                    // This needs both a non-null list and the hasLayoutHero flag.
                    if ((city.layoutHeros != null) && city.hasLayoutHero)
                    {
                        viewUser.layoutHeros.Clear();
                        viewUser.layoutHeros.AddRange(city.layoutHeros);
                    }
                    if ((city.newerTaskPattern != null) && (city.newerTaskPattern.Count > 0))
                    {
                        viewUser.newerTaskPattern.Clear();
                        viewUser.newerTaskPattern.AddRange(city.newerTaskPattern);
                        // The task system's helper data is rebuilt after each pattern replacement.
                        DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
                        taskList.BuildServerPartyTaskHelperData();
                    }
                    // A true hasNewerTask with an empty newerTasks list leaves the view dictionary
                    // empty and still rebuilds the indicators.
                    if (city.hasNewerTask)
                    {
                        DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
                        // The view dictionary is rebuilt from scratch. For a duplicate gid, the
                        // later entry wins.
                        taskList.ServerPartyTaskViewDic.Clear();
                        foreach (PBViewUserNewerTask task in city.newerTasks)
                        {
                            taskList.ServerPartyTaskViewDic[task.gid] = task;
                        }
                        // The indicators are rebuilt only after the dictionary has been refilled,
                        // so they see the complete incoming set.
                        taskList.RebuildIndicatorData();
                    }
                    // This and the following block both fire on the same condition. The first one
                    // only hands the attributes to the task system.
                    if (city.userServerAttr != null)
                    {
                        DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
                        taskList.OpenServerAtt = city.userServerAttr;
                    }
                    if (city.userServerAttr != null)
                    {
                        // The attribute object is stored before the end times are computed, so the
                        // sums below read the incoming left-time values.
                        viewUser.userServerAttr = city.userServerAttr;
                        DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
                        // The end times are absolute seconds: now in seconds plus the remaining
                        // seconds. For example, now 1000 s plus 300 gives 1300. Dividing through a
                        // float loses precision on large millisecond values.
                        taskList.NewerTaskActiveEndTime = (long) (SysUtil.currentTimeMillis() / 1000f) + viewUser.userServerAttr.newerTaskActiveLeftTime;
                        // This reads the clock again in a separate call, so the two end times can
                        // differ by a second at a boundary even when both left times are equal.
                        taskList.NewerTaskGotRewardEndTime = (long) (SysUtil.currentTimeMillis() / 1000f) + viewUser.userServerAttr.newerTaskGotRewardLeftTime;
                    }
                    if (city.wishShopItems != null)
                    {
                        viewUser.wishShopItems = city.wishShopItems;
                    }
                    if (city.forwardBattleUser != null)
                    {
                        viewUser.forwardBattleUser = city.forwardBattleUser;
                    }
                    if ((city.forwardBattleNote != null) && (city.forwardBattleNote.Count > 0))
                    {
                        viewUser.forwardBattleNote.Clear();
                        viewUser.forwardBattleNote.AddRange(city.forwardBattleNote);
                    }
                    if ((city.forwardOpps != null) && (city.forwardOpps.Count > 0))
                    {
                        viewUser.forwardOpps.Clear();
                        viewUser.forwardOpps.AddRange(city.forwardOpps);
                    }
                    if (city.arena != null)
                    {
                        // The arena object is replaced by reference. The later arena blocks read
                        // city.arena again and write to this same object.
                        viewUser.arena = city.arena;
                        DataSysBattleList battleList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BATTLELIST) as DataSysBattleList;
                        battleList.RewardLeftTime = city.arena.rewardLeftTime;
                    }
                    // The best rank is reported on every reply that specifies it, not only when it
                    // improves.
                    if (city.arena != null && city.arena.bestRankSpecified && GooglePlatform.GooglePlusEnabled)
                    {
                        GooglePlatform.sendGoogleDOJOLevel(city.arena.bestRank);
                    }
                    // This block only reports the tower level. The tower raid data system receives
                    // city.userRaidTower further down.
                    if (city.userRaidTower != null && city.userRaidTower.fightGidSpecified)
                    {
                        // The tower level is the fight gid minus a fixed base. For example,
                        // 83000007 gives 7.
                        int level = city.userRaidTower.fightGid - 83000000;
                        if (GooglePlatform.GooglePlusEnabled)
                        {
                            GooglePlatform.sendGoogleTowerLevel(level);
                        }
                    }
                    if (city.allianceMember != null)
                    {
                        viewUser.allianceMember = city.allianceMember;
                        // Both GUI messages are sent only after the member object is stored, so
                        // their handlers read the new value.
                        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("UpdateAllianceMember"));
                        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("UpdateAllianceMain"));
                    }
                    if (city.army != null)
                    {
                        // viewUser.army must already exist. Only key and the flagged lists are
                        // merged, and other army fields keep their local values.
                        if (city.army.keySpecified)
                        {
                            viewUser.army.key = city.army.key;
                        }
                        if (city.army.hasSoldierLevelSpecified && city.army.hasSoldierLevel)
                        {
                            viewUser.army.soldierLevel.Clear();
                            viewUser.army.soldierLevel.AddRange(city.army.soldierLevel);
                        }
                        if (city.army.hasSoldiersSpecified && city.army.hasSoldiers)
                        {
                            viewUser.army.soldiers.Clear();
                            viewUser.army.soldiers.AddRange(city.army.soldiers);
                        }
                        // The warrior system is fetched with as and used without a check, like the
                        // other data systems here, so it must be registered.
                        DataSysWarrior warrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
                        // The warrior system is given the merged army after the key, soldier
                        // levels and soldiers have been applied.
                        warrior.SetArmy(viewUser.army);
                    }
                    if (city.inviteCode != null)
                    {
                        viewUser.inviteCode = city.inviteCode;
                    }
                    if ((city.inviteUsers != null) && (city.inviteUsers.Count != 0))
                    {
                        DataSysFriends friends = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
                        // InviteUsers is rebuilt from scratch as a dictionary keyed by the user id
                        // inside each wrapper.
                        friends.InviteUsers.Clear();
                        foreach (PBViewUserSimple simple in city.inviteUsers)
                        {
                            InviteUserInfo info = new InviteUserInfo();
                            info.User = simple;
                            // For duplicate IDs, the first entry is kept and later ones are
                            // skipped. The same holds for friends, gifts, tasks and arena
                            // opponents below.
                            if (!friends.InviteUsers.ContainsKey(info.User.id))
                            {
                                friends.InviteUsers.Add(info.User.id, info);
                            }
                        }
                    }
                    if ((city.heroSkill != null) && (city.heroSkill.Count > 0))
                    {
                        viewUser.heroSkill.Clear();
                        viewUser.heroSkill.AddRange(city.heroSkill);
                    }
                    if (city.destiny != null)
                    {
                        viewUser.destiny = city.destiny;
                    }
                    if ((city.friends != null) && (city.friends.Count != 0))
                    {
                        DataSysFriends friends = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
                        friends.Friends.Clear();
                        foreach (PBViewUserSimple simple in city.friends)
                        {
                            FriendInfo info = new FriendInfo();
                            info.User = simple;
                            if (!friends.Friends.ContainsKey(info.User.id))
                            {
                                friends.Friends.Add(info.User.id, info);
                            }
                        }
                    }
                    if ((city.friendRelation != null) && (city.friendRelation.Count != 0))
                    {
                        DataSysFriends friends = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
                        // Relations are merged one at a time through UpdateFriendRelation, with no
                        // Clear first. This differs from friends and gifts, which are rebuilt.
                        foreach (PBViewFriendRelation relation in city.friendRelation)
                        {
                            friends.UpdateFriendRelation(relation);
                        }
                    }
                    if ((city.gifts != null) && (city.gifts.Count != 0))
                    {
                        DataSysFriends friends = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
                        // The power list is keyed by the gift's friendId. Two gifts from the same
                        // friend keep only the first.
                        friends.PowerList.Clear();
                        foreach (PBViewFriendGift gift in city.gifts)
                        {
                            PowerFriendInfo info = new PowerFriendInfo();
                            info.Gift = gift;
                            if (!friends.PowerList.ContainsKey(info.Gift.friendId))
                            {
                                friends.PowerList.Add(info.Gift.friendId, info);
                            }
                        }
                    }
                    // This needs both a non-null list and the hasRedEnvelopeForPlayer flag.
                    if ((city.redEnvelopeForPlayer != null) && city.hasRedEnvelopeForPlayer)
                    {
                        viewUser.redEnvelopeForPlayer.Clear();
                        viewUser.redEnvelopeForPlayer.AddRange(city.redEnvelopeForPlayer);
                    }
                    if (city.raidPalace != null)
                    {
                        viewUser.raidPalace = city.raidPalace;
                    }
                    // Guides run only when the static switch is on and the reported status is
                    // COMPLETE. Finish handlers are cleared before the guide 0xc analytics hook is
                    // added.
                    if ((city.userGuide != null) && NEWBIEGUIDE && (city.userGuide.status == PBViewUserGuide.PBGuideStatus.COMPLETE))
                    {
                        // CurrentGuideId is set before the config lookup, so it changes even when
                        // no config exists for that gid.
                        PlayerUpgradeFrame.Instance.CurrentGuideId = city.userGuide.guideGid;
                        config.PBGuideConf guideConf = App.Game.ConfigureMgr.GetGuideConf(city.userGuide.guideGid);
                        if (guideConf != null)
                        {
                            // The guide detail used depends on the reply's isLogin flag, and the
                            // config's guideType is cast to GuideSum.Type.
                            GuideManager.Instance().PrepareGuideJson(city.userGuide.guideGid, guideConf.GetGuideDetail(city.userGuide.isLogin), (GuideSum.Type) guideConf.guideType);
                            GuideManager.Instance().ActiveGuide();
                            // ClearFinishEvent runs after ActiveGuide. Because notices are handled
                            // earlier in Handle, it also removes any re-show handlers that
                            // handleAutoGuideNotify attached from this same reply.
                            GuideManager.Instance().ClearFinishEvent();
                            if (city.userGuide.guideGid == 0xc)
                            {
                                // This analytics handler does not remove itself. It runs on every
                                // later guide finish until ClearFinishEvent is called again.
                                GuideManager.Instance().OnGuideFinish += new Action(() => {
                                    DataAnalyzeSender.OnGuideEnd();
                                });
                            }
                        }
                    }
                    if (city.allianceAttribute != null)
                    {
                        viewUser.allianceAttribute = city.allianceAttribute;
                    }
                    if ((city.tasks != null) && (city.tasks.Count > 0))
                    {
                        DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
                        // The main task dictionary is cleared only when the reply carries at least
                        // one task, so an empty list leaves it unchanged.
                        taskList.TaskDic.Clear();
                        foreach (PBViewUserTask task in city.tasks)
                        {
                            TaskInfo info = new TaskInfo();
                            info.Task = task;
                            info.TaskType = 1;
                            // Main tasks are type 1 and daily tasks are type 2, keyed by task gid
                            // as a long.
                            if (!taskList.TaskDic.ContainsKey(task.taskGid))
                            {
                                taskList.TaskDic.Add(task.taskGid, info);
                            }
                        }
                        // The main UI and the task indicator refresh once, after the whole
                        // dictionary is rebuilt.
                        MainUIFrame.Instance.UpdateMainUIValue();
                        App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateAdvTaskIndicator"));
                        // Map indicators are refreshed only on the map frames that are open.
                        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BigMapFrame))
                        {
                            // Each map frame is checked on its own, so both refresh when both are
                            // open.
                            BigMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
                        }
                        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.InstanceMapFrame))
                        {
                            InstanceMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
                        }
                    }
                    if ((city.dailytasks != null) && (city.dailytasks.Count > 0))
                    {
                        DataSysTaskList taskList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
                        // Daily tasks refresh the main UI and the task indicator but not the map
                        // frames, unlike main tasks.
                        taskList.DailyTaskDic.Clear();
                        foreach (PBViewUserDailyTask task in city.dailytasks)
                        {
                            TaskInfo info = new TaskInfo();
                            info.DailyTask = task;
                            info.TaskType = 2;
                            if (!taskList.DailyTaskDic.ContainsKey(task.taskGid))
                            {
                                taskList.DailyTaskDic.Add(task.taskGid, info);
                            }
                        }
                        MainUIFrame.Instance.UpdateMainUIValue();
                        App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateAdvTaskIndicator"));
                    }
                    if ((city.formation != null) && (city.formation.Count > 0))
                    {
                        viewUser.formation.Clear();
                        viewUser.formation.AddRange(city.formation);
                    }
                    if ((city.formationFragment != null) && (city.formationFragment.Count > 0))
                    {
                        viewUser.formationFragment.Clear();
                        viewUser.formationFragment.AddRange(city.formationFragment);
                    }
                    if ((city.formationMaterials != null) && (city.formationMaterials.Count > 0))
                    {
                        viewUser.formationMaterials.Clear();
                        viewUser.formationMaterials.AddRange(city.formationMaterials);
                    }
                    if (city.hasGuideTaskSpecified && city.hasGuideTask)
                    {
                        // The guide task is replaced by reference only when both the Specified
                        // flag and the value are true.
                        viewUser.guideTask = city.guideTask;
                    }
                    if (city.hasPVPRevenge)
                    {
                        DataSysRevenge revenge = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_REVENGE) as DataSysRevenge;
                        // The flag alone triggers the clear. A true hasPVPRevenge always wipes the
                        // local arena revenge data before CreateData receives the list as sent.
                        revenge.ClearArenaRevengeData();
                        revenge.CreateData(city.pvpRevengeList, DataSysRevenge.RevengeBattleType.Arena);
                    }
                    if (city.hasGrabRevenge)
                    {
                        DataSysRevenge revenge = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_REVENGE) as DataSysRevenge;
                        // The same pattern applies to grab revenge, kept in a separate store from
                        // arena revenge.
                        revenge.ClearGrabRevengeData();
                        revenge.CreateData(city.grabRevengeList, DataSysRevenge.RevengeBattleType.Grab);
                    }
                    if (city.vip != null)
                    {
                        // The toast appears only on a VIP increase over a known previous value,
                        // and shows the level plus one. For example, 2 is displayed as 3.
                        if ((viewUser.vip != null) && (viewUser.vip.vipLevel < city.vip.vipLevel))
                        {
                            string mutiText = MultilanguageMgr.GetMutiText("text_979");
                            // The placeholder is substituted with plain Replace rather than
                            // string.Format, so any other braces in the localized text are left as
                            // they are.
                            string oldValue = "{0}";
                            UICommon.ShowToast(mutiText.Replace(oldValue, string.Empty + (city.vip.vipLevel + 1)), 0f);
                        }
                        // The new VIP object is stored only after the comparison above, which
                        // needs the old level.
                        viewUser.vip = city.vip;
                        // The diamond frames are refreshed only if open, and after the new VIP is
                        // stored.
                        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BuyDiamondFrame))
                        {
                            BuyDiamondFrame.Instance.Refresh();
                        }
                        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BuyDiamond2Frame))
                        {
                            BuyDiamond2Frame.Instance.Refresh();
                        }
                    }
                    if (city.hasActivitySpecified)
                    {
                        viewUser.hasActivity = city.hasActivity;
                    }
                    if (city.helpUserInfo != null)
                    {
                        viewUser.helpUserInfo = city.helpUserInfo;
                    }
                    // The building list is replaced only when both the Specified flag and the
                    // value are true.
                    if (city.hasBuildingsSpecified && city.hasBuildings)
                    {
                        viewUser.buildings.Clear();
                        viewUser.buildings.AddRange(city.buildings);
                        DataSysBuildings buildings = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGS) as DataSysBuildings;
                        buildings.BuildList.Clear();
                        // The building list is copied into both the view user and the buildings
                        // system, so the two stay in step.
                        buildings.BuildList.AddRange(viewUser.buildings);
                    }
                    if (city.hasHeroesSpecified && city.hasHeroes)
                    {
                        viewUser.heroes.Clear();
                        viewUser.heroes.AddRange(city.heroes);
                        DataSysWarrior warrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
                        // The warrior system is handed viewUser.heroes after the copy, not the
                        // reply's own list.
                        warrior.UpdateHeros(viewUser.heroes);
                    }
                    if (city.hasEquipFragmentSpecified && city.hasEquipFragment)
                    {
                        viewUser.equipFragments.Clear();
                        viewUser.equipFragments.AddRange(city.equipFragments);
                    }
                    if (city.hasSoulFragmentsSpecified && city.hasSoulFragments)
                    {
                        viewUser.soulFragments.Clear();
                        viewUser.soulFragments.AddRange(city.soulFragments);
                        DataSysWarrior warrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
                        warrior.UpdateSouls(viewUser.soulFragments);
                    }
                    if (city.hasEquipsSpecified && city.hasEquips)
                    {
                        viewUser.equips.Clear();
                        viewUser.equips.AddRange(city.equips);
                        DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;
                        // The item data system receives the stored equips after they are replaced.
                        dataSysItem.UpdateEquips(viewUser.equips);
                    }
                    if (city.hasGemsSpecified && city.hasGems)
                    {
                        viewUser.gem.Clear();
                        viewUser.gem.AddRange(city.gem);
                        DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;
                        // Gems follow the same order: the stored list is replaced first, then
                        // passed to the item data system.
                        dataSysItem.UpdateGems(viewUser.gem);
                    }
                    if (city.hasGemFragmentSpecified && city.hasGemFragment)
                    {
                        viewUser.gemFragment.Clear();
                        viewUser.gemFragment.AddRange(city.gemFragment);
                    }
                    if (city.hasItemsSpecified && city.hasItems)
                    {
                        viewUser.items.Clear();
                        // Items without a config are removed from the incoming list before storing
                        // and before effects are applied.
                        city.items.RemoveAll(e => (e.GetConf() == null) == true);
                        viewUser.items.AddRange(city.items);
                        // The filtered incoming items are passed with false as the second
                        // argument.
                        user.UpdateItemEffects(city.items, false);
                    }
                    if (city.hasChartArtGid && city.hasChartArtGid)
                    {
                        viewUser.chartArtGid.Clear();
                        viewUser.chartArtGid.AddRange(city.chartArtGid);
                    }
                    if ((city.chartHeroGid != null) && (city.chartHeroGid.Count != 0))
                    {
                        viewUser.chartHeroGid.Clear();
                        viewUser.chartHeroGid.AddRange(city.chartHeroGid);
                    }
                    if (city.mysteryItem != null)
                    {
                        viewUser.mysteryItem = city.mysteryItem;
                        // The reads below use viewUser.mysteryItem, which at this point is the
                        // incoming object.
                        if (viewUser.mysteryItem.leftMysteryRefreshTimeSpecified)
                        {
                            DataSysShop shop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
                            shop.MysteryShopRefreshTime = viewUser.mysteryItem.leftMysteryRefreshTime;
                            // NeedRefresh is reset after each synced refresh time.
                            shop.NeedRefresh = false;
                            if (viewUser.mysteryItem.isHighlight && viewUser.mysteryItem.isHighlightSpecified)
                            {
                                // The indicator on building 10000022 is shown only when the
                                // player's level reaches the mystery shop level from config.
                                App.Game.EventMgr.SendEvent(new HomeBuildingIndicatorEvent(10000022, App.Game.DataSysMgr.DataSysUser.ViewUser.level >= App.Game.ConfigureMgr.Cfg.globalConf.mysteryShoplevel));
                            }
                        }
                        if (viewUser.mysteryItem.dailyMojoRefreshCountSpecified)
                        {
                            DataSysShop shop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
                            shop.MysteryDailyRefreshCount = viewUser.mysteryItem.dailyMojoRefreshCount;
                        }
                    }
                    if (city.crusadeShop != null)
                    {
                        viewUser.crusadeShop = city.crusadeShop;
                        if (viewUser.crusadeShop.leftRefreshTimeSpecified)
                        {
                            DataSysShop shop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
                            // The crusade shop's left refresh time is stored under
                            // GemShopRefreshTime, and GemShopNeedRefresh is reset.
                            shop.GemShopRefreshTime = viewUser.crusadeShop.leftRefreshTime;
                            shop.GemShopNeedRefresh = false;
                        }
                        if (viewUser.crusadeShop.dailyMojoRefreshCountSpecified)
                        {
                            DataSysShop shop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
                            shop.CrusadeDailyRefreshCount = viewUser.crusadeShop.dailyMojoRefreshCount;
                        }
                    }
                    if ((city.userInfo != null) && city.userInfo.renameWaitTimeSpecified)
                    {
                        // viewUser.userInfo must already exist for this write and for the userInfo
                        // copies below.
                        viewUser.userInfo.renameWaitTime = city.userInfo.renameWaitTime;
                        // The server sends this in milliseconds, and it is stored in seconds. For
                        // example, 90000 becomes 90.
                        user.SetNameLeftTime = city.userInfo.renameWaitTime / 1000L;
                    }
                    if (city.hasArtifactSpecified && city.hasArtifact)
                    {
                        viewUser.artifacts.Clear();
                        viewUser.artifacts.AddRange(city.artifacts);
                        // The artifact change event fires right after the list swap, before the
                        // general change event at the end of the city pass.
                        user.TriggerArtifactChangeEvent();
                    }
                    if (city.hasArtifactFragmentSpecified && city.hasArtifactFragment)
                    {
                        viewUser.heroArtFragments.Clear();
                        viewUser.heroArtFragments.AddRange(city.heroArtFragments);
                    }
                    if (city.hasScrollsSpecified && city.hasScrolls)
                    {
                        viewUser.scrolls.Clear();
                        viewUser.scrolls.AddRange(city.scrolls);
                    }
                    if (city.tavern != null)
                    {
                        Debug.Log("-> UpdateDataFromServer");
                        viewUser.tavern = city.tavern;
                        // The tavern is stored first, then handed to a static on
                        // DataSysHeroRecruit.
                        DataSysHeroRecruit.UpdateDataFromServer(viewUser.tavern);
                    }
                    if (city.addFriendSpecified)
                    {
                        viewUser.addFriend = city.addFriend;
                    }
                    if (city.staminaSpecified)
                    {
                        viewUser.stamina = city.stamina;
                    }
                    if (city.powerSpecified)
                    {
                        viewUser.power = city.power;
                    }
                    if (city.usedPopulationSpecified)
                    {
                        viewUser.usedPopulation = city.usedPopulation;
                    }
                    if (city.goldSpecified)
                    {
                        // Only gains are recorded as harvest. A drop in gold leaves the previous
                        // HarvestGold value in place.
                        if (city.gold > viewUser.gold)
                        {
                            // For example, gold going from 100 to 150 sets HarvestGold to 50. A
                            // later drop from 150 to 120 leaves HarvestGold at 50.
                            user.HarvestGold = city.gold - viewUser.gold;
                        }
                        viewUser.gold = city.gold;
                    }
                    if (city.mojoSpecified)
                    {
                        viewUser.mojo = city.mojo;
                    }
                    if (city.artifactCoinSpecified)
                    {
                        viewUser.artifactCoin = city.artifactCoin;
                    }
                    if (city.xpSpecified)
                    {
                        viewUser.xp = city.xp;
                    }
                    if (city.giftReceiveNumSpecified)
                    {
                        viewUser.giftReceiveNum = city.giftReceiveNum;
                    }
                    if (city.leftPowerRecoverTimeSpecified)
                    {
                        viewUser.leftPowerRecoverTime = city.leftPowerRecoverTime;
                    }
                    if (city.leftStaminaRecoverTimeSpecified)
                    {
                        viewUser.leftStaminaRecoverTime = city.leftStaminaRecoverTime;
                    }
                    if (city.cityLevelSpecified)
                    {
                        // -1 marks the original city level as unset. The first value received
                        // becomes the baseline, and any higher level later flags the
                        // expand-terrain result.
                        if (user.OriCityLevel == -1)
                        {
                            // For example, a first cityLevel of 3 sets the baseline to 3. A later
                            // 4 sets NeedShowExpandTerrainRet, and nothing here resets the flag if
                            // a later reply reports 3 again.
                            user.OriCityLevel = city.cityLevel;
                        }
                        viewUser.cityLevel = city.cityLevel;
                        if (viewUser.cityLevel > user.OriCityLevel)
                        {
                            user.NeedShowExpandTerrainRet = true;
                        }
                    }
                    if (city.enlargeProgressSpecified)
                    {
                        // The old progress is kept before it is overwritten, so a change can be
                        // compared later.
                        user.OriEnlargeProgress = viewUser.enlargeProgress;
                        viewUser.enlargeProgress = city.enlargeProgress;
                    }
                    if (city.bagCapacitySpecified)
                    {
                        viewUser.bagCapacity = city.bagCapacity;
                    }
                    if ((city.buyRecord != null) && (city.buyRecord.Count > 0))
                    {
                        viewUser.buyRecord.Clear();
                        viewUser.buyRecord.AddRange(city.buyRecord);
                    }
                    // isSetName goes to App.Game.NeedCg, not to viewUser.userInfo.
                    if (city.userInfo != null)
                    {
                        if (city.userInfo.isSetNameSpecified)
                        {
                            // A CG is needed when the name is not set yet.
                            App.Game.NeedCg = !city.userInfo.isSetName;
                        }
                        // Each userInfo field is copied only under its own Specified flag. A reply
                        // carrying only name leaves id, email and the rest unchanged.
                        if (city.userInfo.idSpecified)
                        {
                            viewUser.userInfo.id = city.userInfo.id;
                        }
                        if (city.userInfo.emailSpecified)
                        {
                            viewUser.userInfo.email = city.userInfo.email;
                        }
                        if (city.userInfo.nameSpecified)
                        {
                            viewUser.userInfo.name = city.userInfo.name;
                        }
                        if (city.userInfo.iconSpecified)
                        {
                            viewUser.userInfo.icon = city.userInfo.icon;
                        }
                        if (city.userInfo.reg_finishedSpecified)
                        {
                            viewUser.userInfo.reg_finished = city.userInfo.reg_finished;
                        }
                        if (city.userInfo.tutorial_finishedSpecified)
                        {
                            viewUser.userInfo.tutorial_finished = city.userInfo.tutorial_finished;
                        }
                        if (city.userInfo.signSpecified)
                        {
                            viewUser.userInfo.sign = city.userInfo.sign;
                        }
                        if (city.userInfo.iconSpecified)
                        {
                            viewUser.userInfo.icon = city.userInfo.icon;
                        }
                        if (city.userInfo.sexSpecified)
                        {
                            viewUser.userInfo.sex = city.userInfo.sex;
                        }
                        if (city.userInfo.vipSpecified)
                        {
                            viewUser.userInfo.vip = city.userInfo.vip;
                        }
                        if (city.userInfo.serverIdSpecified)
                        {
                            viewUser.userInfo.serverId = city.userInfo.serverId;
                        }
                    }
                    // Rank and score are set again on the arena object already assigned above, so
                    // these lines have no further effect.
                    if (city.arena != null)
                    {
                        if (city.arena.rankSpecified)
                        {
                            viewUser.arena.rank = city.arena.rank;
                        }
                        if (city.arena.scoreSpecified)
                        {
                            viewUser.arena.score = city.arena.score;
                        }
                    }
                    if (city.instance != null)
                    {
                        // instance, raidInstance and userRaidTower are not stored on viewUser
                        // here. Each goes straight to its own data system's UpdateData.
                        DataSysAdventure advnture = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
                        advnture.UpdateData(city.instance);
                    }
                    if (city.raidInstance != null)
                    {
                        DataSysEventAdventure eventAdventure = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_EVENT_ADVENTURE) as DataSysEventAdventure;
                        eventAdventure.UpdateData(city.raidInstance);
                    }
                    if (city.userRaidTower != null)
                    {
                        DataSysTowerRaid raid = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
                        raid.UpdateData(city.userRaidTower);
                    }
                    if (city.starChest != null)
                    {
                        viewUser.starChest = city.starChest;
                    }
                    // The change event fires after all city fields are applied, so listeners see
                    // the complete state.
                    user.TriggerChangeEvent();
                    // This event is sent on every reply that has a city block, whether or not any
                    // hero field changed.
                    App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateHeroToBattleIndicator"));
                    if ((city.arenaOpps != null) && (city.arenaOpps.Count > 0))
                    {
                        DataSysBattleList battleList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BATTLELIST) as DataSysBattleList;
                        battleList.BattleItemInfos.Clear();
                        foreach (PBViewPVPOpponent opponent in city.arenaOpps)
                        {
                            BattleItemInfo info = new BattleItemInfo();
                            info.Opponent = opponent;
                            // The player's own entry in the opponent list is marked as self.
                            if (info.Opponent.userSimple.id == user.ViewUser.userInfo.id)
                            {
                                info.Self = true;
                            }
                            else
                            {
                                info.Self = false;
                            }
                            // Opponents are keyed by userSimple.id, and the list is rebuilt only
                            // after the change event has fired.
                            if (!battleList.BattleItemInfos.ContainsKey(info.Opponent.userSimple.id))
                            {
                                battleList.BattleItemInfos.Add(info.Opponent.userSimple.id, info);
                            }
                        }
                        // Refreshes only when the battle list frame is open on tab 0.
                        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BattleListFrame) && (BattleListFrame.Instance.CurTab == 0))
                        {
                            BattleListFrame.Instance.Refresh();
                        }
                    }
                }
                if (response.serverSpecified)
                {
                    // Later requests use the new server address.
                    App.HttpManager.Url = response.server;
                }
                // An empty chat address is ignored, so the chat manager keeps whatever it was
                // given before.
                if (response.chatServerSpecified && !string.IsNullOrEmpty(response.chatServer))
                {
                    ChatManager.Instance.OnReceiveChatServerURL(response.chatServer);
                }
                if ((response.globalNotifications != null) && (response.globalNotifications.Count > 0))
                {
                    // Notifications are appended and never cleared here. The same notice sent in
                    // two replies appears twice.
                    user.Notifications.AddRange(response.globalNotifications);
                    // Global notices are appended and then sorted by priority, highest first. The
                    // subtraction assumes priorities are small enough not to overflow.
                    user.Notifications.Sort((a, b) => (b.priority - a.priority));
                }
            }
        }

        /// <summary>
        /// Handle calls this on every applied reply, after creates, updates and deletes and before
        /// notices. It needs hasMailIdSpecified and hasMailId both true, and it passes the whole ID
        /// list to MailController in one call.
        /// </summary>
        public static void TryParseMailIDs(PBCommonResponse response)
        {
            // Mail IDs are processed only when a token exists. The text built here is never
            // output.
            if (response.hasMailIdSpecified && response.hasMailId && (DataSysUser.Token != null))
            {
                MailController.Instance.ProcessMailIDData(response.mailIds);
                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format("Got {0} Mail ID(s): ", response.mailIds.Count));
                foreach (long mailId in response.mailIds)
                {
                    sb.Append(mailId + " ");
                }
            }
        }

    }
}
