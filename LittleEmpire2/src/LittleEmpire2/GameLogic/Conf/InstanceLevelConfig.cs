/*
 * Holds one battle level's settings, which Parse fills from a PBInstanceItemConf by copying scalar
 * fields, turning the flat reward list and the structured first-full-star list into PBConfReward
 * objects, and splitting the opponent ints into OpponentInfo records. Scene and fog properties are
 * not stored; each read goes through ArtConfig, which fetches the art entry from the instance
 * config manager by ArtID. ArtID is therefore set first in Parse, and the art config must be
 * loaded before any scene or fog property is read.
 */
using System;
using System.Collections.Generic;

using config;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Conf
{
	/// <summary>
	/// One battle level's settings; scene and fog data come from the art config looked up by ArtID.
	/// </summary>
	public class InstanceLevelConfig : ISceneInfo
	{
		/// <summary>
		/// StarCount returns this constant for every level, and Parse reads no per-level star data.
		/// </summary>
		public const int LevelStarCount = 3;
		
        int instanceID;
        public int InstanceID
        {
            get { return instanceID; }
            private set { instanceID = value; }
        }
		public int LevelID { get; private set; }
		public int Index	{ get; private set; }
		public int OpenLevelID	{ get; private set; }
		public PBInstanceItemConf.PBInstanceType Type	{ get; private set; }
		
		public int StaminaCost	{ get; private set; }
		public int MaxPlayCount	{ get; private set; }
		public int MinUserLevel	{ get; private set; }
		
		public string NameID	{ get; private set; }
		public string DescriptionID	{ get; private set; }
		
		public int WallHp		{ get; private set; }
		public int PlayerExp	{ get; private set; }
		public int Gold		{ get; private set; }
		public List<config.PBConfReward> Rewards	{ get; private set; }
		public List<config.PBConfReward> FirstFullStarRewards	{ get; private set; }
		
		public List<int>Golds	{ get; private set; }

		public int HeroExp	{ get; private set; }

		public int RefreshCount	{ get; private set; }

		InstanceArtConfig artConfig;
		
		public int StarCount	{ get { return LevelStarCount; } }

		public string MonsterIcon	{ get; private set; }
		
		public string MonsterName	{ get; private set; }
		public int MonsterID	{ get; private set; }
		
		public int ArtID	{ get; private set; }
		/// <summary>
		/// These getters forward to ArtConfig on every read instead of copying values during Parse.
		/// </summary>
		public string Scene	{ get { return ArtConfig.Scene; } }
		public int SceneColor	{ get { return ArtConfig.SceneColor; } }

		public int EnterStage	{ get; private set; }		
		public List<int> FogColor	{ get { return ArtConfig.FogColors; } }
		public float FogStart	{ get { return ArtConfig.FogStart; } }
		public float FogEnd	{ get { return ArtConfig.FogEnd; } }

		public int NeedSceneRotate180	{ get; private set; }

		public List<OpponentInfo> Opponents	{ get; private set; }
        public List<int> ShowNpc { get; private set; }
		public int SoldierType	{ get; private set; }
        public int BossID { get; private set; }
        public int ShowBoss { get; private set; }
        public List<int> SpecialEffectInfo = new List<int>();

		/// <summary>
		/// The list properties are created here so Parse can clear or append to them without null
		/// checks; SpecialEffectInfo is created at its declaration.
		/// </summary>
		public InstanceLevelConfig()
		{
			this.Rewards = new List<PBConfReward>();
			this.FirstFullStarRewards = new List<PBConfReward>();
			this.Golds = new List<int>(); 
			this.Opponents = new List<OpponentInfo>();
			this.ShowNpc = new List<int>();
		}
		
		
		public InstanceArtConfig ArtConfig
		{
			get
			{
                // Cached on first use; a missing art id returns null and is looked up again next
                // time, and Scene and fog getters then throw.
                return artConfig ?? (artConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceArtConfig(ArtID));
			}
		}
		
		public void Parse(PBInstanceItemConf conf)
		{
			// ArtConfig keeps its first non-null lookup, so a later Parse with a different artId
			// does not change the scene or fog values already cached.
			ArtID = conf.artId;
			this.InstanceID = conf.instanceId;
			this.LevelID = conf.levelId;
			this.OpenLevelID = conf.openLevelGid;
			this.Index = conf.levelIndex;
			this.Type = conf.type;
			
			this.StaminaCost = conf.staminaCost;
			this.MaxPlayCount = conf.maxPlayCount;
			this.MinUserLevel = conf.minUserLevel;
			this.NameID = conf.nameId;
			this.DescriptionID = conf.descriptionId;
			
			this.PlayerExp = conf.playerExp;

			this.HeroExp = conf.heroExp;

			// rewardInfo is a flat list of type, count pairs; an odd length throws on the last
			// index.
			this.Rewards.Clear();
			// Example: rewardInfo [1,100,2,5] yields two rewards, type 1 count 100 and type 2
			// count 5.
			for (int i = 0; i < conf.rewardInfo.Count; i+=2)
			{
				PBConfReward reward = new PBConfReward();
				reward.type = conf.rewardInfo[i];
				reward.count = conf.rewardInfo[i + 1];
				this.Rewards.Add(reward);
			}

            this.FirstFullStarRewards.Clear();
            // Each entry gets a new PBConfReward holding only type and count.
            for (int i = 0; i < conf.firstFullRewards.Count; i++)
            {
                PBConfReward reward = new PBConfReward();
                reward.type = conf.firstFullRewards[i].type;
                reward.count = conf.firstFullRewards[i].count;
                this.FirstFullStarRewards.Add(reward);
            }
            // SpecialEffectInfo, Opponents and ShowNpc are not cleared first, so calling Parse
            // again appends duplicates.
            this.SpecialEffectInfo.AddRange(conf.specialEffectInfo);
			this.Gold = conf.gold;;
			this.RefreshCount = conf.refreshCount;

			this.MonsterIcon = conf.monsterIcon;
			this.MonsterName = conf.monsterName;
			this.MonsterID = conf.monsterId;
            this.SoldierType = conf.soldierType;

			// The raw sceneDirection int is stored unchanged.
			this.NeedSceneRotate180 = conf.sceneDirection;
			// opponentInfo holds four ints per opponent: gid, level, upgrade, star.
			for (int i = 0; i < conf.opponentInfo.Count; i+=4)
			{
				// With eight ints the loop runs for i = 0 and 4, making two opponents; a trailing
				// group shorter than four throws inside the constructor.
				Opponents.Add(new OpponentInfo(conf.opponentInfo, i));
			}
            this.ShowNpc.AddRange(conf.showNpc);

            this.BossID = conf.bossId;
            this.ShowBoss = conf.showBoss;
		}
		
		public OpponentInfo GetOpponent(int gid)
		{
			// Returns null when no opponent has that gid, and the first match on duplicates.
			OpponentInfo ret = Opponents.Find(e => e.Gid == gid);
			return ret;
		}
		
		public bool IsNormalLevel
		{
			// The id is cast to GlobalType and classified by its IsAdventureLevel extension, so
			// the answer depends only on LevelID.
			get { return ((GlobalType)LevelID).IsAdventureLevel(); }
		}

        public class OpponentInfo
        {
            public int Gid, Level, Upgrade, Star;
            public OpponentInfo() { }
            /// <summary>
            /// Reads four consecutive ints from startIndex: startIndex 4 takes elements 4 to 7 as
            /// Gid, Level, Upgrade and Star.
            /// </summary>
            public OpponentInfo(List<int> rawData, int startIndex)
            {
                Gid = rawData[startIndex];
                Level = rawData[startIndex+1];
                Upgrade = rawData[startIndex+2];
                Star = rawData[startIndex+3];
            }
        }

	}
}
