/*
 * Holds the tables PowerRankManager scores against, filled by the Add and Set methods. Lookups for
 * an unknown id give zero, or null for formation levels, so missing config lowers a rating instead
 * of failing. Indices past the end differ per table: monster and suit lookups reuse the last
 * entry, soldier lookups catch the failure and return zero, and most others return zero. Add
 * methods keep the caller's arrays by reference and overwrite an existing id.
 */
using System.Collections.Generic;

namespace VALRORIO.Ralrorex
{
	//战力数值配置
	public class PowerRankConf
	{
		public float[] skillF;
		public float[] compositeF;
		
		private Dictionary<int, int[]> soldierPowerMap = new Dictionary<int, int[]>();
		private Dictionary<int, int[]> monsterPowerMap = new Dictionary<int, int[]>();

		private Dictionary<int, int[]> heroUpgradePowerMap = new Dictionary<int, int[]>();
		private Dictionary<int, int[]> heroStarPowerMap = new Dictionary<int, int[]>();
		/// <summary>
		/// Empty until set, so master and destiny lookups return 0.
		/// </summary>
		private int[] heroMasterPower = new int[0];
		private int[] heroDestinyPower = new int[0];
		
		private Dictionary<int, int> combinePowerMap = new Dictionary<int, int>();
		private Dictionary<int, float> combinePowerRateMap = new Dictionary<int, float>();
		private Dictionary<int, int> gemPowerMap = new Dictionary<int, int>();
		private Dictionary<int, int[]> runePowerMap = new Dictionary<int, int[]>();
		private Dictionary<int, float[]> runePowerRateMap = new Dictionary<int, float[]>();
		
		private Dictionary<int, int> equipBasePowerMap = new Dictionary<int, int>();
		private Dictionary<int, int[]> equipGrowPowerMap = new Dictionary<int, int[]>();
		private Dictionary<int, EquipStarPowerConf> equipStarPowerMap = new Dictionary<int, EquipStarPowerConf>();
		private Dictionary<int, int[]> equipSuitPowerMap = new Dictionary<int, int[]>();
		private Dictionary<int, float[]> equipSuitPowerRateMap = new Dictionary<int, float[]>();
		
		private Dictionary<int, int[]> artifactPowerMap = new Dictionary<int, int[]>();
		private Dictionary<int, int[]> artifactStarPowerMap = new Dictionary<int, int[]>();
		private Dictionary<int, int[]> skillPowerMap = new Dictionary<int, int[]>();

		private Dictionary<int, FormationPowerLevelConf[]> formationPowerMap = new Dictionary<int, FormationPowerLevelConf[]>();

		
		//Soldier===========
		//获得士兵战力
		public float GetSoldierPowerRank(int gid, int level)
		{
			// A missing id and a level past the table both end in the catch and give 0.
			try
			{
				return soldierPowerMap[gid][level];
			}
			catch(System.Exception)
			{
				return 0f;
			}
		}
		//获得兵族战力
		public int GetMonsterPowerRank(int gid, int level)
		{
			int[] levelValues;
			if (monsterPowerMap.TryGetValue(gid, out levelValues))
			{
				// Table {10,20,30} at level 5 gives 30.
				return level < levelValues.Length ? levelValues[level] : levelValues[levelValues.Length - 1];
			}
			return 0;
		}
		//Equip=============
		public int GetEquipPowerRank(int gid, int level, int legendLv)
		{
			int basePower = 0;
			equipBasePowerMap.TryGetValue(gid, out basePower);
			int[] powerGrows = null;
			int growPower = 0;
			// Growth per level depends on legend level. Base 100, grows {5,8}, level 10 and
			// legendLv 1 give 180; a legend level past the table gives the base only.
			if (equipGrowPowerMap.TryGetValue(gid, out powerGrows) && legendLv < powerGrows.Length)
			{
				growPower = powerGrows[legendLv];
			}
			return basePower + level * growPower;
		}

		/// <summary>
		/// Starts from the current star's base. For each extra slot, it walks down from the current
		/// star and adds the bonus of the first level whose threshold extraStar meets, so each slot
		/// adds at most once. With star 2, thresholds 5 at level 2 and 3 at level 1, and extraStar
		/// 4, level 1's bonus is added.
		/// </summary>
		public int GetEquipStarPowerRank(int gid, int star, int extraStar)
		{
			EquipStarPowerConf conf;
			if (equipStarPowerMap.TryGetValue(gid, out conf))
			{
				if (star < conf.levelConfs.Length)
				{
					int powerRank = conf.levelConfs[star].basePowerRank;
					for (int i = 0; i < conf.maxExtraCount; i++)
					{
						for (int j = star; j >= 0; j--)
						{
							// Levels defining fewer slots are skipped for this slot instead of
							// being indexed past their end.
							if (i < conf.levelConfs[j].extraNeedStars.Length &&
								conf.levelConfs[j].extraNeedStars[i] <= extraStar)
							{
								powerRank += conf.levelConfs[j].extraPowerRanks[i];
								break;
							}
						}
					}
					return powerRank;
				}
			}
			return 0;
		}
		
