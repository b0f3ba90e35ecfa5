/*
 * Drives a sequence of crusade battles replayed from PlaybackData. SetCrusadePlaybacks loads the
 * battles and snapshots the user's fighted heroes. AddCrusadeResultAndCheckFinish turns each
 * finished battle into a PBBattleResultMessage, updates crusade hero state and advances the battle
 * index, and ResetCrusade1v1 rolls that progress back. The stored results also answer HP and
 * energy queries for enemy heroes. Separately, one playback can be written to and read from a
 * length-prefixed protobuf file in a record folder, which is chosen by platform when the instance
 * is constructed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using VALRORIO;
using VALRORIO.Data;
using view;
using com.zenmera.ralrorex;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysPlayBackData : DataSys
    {
        /// <summary>
        /// Appended after the sanitized name when saving; loading reads a file named by this
        /// constant alone.
        /// </summary>
        const string PlayBack_UserInfoData = "playback.dat";

        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static view.PBViewPVPOpponent LootTarget;
        public static int LootFragmentId;

        public static InstanceLevelData NextLevelData = null;
        public static List<int> LootNotInBattleHeros = new List<int>();
        public static List<int> ArenaNotInBattleHeros = new List<int>();
        public static List<long> fightHeros = new List<long>();
        public static List<int> AllianceBattleNotInBattleHeros = new List<int>();

        /// <summary>
        /// Battles to play, in order; crusadeBattleIndex points into this list.
        /// </summary>
        public List<PlaybackData> CrusadePlaybacks = new List<PlaybackData>();
        public List<PlaybackData> CrusadePlaybacksResult = new List<PlaybackData>();
        /// <summary>
        /// One message per recorded battle, in play order; the last entry holds the most recent
        /// enemy HP and energy.
        /// </summary>
        public List<PBBattleResultMessage> CrusadeBattleResults = new List<PBBattleResultMessage>();

        int crusadeBattleIndex;
        public bool InChallenge;
        bool IsCrusadeNextLevel;
        /// <summary>
        /// Copy of crusade.fightedHeros taken in SetCrusadePlaybacks so that ResetCrusade1v1 can
        /// restore it.
        /// </summary>
        List<int> orgFightedHeros = new List<int>();

        //------1V1-------
        public PBViewHero Select1v1Hero;

        public DataSysPlayBackData(int id)
            : base(id)
        {
            // The record folder is resolved and created here, before any save or load.
            InitRecordPath();
        }

        public void SetCrusadePlaybacks(List<PlaybackData> playbacks, bool next = false)
        {
            // Starts a fresh round: the index and all three lists are reset before the new battles
            // are added.
            crusadeBattleIndex = 0;
            CrusadePlaybacks.Clear();
            CrusadePlaybacksResult.Clear();
            CrusadeBattleResults.Clear();
            CrusadePlaybacks.AddRange(playbacks);

            IsCrusadeNextLevel = next;

            //保存一轮冒险最开始的战斗状态
            DataSysUser userData = App.Game.DataSysMgr.DataSysUser;
            orgFightedHeros.Clear();
            orgFightedHeros.AddRange(userData.ViewUser.crusade.fightedHeros);
        }

        /// <summary>
        /// Undoes a round: every value in any recorded leftDead list is removed from deadHeros,
        /// fightedHeros returns to the snapshot, and the index and results are cleared, while
        /// CrusadePlaybacks is kept for replay.
        /// </summary>
        public void ResetCrusade1v1()
        {
            var crusade = App.Game.DataSysMgr.DataSysUser.ViewUser.crusade;
            foreach (PBBattleResultMessage result in CrusadeBattleResults)
            {
                crusade.deadHeros.RemoveAll(e => result.leftDead.Contains(e));
            }
            crusade.fightedHeros.Clear();
            crusade.fightedHeros.AddRange(orgFightedHeros);
            crusadeBattleIndex = 0;
            InChallenge = false;
            CrusadePlaybacksResult.Clear();
            CrusadeBattleResults.Clear();
        }

        public bool HasCrusadeNextLevel()
        {
            return IsCrusadeNextLevel;
        }

        public int GetCrusadeBattleIndex()
        {
            return crusadeBattleIndex;
        }

        public PlaybackData GetCurrentCrusadePlayback()
        {
            // Null once every battle has been recorded.
            if (crusadeBattleIndex >= CrusadePlaybacks.Count)
            {
                return null;
            }
            return CrusadePlaybacks[crusadeBattleIndex];
        }

        public List<WarriorInfo> GetAllRightWarriors()
        {
            List<WarriorInfo> warriors = new List<WarriorInfo>();
            foreach (PlaybackData Playback in CrusadePlaybacks)
            {
                ArmyInfo rightArmyInfo = new ArmyInfo();
                // Each playback's right army is rebuilt from its own data and versionId, and the
                // warriors are concatenated in battle order.
                rightArmyInfo.Initiate(PlaybackElem.ToIntsInts(Playback.rightArmyData.ToArray()), Playback.versionId);
                warriors.AddRange(rightArmyInfo.AllWarriors);
            }

            return warriors;
        }

        /// <summary>
        /// Records one battle and returns true when the round is over. The message and the deads
        /// list are filled before the code branches on level type. Type 1 advances the index on
        /// every battle. Other types advance only on a left win; on a loss they mark dead heroes
        /// and finish once all crusade heroes are dead. With three playbacks of type 1, the third
        /// call makes the index 3 and returns true.
        /// </summary>
        public bool AddCrusadeResultAndCheckFinish(PlaybackData data, BattleManager manager, List<Pair<int, bool>> deads)
        {
            var userData = App.Game.DataSysMgr.DataSysUser;
            CrusadePlaybacksResult.Add(data);

            bool finished = false;

            PBBattleResultMessage resultMsg = new PBBattleResultMessage();
            BattleResult battleResult = manager.Result;
            bool isLeftWin = battleResult.IsLeftWin;
            resultMsg.leftWin = isLeftWin;

            if (userData.GetCurrentCrusadeLevelType() != 1)
            {
                // A constraint failure counts every surviving left warrior as dead and empties the
                // left heroes, so the message lists no left survivors.
                if (manager.FailedByConstrain)
                {
                    battleResult.LeftDeadWarriors.AddRange(battleResult.LeftLiveWarriors);
                    battleResult.LeftLiveWarriors.Clear();
                    manager.LeftArmy.Heros.Clear();
                }
            }
            // Each warrior contributes a left, top, type triple, or nothing when it is off the
            // grid (see GetLayoutData).
            battleResult.LeftLiveWarriors.ForEach(e => resultMsg.leftLive.AddRange(GetLayoutData(e)));
            battleResult.LeftDeadWarriors.ForEach(e =>
            {
                // deads receives (type, true) for left-side deaths and (type, false) for
                // right-side ones.
                deads.Add(new Pair<int, bool>(e.config.type, true));
                resultMsg.leftDead.AddRange(GetLayoutData(e));
            });
            battleResult.RightLiveWarriors.ForEach(e => resultMsg.rightLive.AddRange(GetLayoutData(e)));
            battleResult.RightDeadWarriors.ForEach(e =>
            {
                deads.Add(new Pair<int, bool>(e.config.type, false));
                resultMsg.rightDead.AddRange(GetLayoutData(e));
            });

            // Hero snapshots are taken after the constraint handling, so a cleared left army
            // yields no left heroes.
            setHeroInfo(manager.LeftArmy.Heros, resultMsg.leftLiveHeros);
            setHeroInfo(manager.RightArmy.Heros, resultMsg.rightLiveHeros);

            CrusadeBattleResults.Add(resultMsg);


            if (userData.GetCurrentCrusadeLevelType() == 1)//冒险
            {
                crusadeBattleIndex++;
                finished = crusadeBattleIndex == CrusadePlaybacks.Count;
            }
            else
            {
                if (isLeftWin)
                {
                    crusadeBattleIndex++;
                    finished = crusadeBattleIndex == CrusadePlaybacks.Count;
                    foreach (PBBattleResultMessage.PBBattleHero hero in resultMsg.leftLiveHeros)
                    {
                        userData.Update1v1CrusadeHeroInfo(hero);
                    }
                }
                else
                {
                    foreach (int heroGid in resultMsg.leftDead)
                    {
                        // leftDead holds flattened triples, so only the values that IsHero accepts
                        // are added to deadHeros.
                        if (((GlobalType)heroGid).IsHero())
                        {
                            userData.ViewUser.crusade.deadHeros.Add(heroGid);
                        }
                    }
                    if (userData.IsCrusadeHerosAllDead())
                    {
                        finished = true;
                    }
                }
            }

            if (finished)
            {
                // Finishing ends the challenge and drops the next-level flag set by
                // SetCrusadePlaybacks.
                InChallenge = false;
                IsCrusadeNextLevel = false;
            }

            return finished;
        }

        // 使用野怪的HP和Energy来更新数据
        public void CompleteCrusadeEnemy(WarriorInfo warrior)
        {
            if (CrusadeBattleResults.Count <= 0)
            {
                return;
            }
            // Only the latest result is consulted; heroes are matched by their initial grid cell,
            // which getBattleHeroInfo stored truncated to int.
            var result = CrusadeBattleResults[CrusadeBattleResults.Count - 1];
            int pos = result.rightLiveHeros.FindIndex(e => e.left == (int)warrior.leftGrid && e.top == (int)warrior.topGrid);
            if (pos != -1)
            {
                PBBattleResultMessage.PBBattleHero hero = result.rightLiveHeros[pos];
                warrior.serverHp = hero.currentHp;
                warrior.serverEnergy = hero.currentEnergy;
            }
        }

        /// <summary>
        /// Reports an enemy hero's progress in three steps. If it is dead in any recorded result,
        /// hp is -1 and energy 0. If it is alive in the latest result, both values are current over
        /// max, so 150 of 300 HP gives 0.5. Otherwise, before any battle, hp is 1 and energy is the
        /// warrior's EnergyRate, or 0 if no playback contains that type.
        /// </summary>
        public void GetCrusadeRightHeroHPEnProgress(int heroGid, out float hp, out float energy)
        {
            foreach (PBBattleResultMessage result in CrusadeBattleResults)
            {
                int position = result.rightDead.FindIndex(e => e == heroGid);
                if (position != -1)
                {
                    hp = -1;
                    energy = 0;
                    return;
                }
            }

            int count = CrusadeBattleResults.Count;
            if (count > 0)
            {
                PBBattleResultMessage result = CrusadeBattleResults[count - 1];
                int position = result.rightLiveHeros.FindIndex(e => e.gid == heroGid);
                if (position != -1)
                {
                    PBBattleResultMessage.PBBattleHero hero = result.rightLiveHeros[position];
                    hp = (float)hero.currentHp / hero.maxHp;
                    energy = (float)hero.currentEnergy / hero.maxEnergy;

                    return;
                }
            }

            // 刚开始冒险还没有打的时候
            List<VALRORIO.Warrior> warriors = new List<VALRORIO.Warrior>();

            foreach (PlaybackData Playback in CrusadePlaybacks)
            {
                ArmyInfo rightArmyInfo = new ArmyInfo();
                rightArmyInfo.Initiate(PlaybackElem.ToIntsInts(Playback.rightArmyData.ToArray()), Playback.versionId);
                warriors.AddRange(VALRORIO.Utils.ArmyHelper.CreateAll(rightArmyInfo));
            }

            // The first warrior of that type across all playbacks supplies the energy rate.
            int pos2 = warriors.FindIndex(e => e.Type == heroGid);
            if (pos2 != -1)
            {
                hp = 1;
                energy = warriors[pos2].EnergyRate;

                return;
            }

            hp = 1;
            energy = 0;
        }

        private List<int> GetLayoutData(WarriorInfo warrior)
        {
            List<int> layout = new List<int>();
            // A warrior is recorded as [round(left), round(top), type] only when both grid
            // coordinates lie within 0.0001 of a whole number: 3.00005 becomes 3, while 3.4 yields
            // an empty list and the warrior is left out.
            if (Mathf.Abs(Mathf.Round(warrior.leftGrid) - warrior.leftGrid) < 0.0001
                && Mathf.Abs(Mathf.Round(warrior.topGrid) - warrior.topGrid) < 0.0001)
            {
                layout.Add((int)Mathf.Round(warrior.leftGrid));
                layout.Add((int)Mathf.Round(warrior.topGrid));
                layout.Add(warrior.Type);
            }

            return layout;
        }

        /// <summary>
        /// Truncates HP but keeps any positive value at 1 or more, so 0.4 reports 1 and a living
        /// hero is never sent as 0; zero or negative gives 0.
        /// </summary>
        private int getHpInt(float hp)
        {
            int intHp = (int)hp;
            if (hp > 0)
            {
                return intHp > 0 ? intHp : 1;
            }
            return 0;
        }

        private view.PBBattleResultMessage.PBBattleHero getBattleHeroInfo(Hero hero)
        {
            view.PBBattleResultMessage.PBBattleHero info = new view.PBBattleResultMessage.PBBattleHero();
            info.gid = hero.Config.type;
            // Energy is truncated toward zero.
            info.currentEnergy = (int)hero.Energy;
            info.maxEnergy = (int)hero.Config.maxEnergy;
            info.currentHp = getHpInt(hero.CurrentHp);
            info.maxHp = getHpInt(hero.MaxHp);
            // The initial grid position is stored; CompleteCrusadeEnemy compares it with a
            // warrior's leftGrid and topGrid cast to int.
            info.left = (int)hero.InitialLeftGrid;
            info.top = (int)hero.InitialTopGrid;

            return info;
        }

        /// <summary>
        /// Appends to the output list without clearing it.
        /// </summary>
        private void setHeroInfo(VALRORIO.Utils.CompactArray<VALRORIO.Hero> heros, List<view.PBBattleResultMessage.PBBattleHero> outputHerosInfo)
        {
            for (int i = 0; i < heros.Count; ++i)
            {
                outputHerosInfo.Add(getBattleHeroInfo(heros.Get(i)));
            }
        }

        private com.zenmera.ralrorex.DataModelSerializer serializer = new com.zenmera.ralrorex.DataModelSerializer();

        private string localRecordPath;
        /// <summary>
        /// Explicitly define  path to hold local user serialized information.
        /// </summary>
        public void InitRecordPath()
        {
            // Desktop editors, desktop players and any other platform use the res folder beside
            // the data folder, while iOS and Android use the persistent data path; record/ is then
            // appended, and the folder is created if absent.
            switch (Application.platform)
            {
                case RuntimePlatform.OSXDashboardPlayer:
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.OSXPlayer:
                    {
                        localRecordPath = Application.dataPath + "/../res/";
                        break;
                    }
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.WindowsPlayer:
                    {
                        localRecordPath = Application.dataPath + "/../res/";
                        break;
                    }
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                    {
                        localRecordPath = Application.persistentDataPath + "/";
                        break;
                    }
                default:
                    localRecordPath = Application.dataPath + "/../res/";
                    break;
            }

            localRecordPath += "record/";
            if (!Directory.Exists(localRecordPath))
            {
                Directory.CreateDirectory(localRecordPath);
            }
        }

        public void SavePlayBackData(PlaybackData data, string name)
        {
            // Spaces become underscores and colons become hyphens before the constant suffix is
            // added, so "a b:c" saves as a_b-cplayback.dat.
            string actualPath = localRecordPath + name.Replace(" ", "_").Replace(":", "-")+PlayBack_UserInfoData;
            MemoryStream ms = new MemoryStream(2048);
            // Uses a Base128 length prefix with field number 0, the same style LoadPlayBackData
            // reads back.
            serializer.SerializeWithLengthPrefix(ms, data, typeof(PlaybackData), PrefixStyle.Base128, 0);
            byte[] buffer = ms.ToArray();
            FileStream fs;
            // An existing file is truncated so that a shorter payload leaves no stale trailing
            // bytes.
            if (File.Exists(actualPath))
            {
                fs = new FileStream(actualPath, FileMode.Truncate);
            }
            else
            {
                fs = new FileStream(actualPath, FileMode.OpenOrCreate);
            }

            fs.Write(buffer, 0, buffer.Length);

            fs.Flush();
            fs.Close();
        }

        public PlaybackData LoadPlayBackData()
        {
            PlaybackData result = null;
            string actualPath = localRecordPath + PlayBack_UserInfoData;
            if (File.Exists(actualPath))
            {
                FileStream fs = new FileStream(actualPath, FileMode.OpenOrCreate);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int)fs.Length);

                MemoryStream ms = new MemoryStream(buffer);
                
                // Walks every length-prefixed item in the file and keeps the last one; result
                // stays null when the file is absent or holds no items.
                foreach (PlaybackData user in serializer.DeserializeItems<PlaybackData>(ms, PrefixStyle.Base128, 0))
                {
                    result = user;
                }

                fs.Flush();
                fs.Close();
            }

            return result;
        }
    }
}
