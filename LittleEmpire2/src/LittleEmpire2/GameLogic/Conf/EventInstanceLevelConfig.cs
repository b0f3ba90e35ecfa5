/*
 * Describes one level of an event instance for scene setup through ISceneInfo. Gameplay values
 * come straight from a PBRaidLevelConf, while scene, color and fog values are read on demand from
 * an InstanceArtConfig looked up by ArtID. The art record is fetched through
 * App.Game.ConfigureMgr.InstanceConfMgr the first time any of those properties is read, and is
 * then reused. Rewards are rebuilt from a flat list of alternating type and count values.
 */
using System;
using System.Collections.Generic;
using config;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using Random = UnityEngine.Random;

namespace LittleEmpire2.GameLogic.Conf
{
    public class EventInstanceLevelConfig:ISceneInfo
    {
        /// <summary>
        /// Cache behind ArtConfig. It stays null until first read, and the lookup is repeated as
        /// long as it keeps returning null.
        /// </summary>
        private InstanceArtConfig artConfig;

        public EventInstanceLevelConfig(PBRaidLevelConf pbConf,EventInstanceConfig config)
        {
            InstanceID = pbConf.gid;
            EventInstanceConfig = config;
            MinUserLevel = pbConf.minUserLevel;
            Difficulty = pbConf.difficulty;
            RevisionAtk = pbConf.revisionAtk;
            RevisionHp = pbConf.revisionHp;
            ArtID = pbConf.artId;
            SpecialEffectID = pbConf.specialEffectId;
            SpecialEffectLevel = pbConf.specialEffectLevel;
            Rewards = new List<PBConfReward>();
            // rewardInfo is read in pairs, with index i as the type and i+1 as the count, so the
            // list must hold an even number of values. For example, [a, b, c, d] yields two
            // rewards: (a, b) and (c, d).
            for (int i = 0; i < pbConf.rewardInfo.Count; i += 2)
            {
                var pbReward = new PBConfReward();
                pbReward.type = pbConf.rewardInfo[i];
                pbReward.count = pbConf.rewardInfo[i+1];
                Rewards.Add(pbReward);
            }
            PlayerExp = pbConf.playerExp;
            HeroExp = pbConf.heroExp;
            Number = pbConf.number;
            // The constructor copies the message list into a new list, so later changes to the
            // message's list do not reach this record.
            ConstrainData = new List<int>(pbConf.constrainData);
            MonsterIcon = pbConf.monsterIcon;
            MonsterName = pbConf.monsterName;
            NeedSceneRotate180 = pbConf.sceneDirection;
            LevelText = pbConf.levelText;
            LevelIcon = pbConf.levelIcon;
        }

        public int InstanceID { get; private set; }
        public EventInstanceConfig EventInstanceConfig { get; private set; }
        public int MinUserLevel { get; private set; }
        public int Difficulty { get; private set; }
        public string Scene { get { return ArtConfig.Scene; } }
        public int SceneColor { get { return ArtConfig.SceneColor; } }
        public float RevisionAtk { get; private set; }
        public float RevisionHp { get; private set; }
        public List<PBConfReward> Rewards { get; private set; }
        public int PlayerExp { get; private set; }
        public int HeroExp { get; private set; }
        [Obsolete]
        public int WallHp { get; private set; }
        public List<int> ConstrainData { get; private set; }
        public int ArtID { get; private set; }
        public int SpecialEffectID { get; private set; }
        public int SpecialEffectLevel { get; private set; }
        public string MonsterIcon { get; private set; }
        public string MonsterName { get; private set; }
        public List<int> FogColor { get { return ArtConfig.FogColors; } }
        public float FogStart { get { return ArtConfig.FogStart; } }
        public float FogEnd { get { return ArtConfig.FogEnd; } }
        public int NeedSceneRotate180 { get; private set; }
        public int Number { get; private set; }
        /// <summary>
        /// The art record is looked up by ArtID on first access, so the configure manager must be
        /// loaded before Scene, SceneColor or the fog values are read.
        /// </summary>
        public InstanceArtConfig ArtConfig{get{return artConfig ?? (artConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceArtConfig(ArtID));}}
        public string LevelText { get; private set; }
        public string LevelIcon { get; private set; }
    }
}