		public int GetEquipSuitPowerRank(int gid, int index)
		{
			int[] suitPowerRanks;
			if (equipSuitPowerMap.TryGetValue(gid, out suitPowerRanks))
			{
				// An index past the end reuses the last score.
				return index < suitPowerRanks.Length ? suitPowerRanks[index] : suitPowerRanks[suitPowerRanks.Length - 1];
			}
			return 0;
		}

		public float GetEquipSuitPowerRate(int gid, int index)
		{
			float[] suitPowerRates;
			if (equipSuitPowerRateMap.TryGetValue(gid, out suitPowerRates))
			{
				return index < suitPowerRates.Length ? suitPowerRates[index] : suitPowerRates[suitPowerRates.Length - 1];
			}
			return 0f;
		}
		//Artifact==========
		public int GetArtifactPowerRank(int gid, int level)
		{
			int[] powers;
			if (artifactPowerMap.TryGetValue(gid, out powers))
			{
				// Table {200,15} at level 4 gives 260.
				return powers[0] + level * powers[1];
			}
			return 0;
		}

		public int GetArtifactStarPowerRank(int gid, bool suitEnable)
		{
			int[] powers;
			if (artifactStarPowerMap.TryGetValue(gid, out powers))
			{
				// The second value counts only when the artifact's stars form a suit.
				return powers[0] + (suitEnable ? powers[1] : 0);
			}
			return 0;
		}
		//Skill==========
		public int GetSkillPowerRank(int gid, int level)
		{
			int[] powers;
			if (skillPowerMap.TryGetValue(gid, out powers))
			{
				return level < powers.Length ? powers[level] : 0;
			}
			return 0;
		}
		//Gem==========
		public int GetGemPowerRank(int gid)
		{
			int rank = 0;
			gemPowerMap.TryGetValue(gid, out rank);
			return rank;
		}
		//Composite==========

		public int GetCombinePowerRank(int combineId)
		{
			int rank = 0;
			combinePowerMap.TryGetValue(combineId, out rank);
			return rank;
		}

		/// <summary>
		/// 获取组合的战力加成比例
		/// </summary>
		public float GetCombinePowerRankRate(int combineId)
		{
			float rank = 0f;
			combinePowerRateMap.TryGetValue(combineId, out rank);
			return rank;
		}
		
		public int GetRunePowerRank(int gid, int quality)
		{
			int[] ranks;
			if (runePowerMap.TryGetValue(gid, out ranks))
			{
				// A quality past the table gives 0.
				return quality < ranks.Length ? ranks[quality] : 0;
			}
			return 0;
		}

		public float GetRunePowerRankRate(int gid, int quality)
		{
			float[] rates;
			if (runePowerRateMap.TryGetValue(gid, out rates))
			{
				return quality < rates.Length ? rates[quality] : 0f;
			}
			return 0f;
		}

		//英雄===================
		public int GetMasterPowerRank(int master)
		{
			return master < heroMasterPower.Length ? heroMasterPower[master] : 0;
		}

		public int GetDestinyPowerRank(int destiny)
		{
			return destiny < heroDestinyPower.Length ? heroDestinyPower[destiny] : 0;
		}

		public int GetHeroBasePowerRank(int type, int upgrade)
		{
			int[] bases;
			if (heroUpgradePowerMap.TryGetValue(type, out bases))
			{
				return upgrade < bases.Length ? bases[upgrade] : 0;
			}
			return 0;
		}

		public int GetHeroPowerRankGrow(int type, int star)
		{
			int[] grows;
			if (heroStarPowerMap.TryGetValue(type, out grows))
			{
				return star < grows.Length ? grows[star] : 0;
			}
			return 0;
		}

		//服务器端战力整表
		public FormationPowerLevelConf GetFormationHeroLevelConf(int gid, int level)
		{
			FormationPowerLevelConf[] conf;
			if (formationPowerMap.TryGetValue(gid, out conf))
			{
				// A level past the table gives null, which ComputeFormation scores as zero.
				return level < conf.Length ? conf[level] : null;
			}
			return null;
		}
		
		public void AddGemPower(int gid, int power)
		{
			gemPowerMap[gid] = power;
		}
		
