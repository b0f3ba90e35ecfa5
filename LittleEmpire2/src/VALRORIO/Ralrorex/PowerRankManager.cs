/*
 * Computes combat power ratings from PowerRankConf tables, which must be assigned through Conf
 * before any call. Compute(ArmyInfo) first turns runes in the first tech segment into a flat bonus
 * and a rate, then sums every warrior: soldiers and monsters by table lookup, heroes via
 * ComputeHero. ComputeHero adds base, equipment, spell, gem, formation and artifact scores to the
 * flat bonus, then multiplies by one plus the summed rates. Formation scoring rates each listed
 * hero through ComputeSingleHero with master and destiny at zero.
 */
using VALRORIO.Data;
using VALRORIO.Configs;

namespace VALRORIO.Ralrorex
{
	public class PowerRankManager
	{
		/// <summary>
		/// Each hero a formation lacks costs 30% of its score. Two missing gives a rate of 0.4;
		/// four missing goes below zero and scores nothing.
		/// </summary>
		private const float FORMATION_HERO_COUNT_PENALTY_PER_MISSING = 0.3f;
		private const float FORMATION_HERO_DEFAULT_PERCENT = 0.25f;

		private PowerRankConf conf;

		private PowerRankManager()
		{
		}

		private static readonly PowerRankManager instance = new PowerRankManager();
		public static PowerRankManager Instance { get { return instance; } }

		public PowerRankConf Conf {
			get { return conf; }
			set { conf = value; }
		}

		/// <summary>
		/// EquipsInfo is read in groups of four: item id, level, star, legend level.
		/// </summary>
		private void ComputeEquip(HeroInfo heroInfo, out float powerRank, out float powerRankRate)
		{
			powerRank = 0f;
			powerRankRate = 0f;
			var equips = heroInfo.EquipsInfo;
			int extraLevel = heroInfo.equipExtraLevel;
			if (equips != null)
			{
				for (int i = 0; i < equips.Length; i += 4)
				{
					var gid = equips[i + 0];
					var level = equips[i + 1];
					var star = equips[i + 2];
					var legendLv = equips[i + 3];
					
					powerRank += conf.GetEquipPowerRank(gid, level, legendLv);
					powerRank += conf.GetEquipStarPowerRank(gid, star, extraLevel);
					HeroItemConfig equipConfig;
					// The composite bonus counts only when the item is in the hero's item map and
					// its star reaches that item's equipStarLv.
					if (heroInfo.config.heroItemMap.TryGetValue(gid, out equipConfig) &&
						star >= equipConfig.equipStarLv)
					{
						powerRank += conf.GetCombinePowerRank(equipConfig.compositeId);
						powerRankRate += conf.GetCombinePowerRankRate(equipConfig.compositeId);
					}
				}
				var map = ConfigsManager.Instance.CreateSuitCountMap(equips);
				foreach (var item in map)
				{
					if (item.Value > 1)
					{
						// Suits score from two pieces up; three pieces read index 1, and counts
						// past the table reuse its last entry.
						var index = item.Value - 2;
						powerRank += conf.GetEquipSuitPowerRank(item.Key, index);
						powerRankRate += conf.GetEquipSuitPowerRate(item.Key, index);
					}
				}
			}
		}
		
		private float ComputeSpell(HeroInfo heroInfo)
		{
			var spells = heroInfo.SpellsInfo;
			if (spells == null)
			{
				return 0f;
			}

			var powerRank = 0f;
			// SpellsInfo is read as pairs of spell id and level.
			for (int i = 0; i < spells.Length; i += 2)
			{
				var gid = spells[i + 0];
				var level = spells[i + 1];
				powerRank += conf.GetSkillPowerRank(gid, level);
			}
			return powerRank;
		}

		private float ComputeGem(int[] gemsInfo)
		{
			if (gemsInfo == null)
			{
				return 0f;
			}
			
			var powerRank = 0f;
			// Gems are triples, and only the middle value is scored.
			for (int i = 0; i < gemsInfo.Length; i += 3)
			{
				var gid = gemsInfo[i + 1];
				powerRank += conf.GetGemPowerRank(gid);
			}
			return powerRank;
		}
		
		private float ComputeFormation(int[] formationInfo)
		{
			// The expected layout is id, level, then four ints per hero (type, level, upgrade,
			// star); a level of zero or any other length scores nothing.
			if ((formationInfo == null) ||
			    (formationInfo.Length < 2) ||
			    (formationInfo[1] == 0) ||
			    ((formationInfo.Length - 2) % 4 != 0))
			{
				return 0f;
			}

			var gid = formationInfo[0];
			var level = formationInfo[1];
			var levelConf = conf.GetFormationHeroLevelConf(gid, level);
			
			if (levelConf == null)
			{
				return 0f;
			}

			float percent;
			var heroCount = (formationInfo.Length - 2) / 4;
			var heroCountRate = 1f - (levelConf.GetHeroCount() - heroCount) * FORMATION_HERO_COUNT_PENALTY_PER_MISSING;
			if (heroCountRate < 0f)
			{
				return 0f;
			}

			var powerRank = 0f;
			for (int i = 2; i < formationInfo.Length; i += 4)
			{
				var heroType = formationInfo[i + 0];
				if (levelConf.heroPercent.TryGetValue(heroType, out percent))
				{
					var heroPowerRank = ComputeSingleHero(heroType, (int) formationInfo[i + 1], (int) formationInfo[i + 2], (int) formationInfo[i + 3], 0, 0);
					// With percent 0.8, hero score 1000 and level powerRank 50, this adds 250.
					// Heroes without a percent add nothing but still count in heroCount.
					powerRank += (percent * heroPowerRank * FORMATION_HERO_DEFAULT_PERCENT + levelConf.powerRank);
				}
			}

			return powerRank *= heroCountRate;
		}
		
