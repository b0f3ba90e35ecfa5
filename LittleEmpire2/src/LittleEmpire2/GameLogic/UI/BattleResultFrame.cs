/*
 * Shows the end-of-battle result panel. Static fields are filled before the frame opens, and
 * Active pushes the dead-warrior lists and the grouped, sorted rewards into the UI wrapper.
 * Message handlers then close the panel, replay the battle, or start the next instance or crusade
 * fight. SetReward flattens rewards into the static rewards list, which Active reads in strides of
 * three and DeActive clears, so rewards must be set again before each showing. Active saves and
 * overrides InputMgr.ForceUIPenerate and DeActive restores it, so the two calls must stay paired.
 */
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.GameState;
using view;
using LittleEmpire2.Base.InputManager;

namespace LittleEmpire2.GameLogic.UI
{
    class BattleResultFrame : GUIFrame
    {
        /// <summary>
        /// Summary of the last battle, read by Active, which skips all list building when it is
        /// null. It is static, so it outlives any one frame instance.
        /// </summary>
        public static PBBattleSummaryMessage Summary = new PBBattleSummaryMessage();
        /// <summary>
        /// Flat list of reward triples (gid, count, level) written by SetReward; for example, two
        /// rewards give six entries.
        /// </summary>
        public static List<int> rewards = new List<int>();
        public static List<long> heroLevelUps = new List<long>();
        public static BattleResultFrame Instance = null;
        public static List<long> carriedHeros = new List<long>();
        /// <summary>
        /// Value of InputMgr.ForceUIPenerate saved by Active so that DeActive can put it back.
        /// </summary>
        public bool OldForceUIPenerateSetting;
        public static int starNum = 0;
        public static int score =0;
        public static int CrossPvpDeltaScore = 0;
        public static int CrossPvpWinCount = 0;
        public static int danGradingChangeState = 0; //0=不变化 1＝升级 2＝降级

        public BattleResultFrame(int id)
            : base(id)
        {
            // Each construction overwrites the static Instance, so it points at the most recently
            // created frame.
            Instance = this;
            isModal = true;
            haveShowAnimation = false;
            needBlurScene = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // Each handler registered here has a matching unregister call in UnRegisterHandlers;
            // the two lists must stay in sync or a handler stays attached.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseBattleResultMsg"), HandleCloseMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseSceneAndBattleResultMsg"), CloseSceneAndBattleResultMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("BattleResultPlayPlayBack"), HandlePlayPlayBackMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("StartNextInstance"), HandleStartNextInstance);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseBattleResultMsg"), HandleCloseMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseSceneAndBattleResultMsg"), CloseSceneAndBattleResultMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BattleResultPlayPlayBack"), HandlePlayPlayBackMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("StartNextInstance"), HandleStartNextInstance);
        }

        public override void DeActive()
        {
            base.DeActive();
            // Restores the input setting saved in Active. Because rewards is cleared here,
            // reopening without a new SetReward shows no reward items.
            InputMgr.ForceUIPenerate = OldForceUIPenerateSetting;
            rewards.Clear();
        }

        public void CloseFrame()
        {
            // Shares the close path with the message handler, which never reads its argument, so
            // null is passed.
            HandleCloseMessage(null);
        }

        public override void Active()
        {
            base.Active();
            // The old value must be saved before the override on the next line, otherwise DeActive
            // would restore false.
            OldForceUIPenerateSetting = InputMgr.ForceUIPenerate;
            InputMgr.ForceUIPenerate = false;
            Battle3DState.AutoSkipThisBattle = false;
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleMainFrame);