		public void AddArtifactPower(int gid, int powerBase, int powerIncrease)
		{
			artifactPowerMap[gid] = new int[]{powerBase, powerIncrease};
		}
		
		public void AddArtifactStarPower(int gid, int power, int hiddenPower)
		{
			artifactStarPowerMap[gid] = new int[]{power, hiddenPower};
		}
		
		public void AddSkillPower(int gid, int[] powers)
		{
			skillPowerMap[gid] = powers;
		}
		
		public void AddEquipBasePower(int gid, int powerBase)
		{
			equipBasePowerMap[gid] = powerBase;
		}
		
		public void AddEquipGrowPower(int gid, int[] growPowers)
		{
			equipGrowPowerMap[gid] = growPowers;
		}

		public void AddEquipStarPower(int gid, EquipStarPowerLevelConf[] powerLevelConfs)
		{
			// An empty level list stores nothing, so that id keeps its earlier entry or scores
			// zero.
			if (powerLevelConfs.Length > 0)
			{
				// maxExtraCount is the longest extraNeedStars of any level, so the star lookup
				// visits every slot any level defines.
				int maxExtraStarCount = powerLevelConfs[0].extraNeedStars.Length;
				for (int i = 1; i < powerLevelConfs.Length; i++)
				{
					if (maxExtraStarCount < powerLevelConfs[i].extraNeedStars.Length)
					{
						maxExtraStarCount = powerLevelConfs[i].extraNeedStars.Length;
					}
				}
				EquipStarPowerConf conf = new EquipStarPowerConf();
				conf.maxExtraCount = maxExtraStarCount;
				conf.levelConfs = powerLevelConfs;
				equipStarPowerMap[gid] = conf;
			}
		}
		
		public void AddEquipSuitPower(int gid, int[] powerScore, float[] powerRate)
		{
			equipSuitPowerMap[gid] = powerScore;
			// Both arrays share one id and are indexed by suit count minus two.
			equipSuitPowerRateMap[gid] = powerRate;
		}
		
		public void AddSoldierConf(int gid, int[] levelValues)
		{
			soldierPowerMap[gid] = levelValues;
		}
		
		public void AddMonsterConf(int gid, int[] levelValues)
		{
			monsterPowerMap[gid] = levelValues;
		}

		/// <summary>
		/// 添加组合的战力数据
		/// </summary>
		public void AddCombinePower(int combineId, int powerRank, float powerRankRate)
		{
			combinePowerMap[combineId] = powerRank;
			combinePowerRateMap[combineId] = powerRankRate;
		}
		
		public void AddRunePower(int gid, int[] powers, float[] powerRates)
		{
			runePowerMap[gid] = powers;
			runePowerRateMap[gid] = powerRates;
		}
		
		public void AddHeroUpgradeConf(int gid, int[] powerBases)
		{
			heroUpgradePowerMap[gid] = powerBases;
		}
		
		public void AddHeroStarConf(int gid, int[] powerGrows)
		{
			heroStarPowerMap[gid] = powerGrows;
		}
		
		public void SetHeroMasterPower(int[] powers)
		{
			heroMasterPower = powers;
		}
		
		public void SetHeroDestinyPower(int[] powers)
		{
			heroDestinyPower = powers;
		}

		public void AddFormationPower(int gid, FormationPowerLevelConf[] levelConfs)
		{
			formationPowerMap[gid] = levelConfs;
		}
	}
	
	/// <summary>
	/// Built only by AddEquipStarPower, which fills in maxExtraCount.
	/// </summary>
	public class EquipStarPowerConf
	{
		public int maxExtraCount;
		public EquipStarPowerLevelConf[] levelConfs;
	}
	
	public class EquipStarPowerLevelConf
	{
		public int basePowerRank;
		/// <summary>
		/// Entry i pairs with extraPowerRanks[i], which is read wherever extraNeedStars has an
		/// entry.
		/// </summary>
		public int[] extraNeedStars;
		public int[] extraPowerRanks;
	}

	/// <summary>
	///  服务器端保存的战力整表
	/// </summary>
	public class FormationPowerLevelConf
	{
		// 等级
		public int level;
		// "bonus_score_list":"157000000" 战力
		public int powerRank;
		// "hero_level_dict":{"1":0.85,"2":0.77,"3":0.31}, heroType=>percent
		public Dictionary<int, float> heroPercent;

		/// <summary>
		/// The configured hero count is the number of percent entries, which ComputeFormation
		/// compares with the heroes actually listed.
		/// </summary>
		public int GetHeroCount()
		{
			return heroPercent.Count;
		}
	}
}