		/// <summary>
		/// Returns flat rank and rate; ArtifactInfo is id, level, then star entries, each scored
		/// with the same suitEnable flag.
		/// </summary>
		private float[] ComputeArtifact(HeroInfo heroInfo)
		{
			var infos = heroInfo.ArtifactInfo;
			if (infos == null || infos.Length == 0)
			{
				return new float[2];
			}
			var rank = 0f;
			var rankRate = 0f;
			var gid = infos[0];
			var level = infos[1];
			rank += conf.GetArtifactPowerRank(gid, level);
			
			HeroItemConfig artifactConfig;
			if (heroInfo.config.heroItemMap.TryGetValue(gid, out artifactConfig))
			{
				rank += conf.GetCombinePowerRank(artifactConfig.compositeId);
				rankRate += conf.GetCombinePowerRankRate(artifactConfig.compositeId);
			}
			
			if (infos.Length > 2)
			{
				var suitEnable = ConfigsManager.Instance.IsArtifactStarSuit(infos);
				for (int i = 2; i < infos.Length; i++)
				{
					rank += conf.GetArtifactStarPowerRank(infos[i], suitEnable);
				}
			}
			return new float[] {rank, rankRate};
		}
		
		private int ComputeSingleHero(int type, int level, int upgrade, int star, int master, int destiny)
		{
			var upgradeRank = conf.GetHeroBasePowerRank(type, upgrade);
			var starRank = conf.GetHeroPowerRankGrow(type, star);
			var masterRank = conf.GetMasterPowerRank(master);
			var destinyRank = conf.GetDestinyPowerRank(destiny);
			// Base 500, level 10 and growth 30 give 800 before master and destiny.
			return upgradeRank + level * starRank + masterRank + destinyRank;
		}
		
		//计算单个英雄战力：该计算必须是客户端基础配置的整型战力值
		public float ComputeHero(HeroInfo heroInfo, int techPowerRank, float techPowerRankRate)
		{
			float powerRank = techPowerRank;
			var powerRankRate = techPowerRankRate;

			powerRank += ComputeSingleHero(heroInfo.Type, heroInfo.Level, heroInfo.config.upgrade, heroInfo.star, heroInfo.masterLevel, heroInfo.destinyLevel);

			float equipRank;
			float equipRankRate;
			ComputeEquip(heroInfo, out equipRank, out equipRankRate);
			powerRank += equipRank;
			powerRankRate += equipRankRate;
			powerRank += ComputeSpell(heroInfo);
			powerRank += ComputeGem(heroInfo.GemsInfo);
			powerRank += ComputeFormation(heroInfo.FormationInfo);

			var artifactRankAry = ComputeArtifact(heroInfo);
			powerRank += artifactRankAry[0];
			powerRankRate += artifactRankAry[1];

			// Rates add rather than compound: flat 1000 with rates 0.1 and 0.05 gives 1150.
			return powerRank * (1 + powerRankRate);
		}

		public float ComputeHero (HeroInfo heroInfo)
		{
			return ComputeHero (heroInfo, 0, 0f);
		}
		
		//计算队伍战力：该方法只能应用在前端部分
		public float Compute(ArmyInfo armyInfo)
		{
			float powerRank = 0;

			// The first ExtraData value, if present, starts the flat bonus that every hero
			// receives.
			var armyExtraLv = armyInfo.ExtraData == null || armyInfo.ExtraData.Length == 0 ? 0 : armyInfo.ExtraData[0];
			float techPowerRankRate = 0f;
			if(armyInfo.TechSegments != null && armyInfo.TechSegments.Length > 0)
			{
				var techInfo = armyInfo.TechSegments[0].techInfo;
				if(techInfo != null)
				{
					foreach(var item in techInfo.GetItems())
					{
						// Only items at or above this ability type count as runes; their value is
						// truncated to a quality index.
						if(item.abilityType >= 27000000)
						{
							var gid = item.abilityType;
							var quality = (int)item.value;
							armyExtraLv += conf.GetRunePowerRank(gid, quality);
							techPowerRankRate += conf.GetRunePowerRankRate(gid, quality);
						}
					}
				}
			}

			foreach (var warrior in armyInfo.AllWarriors)
			{
				// The flat bonus and rate reach heroes only; soldiers and monsters ignore them.
				powerRank += Compute(warrior, armyExtraLv, techPowerRankRate);
			}
			return powerRank;
		}
		
		private float Compute(WarriorInfo warriorInfo, int techPowerRank, float techPowerRankRate)
		{
			if(warriorInfo.IsSoldier)
			{
				return conf.GetSoldierPowerRank(warriorInfo.Type, warriorInfo.Level);
			}
			else
			{
				var category = ConfigsManager.Instance.GetWarriorCategory(warriorInfo.Type);
				if (category == WarriorCategory.Monster)
				{
					return conf.GetMonsterPowerRank(warriorInfo.Type, warriorInfo.Level);
				}
				if (category == WarriorCategory.Hero)
				{
					return ComputeHero((HeroInfo) warriorInfo, techPowerRank, techPowerRankRate);
				}
				return 0;
			}
		}
	}
}