            if (Summary != null)
            {
                // ClearAll receives the playback from the active battle state, or null when the
                // active state is not a battle.
                CallWapperFunction("ClearAll", GetReplay());
                CallWapperFunction("SetResult", Summary.leftWin);
                if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
                {
                    CrusadeFrame.lastBattleWin = Summary.leftWin;
                }

                DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                // Because && binds tighter than ||, own dead warriors are listed for alliance
                // battles and crusades at any level. For other types they are listed only when the
                // type is neither arena nor loot and the user level is at least
                // rookieProtectEndLevel.
                if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eAllianceBattle ||
                    Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade ||
                    Battle3DState.CurrentBattleType != Battle3DState.EBattleType.eArena &&
                    Battle3DState.CurrentBattleType != Battle3DState.EBattleType.eLoot &&
                    user.ViewUser.level >= App.Game.ConfigureMgr.Cfg.globalConf.rookieProtectEndLevel)
                {
                    // leftWarriorDead holds (gid, count) pairs, and stepping by two reads one pair
                    // per item; for example, [a, 3, b, 1] gives two items.
                    for (int i = 0; i < Summary.leftWarriorDead.Count; i += 2)
                    {
                        var info = new BattleResultInfo();
                        info.Gid = Summary.leftWarriorDead[i];
                        info.Num = Summary.leftWarriorDead[i + 1];
                        CallWapperFunction("AddMyDeadWarriorItem", info);
                    }
                }

                for (int i = 0; i < Summary.rightWarriorDead.Count; i += 2)
                {
                    var info = new BattleResultInfo();
                    info.Gid = Summary.rightWarriorDead[i];
                    info.Num = Summary.rightWarriorDead[i + 1];
                    CallWapperFunction("AddEnemyDeadWarriorItem", info);
                }

                List<BattleResultInfo> ri = new List<BattleResultInfo>();
                List<BattleResultInfo> resourceList = new List<BattleResultInfo>();
                List<BattleResultInfo> goldData = new List<BattleResultInfo>();
                List<BattleResultInfo> soulInfo = new List<BattleResultInfo>();
                List<BattleResultInfo> artifactInfo = new List<BattleResultInfo>();
                List<BattleResultInfo> fragmentInfo = new List<BattleResultInfo>();
                List<BattleResultInfo> equipInfo = new List<BattleResultInfo>();
                List<BattleResultInfo> gemInfo = new List<BattleResultInfo>();
                List<BattleResultInfo> itemInfo = new List<BattleResultInfo>();

                // Cleared here and refilled only for crusade battles, so after any other battle
                // type it stays empty.
                CrusadeFrame.lastWinRewards.Clear();
                // Each triple from SetReward is routed into one bucket, and branch order matters
                // because the first matching test wins.
                for (int i = 0; i < rewards.Count; i += 3)
                {
                    var info = new BattleResultInfo();
                    info.Gid = rewards[i];
                    info.Num = rewards[i + 1];
                    info.Level = rewards[i + 2];
                    
                    // These two fixed gids go into their own lists without a sort key, so they
                    // keep their reward order and are shown ahead of every sorted group.
                    if (info.Gid == 98000002)
                    {
                        ri.Add(info);
                    }
                    else if(info.Gid == 98000001)
                    {
                        goldData.Add(info);
                    }
                    else if (info.Gid == 98000014)
                    {
                        // These two gids only update counters in the UI and join no reward list,
                        // though a crusade still records them below.
                        CallWapperFunction("RefreshAllianceCoin", info.Num);
                    }
                    else if(info.Gid == 98000015)
                    {
                        CallWapperFunction("RefreshAllianceHonor", info.Num);
                    }
                    else if (DataSysUser.IsSoul(info.Gid))
                    {
                        info.SortIndex = App.Game.ConfigureMgr.GetSoulConf(info.Gid).quality;
                        soulInfo.Add(info);
                    }
                    else if (DataSysUser.IsArtifact(info.Gid))
                    {
                        info.SortIndex = App.Game.ConfigureMgr.GetArtifactConf(info.Gid).quality;
                        artifactInfo.Add(info);
                    }
                    else if (DataSysUser.IsArtifactFragment(info.Gid))
                    {
                        // Fragments sort by the quality of what they synthesise into, looked up as
                        // a scroll if it is one, otherwise as an artifact.
                        int synthesisArtifactGid = App.Game.ConfigureMgr.GetArtifactFragmentConf(info.Gid).synthesisArtifactGid;
                        if (DataSysUser.IsScorll(synthesisArtifactGid))
                            info.SortIndex = App.Game.ConfigureMgr.GetScrollConf(synthesisArtifactGid).quality;
                        else
                            info.SortIndex = App.Game.ConfigureMgr.GetArtifactConf(synthesisArtifactGid).quality;
                        fragmentInfo.Add(info);
                    }
                    else if (DataSysUser.IsEquip(info.Gid))
                    {
                        info.SortIndex = App.Game.ConfigureMgr.GetEquipConf(info.Gid).quality;
                        equipInfo.Add(info);
                    }
                    else if(DataSysUser.IsGem(info.Gid))
                    {
                        // Gems sort by their own reward level rather than by a configured quality.
                        info.SortIndex = info.Level;
                        gemInfo.Add(info);
                    }
                    else if(DataSysUser.IsItem(info.Gid))
                    {
                        info.SortIndex = App.Game.ConfigureMgr.GetItemConf(info.Gid).showId;
                        itemInfo.Add(info);
                    }
                    else
                    {
                        // The continue also skips the crusade record below, so these two gids are
                        // dropped entirely; any other unmatched gid joins the item list.
                        if (info.Gid == 98000006 || info.Gid == 98000005)
                            continue;
                        itemInfo.Add(info);
                    }

                    // For crusades, every reward that reaches this point is copied to
                    // CrusadeFrame.lastWinRewards in its original order.
                    if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
                    {
                        PBViewReward reward = new PBViewReward();
                        reward.type = info.Gid;
                        reward.count = info.Num;
                        reward.level = info.Level;
                        CrusadeFrame.lastWinRewards.Add(reward);
                    }
                }

