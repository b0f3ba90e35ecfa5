/*
 * Applies server responses for battles. Each static handler takes a PBBaseMessage, reads only the
 * sub-message for its request, and does nothing unless commonResponse.success is true. Prepare
 * handlers pass the returned playback to Battle3DState.EnterBattle with the matching battle type.
 * Fight handlers copy results into static fields and UI singletons such as BattleResultFrame and
 * BattleListFrame. The instance, raid and tower fight handlers then set
 * Battle3DState.BattleResultMessageBack. Because all of this state is static or singleton, each
 * response overwrites what the previous battle left there.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using System.Collections.Generic;
using VALRORIO;
using VALRORIO.Data;
using rpc;
using view;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    /// <summary>
    /// Holds no instance state; every handler is static and is passed the whole message.
    /// </summary>
    class HttpBattleHandle
    {
        public static void HandleLayoutArmyMessageResponse(PBBaseMessage msg)
        {
        }

        /// <summary>
        /// Arena fight result: refreshes the hero list, result frame, rank data and cached
        /// playback, and rebuilds the arena opponent list when the server sends one.
        /// </summary>
        public static void HandleArenaPVPFightMessageResponse(PBBaseMessage msg)
        {
            var vMessage = msg.arenaPVPFight;
            if (vMessage.commonResponse.success)
            {
                if (vMessage.response != null)
                {
                    // Clearing before AddRange replaces the list instead of appending the previous
                    // battle's heroes.
                    DataSysPlayBackData.ArenaNotInBattleHeros.Clear();
                    DataSysPlayBackData.ArenaNotInBattleHeros.AddRange(vMessage.response.heroData);
                    if (vMessage.response.summary != null)
                    {
                        BattleResultFrame.Summary = vMessage.response.summary;
                        BattleListFrame.Instance.Win = vMessage.response.summary.leftWin;
                    }
                    else
                    {

                    }
                    BattleListFrame.Instance.NeedShowBattleRet = true;
                    BattleResultFrame.SetReward(vMessage.response.reward);
                    // If several rewards share this type, the last one's count ends up in
                    // RewardScore. If none match, RewardScore keeps whatever value it held before.
                    vMessage.response.reward.ForEach((e) =>
                    {
                        if (e.type == 98000009)
                        {
                            BattleListFrame.Instance.RewardScore = e.count;
                        }
                    });

                    // The three rank fields change only when the server marks the current rank as
                    // set; otherwise the values from an earlier fight stay.
                    if (vMessage.response.bestCurrentRankSpecified)
                    {
                        BattleListFrame.Instance.BestLastRank = vMessage.response.bestLastRank;
                        BattleListFrame.Instance.BestCurrentRank = vMessage.response.bestCurrentRank;
                        BattleListFrame.Instance.bestRankMojo = vMessage.response.bestRankMojo;
                    }

                    // The playback is cached only while the 3D battle state is active; in any
                    // other state it is dropped.
                    if (App.Game.GameStateMgr.ActiveState is Battle3DState)
                    {
                        (App.Game.GameStateMgr.ActiveState as Battle3DState).CachePlaybackAsset(vMessage.response.playback);
                    }
                    BattleListFrame.Instance.OppName = vMessage.response.oppName;

                    // A null or empty opponent list leaves the existing BattleItemInfos untouched;
                    // only a non-empty list clears and rebuilds it.
                    if (vMessage.response.opps != null && vMessage.response.opps.Count > 0)
                    {
                        DataSysBattleList battleList = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLELIST) as DataSysBattleList;
                        battleList.BattleItemInfos.Clear();

                        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
                        foreach (var dSingleOpponent in vMessage.response.opps)
                        {
                            BattleItemInfo info = new BattleItemInfo();
                            info.Opponent = dSingleOpponent;
                            // Marks the entry that belongs to the logged-in user so it can be told
                            // apart from real opponents.
                            if (info.Opponent.userSimple.id == user.ViewUser.userInfo.id)
                            {
                                info.Self = true;
                            }
                            else
                            {
                                info.Self = false;
                            }

                            // Entries are keyed by user id. A repeated id keeps its first entry,
                            // because Add would throw on a duplicate key.
                            if (battleList.BattleItemInfos.ContainsKey(info.Opponent.userSimple.id) == false)
                            {
                                battleList.BattleItemInfos.Add(info.Opponent.userSimple.id, info);
                            }
                            else
                            {

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Instance prepare: wraps the playback with the current level's id in InstanceLevelData
        /// and registers it before entering the battle.
        /// </summary>
        public static void HandlePBInstancePrepareMessageResponse(PBBaseMessage msg)
        {
            var vMessage = msg.instancePrepare;
            if (vMessage.commonResponse.success == true)
            {
                var playBack = vMessage.response.playback;
                InstanceLevelData levelData = new InstanceLevelData(playBack, Battle3DState.CurrInstanceLevelConfig.LevelID, vMessage.response.specialBattle);
                Battle3DState.PrepareInstanceData(levelData);
                bool bSwitchOnClose = false;
                // The scene-switch flag comes from the instance map when the user skips the big
                // map, and from the big map otherwise.
                if (App.Game.DataSysMgr.DataSysUser.SkipBigMap())
                {
                    bSwitchOnClose = InstanceMapFrame.Instance.SwitchSceneOnClose;
                }
                else
                {
                    bSwitchOnClose = BigMapFrame.Instance.SwitchSceneOnClose;
                }

                // The two EnterBattle calls differ only in the fourth argument, which carries the
                // scene-switch flag.
                if (bSwitchOnClose)
                {
                    Battle3DState.EnterBattle(Battle3DState.EBattleType.eInstance, playBack, true, true, true);
                }
                else
                {
                    Battle3DState.EnterBattle(Battle3DState.EBattleType.eInstance, playBack, true, false, true);
                }
            }
        }

        public static void HandlePBInstanceFightMessageResponse(PBBaseMessage msg)
        {
            var vMessage = msg.instanceFight;
            if (vMessage.commonResponse.success == true)
            {
                BattleResultFrame.score = vMessage.response.score;
                BattleResultFrame.starNum = vMessage.response.star;
                if (vMessage.response.summary != null)
                {
                    BattleResultFrame.Summary = vMessage.response.summary;
                }
                else
                {

                }
      
                BattleResultFrame.SetReward(vMessage.response.reward);
                // Cleared first so level-ups from a previous battle are not shown again.
                BattleResultFrame.heroLevelUps.Clear();
                BattleResultFrame.heroLevelUps.AddRange(vMessage.response.heroLevelUp);

                // A nextLevelId of 0 means there is no next level. Setting null keeps a stale next
                // level from being reused.
                if (vMessage.response.nextLevelId != 0)
                {
                    DataSysPlayBackData.NextLevelData = new InstanceLevelData(vMessage.response.nextLevelplayback, vMessage.response.nextLevelId, vMessage.response.nextLevelSpecialBattle);
                }
                else
                {
                    DataSysPlayBackData.NextLevelData = null;
                }

                // Set only after every result field has been stored, so anything waiting on this
                // flag sees complete data.
                Battle3DState.BattleResultMessageBack = true;
            }
        }

        public static void HandlePBRaidInstancePrepareMessage(PBBaseMessage msg)
        {
            var vMessage = msg.raidInstancePrepare;
            if (vMessage.commonResponse.success == true)
            {
                // Raid prepare enters the battle directly, with false as the fourth argument.
                Battle3DState.EnterBattle(Battle3DState.EBattleType.eRaidInstance, vMessage.response.playback, true, false, true);
            }
        }

        public static void HandlePBRaidInstanceFightMessage(PBBaseMessage msg)
        {
            var vMessage = msg.raidInstanceFight;
            if (vMessage.commonResponse.success == true)
            {
                foreach (var gift in vMessage.response.reward)
                {

                }

                // The whole response is handed to the adventure result frame instead of to
                // BattleResultFrame.
                EventAdventrueResultFrame.Instance.FightResult = vMessage.response;
                Battle3DState.BattleResultMessageBack = true;

                // The next playback is stored only for the adventure raid type; other raid types
                // ignore it.
                if (Battle3DState.CurrRaidType == (int)RaidInstanceType.RIT_Adventure)
                {
                    DataSysEventAdventure eventAdventure = (DataSysEventAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_EVENT_ADVENTURE);
                    eventAdventure.NextPlayback = vMessage.response.nextPlayback;
                }

            }
        }

        public static void HandlePBEliteInstancePrepareMessage(PBBaseMessage msg)
        {
        }

        public static void HandlePBEliteInstanceFightMessage(PBBaseMessage msg)
        {
        }

        public static void HandleTowerRaidFightMessage(PBBaseMessage msg)
        {
            var vMessage = msg.raidTowerFight;
            if (vMessage.commonResponse.success == true)
            {
                // Tower results fill the shared result frame and raise the same completion flag as
                // instance fights.
                BattleResultFrame.Summary = vMessage.response.summary;
                BattleResultFrame.SetReward(vMessage.response.reward);
                Battle3DState.BattleResultMessageBack = true;
            }
        }

        public static void HandleWorldBossPrepare1Message(PBBaseMessage msg)
        {
            var vMessage = msg.worldBossPrepare;
            if (vMessage.commonResponse.success == true)
            {
                var playBack = vMessage.response.playback;

                Battle3DState.EBattleType bType = Battle3DState.EBattleType.eWorldBoss;

                // World boss prepare passes true as the fourth argument, unlike the raid prepare
                // handler.
                Battle3DState.EnterBattle(bType, playBack, true, true, true);
            }
        }

        public static void HandleWorldBossFightMessage(PBBaseMessage msg)
        {
            var vMessage = msg.worldBossReplay;
            if (vMessage.commonResponse.success == true)
            {
                // ReplayData is replaced only when a summary is present; otherwise the frame keeps
                // its earlier replay.
                if (vMessage.response.summary != null)
                {
                    WorldBossResultFrame.Instance.ReplayData = vMessage.response;
                }
                else
                {

                }

                if (App.Game.GameStateMgr.ActiveState is Battle3DState)
                {
                    (App.Game.GameStateMgr.ActiveState as Battle3DState).CachePlaybackAsset(vMessage.response.playback);
                }
            }
        }
    }
}