                // Each group is sorted by DefaultComparator; List.Sort is not stable, so rewards
                // with equal keys may change their relative order.
                if (soulInfo.Count > 0)
                    soulInfo.Sort(DefaultComparator);
                if (artifactInfo.Count > 0)
                    artifactInfo.Sort(DefaultComparator);
                if (fragmentInfo.Count > 0)
                    fragmentInfo.Sort(DefaultComparator);
                if (equipInfo.Count > 0)
                    equipInfo.Sort(DefaultComparator);
                if (gemInfo.Count > 0)
                    gemInfo.Sort(DefaultComparator);
                if (itemInfo.Count > 0)
                    itemInfo.Sort(DefaultComparator);

                // Final display order is the first fixed-gid list, then goldData, souls,
                // artifacts, fragments, equipment, gems and items.
                ri.AddRange(goldData);
                ri.AddRange(soulInfo);
                ri.AddRange(artifactInfo);
                ri.AddRange(fragmentInfo);
                ri.AddRange(equipInfo);
                ri.AddRange(gemInfo);
                ri.AddRange(itemInfo);

                for (int i = 0; i < ri.Count;++i )
                {
                    CallWapperFunction("AddRewardItem", ri[i]);
                }
            }

            // Runs whether or not Summary was set.
            App.SoundMgr.StopBkMusic();
        }

        /// <summary>
        /// Orders by SortIndex from high to low. For keys 3 and 5, comparing 3 with 5 returns 1, so
        /// 3 sorts after 5; equal keys return 0.
        /// </summary>
        private int DefaultComparator(BattleResultInfo lhs, BattleResultInfo rhs)
        {
            if (lhs.SortIndex == rhs.SortIndex)
            {
                return 0;
            }
            return lhs.SortIndex < rhs.SortIndex ? 1 : -1;
        }


        private void CloseSceneAndBattleResultMsg(GUIMsg msg)
        {
            // Switches straight to the home state; unlike HandleCloseMessage, it neither
            // deactivates this frame nor calls BattleQuit.
            App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam(),true,false);
        }

        private void HandleCloseMessage(GUIMsg msg)
        {
            // The frame is deactivated before BattleQuit, and the quit is sent only while a battle
            // state is still active.
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame);
            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
               (App.Game.GameStateMgr.ActiveState as Battle3DState).BattleQuit();
            }
        }

        private void HandlePlayPlayBackMessage(GUIMsg msg)
        {
            // The replay starts before the frame closes, and for battle reports the main battle
            // frame then refreshes its user info.
            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
                (App.Game.GameStateMgr.ActiveState as Battle3DState).Replay();
            }
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame);
            if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eBattleReport)
            {
                BattleMainFrame.Instance.CallWapperFunction("RefreshUserInfo");
            }
        }

        public void HandleStartNextInstance(GUIMsg msg)
        {
            if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eInstance)
            {
                // Moves the stored level config to the following one; the island index is updated
                // only when a next level exists.
                Battle3DState.CurrInstanceLevelConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetNextLevelConfig(Battle3DState.CurrInstanceLevelConfig);
                if (Battle3DState.CurrInstanceLevelConfig != null)
                {
                    AdventureChapterState.CurrentIslandIndex = App.Game.ConfigureMgr.InstanceConfMgr.GetIslandIndexByID(Battle3DState.CurrInstanceLevelConfig.InstanceID);
                }
                DataSysAdventure adventureData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;

                // Caps the chosen difficulty at the rank reached on the new level: difficulty 3
                // with rank 2 becomes 2, while a lower difficulty is kept.
                int curDifficulty = adventureData.GetLevelRank(Battle3DState.CurrInstanceLevelConfig.LevelID);
                if(Battle3DState.InstanceDifficulty > curDifficulty){
                    Battle3DState.InstanceDifficulty = curDifficulty;
                }

                InstanceConfig insConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfig(Battle3DState.CurrInstanceLevelConfig.InstanceID);
                // Entering the first level of an instance clears the adventure data's newly opened
                // marker.
                if (insConfig != null && insConfig.MinLevelID == Battle3DState.CurrInstanceLevelConfig.LevelID)
                {
                    adventureData.ResetNewlyOpenInstance();
                }

                // The prepare request for the new level is sent last, after the difficulty and the
                // marker are settled.
                LittleEmpire2.GameLogic.HttpMsgSender.HttpBattleSender.InstancePrepareRequest(Battle3DState.CurrInstanceLevelConfig.LevelID);
            }
            else if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
            {
                DataSysPlayBackData dataSys = App.Game.DataSysMgr.DataSysPlayback;
                // A crusade continues by entering a new crusade battle with the current crusade
                // playback.
                Battle3DState.EnterBattle(Battle3DState.EBattleType.eCrusade, dataSys.GetCurrentCrusadePlayback(), true, false, true);
            }
        }


        /// <summary>
        /// Returns the active battle state's result playback, or null when the active state is not
        /// a Battle3DState.
        /// </summary>
        private VALRORIO.Data.PlaybackData GetReplay()
        {
            VALRORIO.Data.PlaybackData ret = null;
            var battleState = App.Game.GameStateMgr.ActiveState as Battle3DState;
            if (battleState != null)
            {
                ret = battleState.GetResultPlayback();
            }
            return ret;
        }

        public override bool OnAndroidBackButton()
        {
            // Same close sequence as HandleCloseMessage, but it deactivates by this frame's own ID
            // and then returns true.
            App.Game.GUIFrameMgr.DeActive(ID);
            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
                (App.Game.GameStateMgr.ActiveState as Battle3DState).BattleQuit();
            }
            return true;
        }

        /// <summary>
        /// Replaces the previous rewards with one (type, count, level) triple per entry, the layout
        /// that Active reads back in steps of three.
        /// </summary>
        public static void SetReward(List<PBViewReward> rds)
        {
            rewards.Clear();
            foreach(var info in rds)
            {
                rewards.Add(info.type);
                rewards.Add(info.count);
                rewards.Add(info.level);
            }
        }

    }
}
