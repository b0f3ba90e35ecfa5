/*
 * Builds the game's runtime configuration tables from a parsed config message. Load first runs the
 * static UnCompress pass, which rewrites the message in place: it derives omitted names, icons and
 * per-level lists from compact integer fields so the later builders find them filled. It then
 * builds conditions before skill prototypes, and hero item groups before warrior configs, because
 * each later step looks entries up in the earlier map. All results go to
 * ConfigsManager.Instance.Initiate, and then the power-rank, attribute, hero-lead and
 * spell-priority singletons are filled. Most builders turn parallel per-index lists into arrays
 * keyed by level or upgrade, passing scale-type ability values through
 * ConfigsManager.ValueToScale.
 */
using System;
using System.Collections.Generic;

using VALRORIO.Configs;
using SyveRix;

namespace VALRORIO.Ralrorex
{
	/// <summary>
	/// Has no fields, so every result of Load goes either into the message it was given or into the
	/// singletons it writes.
	/// </summary>
	public class ConfigsLoader
	{

        public ConfigsLoader()
        {

        }

        /// <summary>
        /// Builds every table from conf and installs it. UnCompress changes conf before any builder
        /// reads it. An Enum.Parse on an unknown name, or an indexer lookup of a missing key inside
        /// any builder, throws out of Load, and the steps already done stay applied, including
        /// UnCompress's edits to conf.
        /// </summary>
        public void Load(config.PBConf conf)
        {
            // Runs before every builder. LoadBasicMonsterConfig reads moveSpeed[0] and
            // AddNewWarriorMainConfig reads moveSpeed[upgrade], and for warriors that give only
            // moveSpeed_X10 those entries exist only after this pass.
            UnCompress(conf);

            
            // Six lookup tables share one scaled value per row. Row i pairs that row's entry from
            // each attribute list (shoot, dodge, critical, tenacity, element mastery, element
            // resistance) with ValueToScale(value[i]). They are turned into arrays only when
            // passed to Initiate.
            List<KeyValuePair<float, float>> shoots = new List<KeyValuePair<float, float>>();
            List<KeyValuePair<float, float>> dodges = new List<KeyValuePair<float, float>>();
            List<KeyValuePair<float, float>> criticals = new List<KeyValuePair<float, float>>();
            List<KeyValuePair<float, float>> tenacities = new List<KeyValuePair<float, float>>();
            List<KeyValuePair<float, float>> em = new List<KeyValuePair<float, float>>();
            List<KeyValuePair<float, float>> es = new List<KeyValuePair<float, float>>();
            {
                config.PBAttrMappingConf attrMappingConf = conf.attrMapping;

                // The row count comes from critical.Count alone. value, shoot, dodge, tenacity,
                // elementMastery and elementResistance are indexed with the same i, so each must
                // have at least that many entries or the indexer throws.
                for (int i = 0; i < attrMappingConf.critical.Count; ++i)
                {
                    float value = ConfigsManager.ValueToScale(attrMappingConf.value[i]);
                    shoots.Add(new KeyValuePair<float, float>(attrMappingConf.shoot[i], value));
                    dodges.Add(new KeyValuePair<float, float>(attrMappingConf.dodge[i], value));
                    criticals.Add(new KeyValuePair<float, float>(attrMappingConf.critical[i], value));
                    tenacities.Add(new KeyValuePair<float, float>(attrMappingConf.tenacity[i], value));
                    em.Add(new KeyValuePair<float, float>(attrMappingConf.elementMastery[i], value));
                    es.Add(new KeyValuePair<float, float>(attrMappingConf.elementResistance[i], value));
                }
            }


			// Conditions are built first because LoadSkillProto resolves effect conditionIDs and
			// branch condition ids against this map.
			Dictionary<int, Conditions> conditionsMap = LoadConditionsMap (conf);
			// Artifact and equip entries grouped by hero id. LoadNewWarriorConfig copies each
			// hero's group into every upgrade level of that hero.
			Dictionary<int, List<HeroItemConfig>> heroItemMap = LoadHeroArtifactData (conf);

			Dictionary<int, SpellConfigProto> spellsProtoMap = LoadSkillProto (conf, conditionsMap);

            // Filled in place by LoadNewWarriorConfig, mapping gid to one config per level for
            // monsters, one per upgrade for heroes, or a single entry for soldiers.
            Dictionary<int, WarriorConfig[]> configs = new Dictionary<int, WarriorConfig[]>();
            LoadNewWarriorConfig(conf, configs, heroItemMap);
            
            // Kept in a local because the same map also goes to AttributeHelper after Initiate.
            Dictionary<int, ArtifactConfig> artifactConfigs = LoadArtifactConfig(conf);
            Dictionary<int, ArtifactStarConfig> artifactStarConfigs = LoadArtifactStarConfig(conf);
			Dictionary<int, RuneConfig[]> runeConfigs = LoadRuneConfig (conf);
            Dictionary<int, Ability[][]> masterConfigs = LoadMasterConfig(conf); 
            Ability[][] destinyConfigs = LoadDestinyConfig(conf);
			EquipSuitManager equipSuitManager = CreateEquipSuitManager(conf);

            Dictionary<int, FormationConfig> formationConfigs = LoadFormationConfig(conf);

			// LoadEquipConfig, LoadGemConfig, LoadTechConfig and LoadMonsterSpells run inline,
			// left to right, as arguments of this call. Their results are not kept anywhere else
			// in Load. They run after the warrior configs are built and before any singleton below
			// is filled.
			ConfigsManager.Instance.Initiate(conf.version, 
			                                 configs, spellsProtoMap,
			                                 LoadEquipConfig(conf), LoadGemConfig(conf), 
			                                 artifactConfigs, artifactStarConfigs, LoadTechConfig(conf),
			                                 shoots.ToArray(), dodges.ToArray(), criticals.ToArray(), tenacities.ToArray(), em.ToArray(),es.ToArray(),LoadMonsterSpells(conf),
			                                 runeConfigs, masterConfigs, destinyConfigs, equipSuitManager, formationConfigs);

            // Without a global section, PenaltySize is not assigned here.
            if (conf.globalConf != null)
            {
                ConfigsManager.Instance.PenaltySize = conf.globalConf.penaltySize;
            }
            
            // LoadPowerRankConf dereferences powerRankConf and heroMasterConf without null
            // checks. A null newWarriorConf is skipped, as in the other steps.
            PowerRankManager.Instance.Conf = LoadPowerRankConf(conf);
          
            // Receives the same artifact map instance that was passed to Initiate.
            AttributeHelper.Instance.SetArtifactConf(artifactConfigs);
            AttributeHelper.Instance.SetUserLevelLimit(conf);

            // These two run last. Each only reads the message and writes its own singleton.
            InitHeroLeadSoldierConfig(conf);
            InitHeroSpellPriority(conf.heroSkillConf);
        }

        /// <summary>
        /// For each hero skill entry, skillinfo is read as triples: the first value of a triple
        /// becomes the key, the second the value, and the third is skipped. Example: [401, 3, 5,
        /// 402, 1, 7] gives {401:3, 402:1}. A repeated first value keeps the later second value. If
        /// exactly one value is left over at the end, the i + 1 read goes past the list and throws.
        /// AddPriority is still called with an empty map when skillinfo is empty.
        /// </summary>
        private void InitHeroSpellPriority(List<config.PBHeroSkillConf> skillList)
        {
            foreach (var item in skillList)
            {
                Dictionary<int, int> priority = new Dictionary<int, int>();
                for (int i = 0; i < item.skillinfo.Count; i += 3)
                {
                    priority[item.skillinfo[i]] = item.skillinfo[i + 1];
                }

                SpellPriorityManager.Instance.AddPriority(item.gid, priority);
            }
        }

		#region Uncompress
		
		/// <summary>
		/// Rewrites the message in place. newWarriorConf may be null and is then skipped, but
		/// heroRuneConf and skillConf are iterated without a null check. Every skill entry receives
		/// the message-wide skillEffectCompressed flag.
		/// </summary>
		public static void UnCompress(config.PBConf conf)
		{
            if (conf.newWarriorConf != null)
            {
                foreach (config.PBWarriorItemConf warriorItemConf in conf.newWarriorConf.warriors)
                {
                    UnCompress(warriorItemConf);
                }
            }

			// Rune display keys must exist before LoadRuneConfig and the power-rank pass read the
			// rune entries.
			foreach (config.PBHeroRuneConf heroRuneConf in conf.heroRuneConf) 
			{
				UnCompress(heroRuneConf);
			}

			foreach (config.PBSkillConf skillConf in conf.skillConf) 
			{
				UnCompress(skillConf, conf.skillEffectCompressed);
			}
		}

		/// <summary>
		/// Fills missing display keys of one skill and pads its weapon start positions.
		/// </summary>
		private static void UnCompress(config.PBSkillConf skillConf, bool skillEffectCompressed)
		{

            // The name falls back first to nameIdInt, then to gid. Example: gid 1234 with neither
            // name field gives skill_1234.
            if (!skillConf.nameIdSpecified)
            {
                if (skillConf.nameIdIntSpecified)
                {
                    skillConf.nameId = "skill_" + skillConf.nameIdInt.ToString();
                }else
                {
                    skillConf.nameId = "skill_" + skillConf.gid.ToString();
                }
            }

            // iconInt 7 yields icon_skill7. Unlike the rune icons, there is no zero padding here.
            if (!skillConf.iconSpecified) 
			{
				skillConf.icon = "icon_skill" + skillConf.iconInt.ToString();
			}

            // Each axis list gets one 0 per attack time, but only when it is completely empty, so
            // that all three lists line up with attackDoTimes by index. A partly filled list is
            // left as it is. Example: three attack times and no X list give X = [0, 0, 0].
            if (skillConf.attackDoTimes.Count > 0)
            {
                if (skillConf.weaponStartPositionXs.Count == 0)
                {
                    for (int i = 0; i < skillConf.attackDoTimes.Count; ++i)
                        skillConf.weaponStartPositionXs.Add(0);
                }
                if (skillConf.weaponStartPositionYs.Count == 0)
                {
                    for (int i = 0; i < skillConf.attackDoTimes.Count; ++i)
                        skillConf.weaponStartPositionYs.Add(0);
                }
                if (skillConf.weaponStartPositionZs.Count == 0)
                {
                    for (int i = 0; i < skillConf.attackDoTimes.Count; ++i)
                        skillConf.weaponStartPositionZs.Add(0);
                }
            }


		}

        /// <summary>
        /// Fills one skill level from the previous level. Each of the three field values falls back
        /// to its int counterpart when only that is present. When there is a previous level,
        /// initialCD and the two rate fields are inherited when absent. Effects are merged index by
        /// index through UnCompress(effect, preEffect), but only when skillEffectCompressed is true
        /// and the previous level has an effect at that index. Any extra effects on this level are
        /// left as they are.
        /// </summary>
        private void UnCompress(config.PBSkillLevelConf levelConf, config.PBSkillLevelConf preLevelConf, bool skillEffectCompressed)
        {
            if (!levelConf.field0Specified && levelConf.field0IntSpecified)
            {
                levelConf.field0 = levelConf.field0Int;
            }
            if (!levelConf.field1Specified && levelConf.field1IntSpecified)
            {
                levelConf.field1 = levelConf.field1Int;
            }
            if (!levelConf.field2Specified && levelConf.field2IntSpecified)
            {
                levelConf.field2 = levelConf.field2Int;
            }

            if (preLevelConf != null)
            {
                if (!levelConf.initialCDSpecified)
                {
                    levelConf.initialCD = preLevelConf.initialCD;
                }
                if (!levelConf.attackRate_X10000Specified)
                {
                    levelConf.attackRate_X10000 = preLevelConf.attackRate_X10000;
                }
                if (!levelConf.apRate_X10000Specified)
                {
                    levelConf.apRate_X10000 = preLevelConf.apRate_X10000;
                }

                //uncompress effect
                for (int i = 0; i < levelConf.effects.Count; ++i)
                {
                    config.PBSkillEffectConf preEffect = (i < preLevelConf.effects.Count) ? preLevelConf.effects[i] : null;
                    if (preEffect != null)
						if(skillEffectCompressed)
                    	{
                        	UnCompress(levelConf.effects[i], preEffect);
						}
                }
            }

        }

		/// <summary>
		/// Copies each field that this effect lacks and the previous effect has. Fields set on this
		/// effect always win, and fields absent on both stay absent. The modifier, condition,
		/// target and register enums, the three int/float extra pairs and the two ability extras
		/// are all handled the same way.
		/// </summary>
		private void UnCompress(config.PBSkillEffectConf effectConf, config.PBSkillEffectConf preEffectConf)
		{
			if(!effectConf.modifierEnumSpecified && preEffectConf.modifierEnumSpecified)
			{
				effectConf.modifierEnum = preEffectConf.modifierEnum;
			}
			if(!effectConf.conditionIDSpecified && preEffectConf.conditionIDSpecified)
			{
				effectConf.conditionID = preEffectConf.conditionID;
			}
			if(!effectConf.targetSelectorEnumSpecified && preEffectConf.targetSelectorEnumSpecified)
			{
				effectConf.targetSelectorEnum = preEffectConf.targetSelectorEnum;
			}
			if(!effectConf.registerTargetEnumSpecified && preEffectConf.registerTargetEnumSpecified)
			{
				effectConf.registerTargetEnum = preEffectConf.registerTargetEnum;
			}
			if(!effectConf.registerMomentEnumSpecified && preEffectConf.registerMomentEnumSpecified)
			{
				effectConf.registerMomentEnum = preEffectConf.registerMomentEnum;
			}
			if(!effectConf.extra0IntSpecified && preEffectConf.extra0IntSpecified)
			{
				effectConf.extra0Int = preEffectConf.extra0Int;
			}
			if(!effectConf.extra0FloatSpecified && preEffectConf.extra0FloatSpecified)
			{
				effectConf.extra0Float = preEffectConf.extra0Float;
			}
			if(!effectConf.extra1IntSpecified && preEffectConf.extra1IntSpecified)
			{
				effectConf.extra1Int = preEffectConf.extra1Int;
			}
			if(!effectConf.extra1FloatSpecified && preEffectConf.extra1FloatSpecified)
			{
				effectConf.extra1Float = preEffectConf.extra1Float;
			}
			if(!effectConf.extra2IntSpecified && preEffectConf.extra2IntSpecified)
			{
				effectConf.extra2Int = preEffectConf.extra2Int;
			}
			if(!effectConf.extra2FloatSpecified && preEffectConf.extra2FloatSpecified)
			{
				effectConf.extra2Float = preEffectConf.extra2Float;
			}
			if(!effectConf.extra0AbilitySpecified && preEffectConf.extra0AbilitySpecified)
			{
				effectConf.extra0Ability = preEffectConf.extra0Ability;
			}
			if(!effectConf.extra1AbilitySpecified && preEffectConf.extra1AbilitySpecified)
			{
				effectConf.extra1Ability = preEffectConf.extra1Ability;
			}
		}

		/// <summary>
		/// Fills rune display keys from numbers with fixed zero padding: iconId 7 gives
		/// composite_icon_007, nameIdInt 42 gives compositeB_00042, and descIdInt 5 gives
		/// compositeB_02005. A number wider than the pad width is written in full.
		/// </summary>
		private static void UnCompress(config.PBHeroRuneConf runeConf)
		{
			if (!runeConf.iconSpecified) 
			{
				runeConf.icon = "composite_icon_" + string.Format("{0:D3}", runeConf.iconId);
			}
			if (!runeConf.nameIdSpecified) 
			{
				runeConf.nameId = "compositeB_" + string.Format("{0:D5}", runeConf.nameIdInt);
			}

			if (!runeConf.descIdSpecified) 
			{
				runeConf.descId = "compositeB_02" + string.Format("{0:D3}", runeConf.descIdInt);
			}
		}


        /// <summary>
        /// Derives one warrior's missing name keys and turns its tenths-based move lists into float
        /// lists, one value per upgrade.
        /// </summary>
        private static void UnCompress(config.PBWarriorItemConf itemConf)
        {
            if (!itemConf.nameIdSpecified)
            {
                // gid 21000123 gives 123 + 10000 = 10123 and so hero_010123, because the modulo
                // keeps only the last four digits. The description uses the same suffix plus 20000
                // (hero_020123), and only heroes get it.
                itemConf.nameId = "hero_0" + (itemConf.gid % 10000 + 10000);
            }

            if (!itemConf.descIdSpecified && itemConf.category == config.PBWarriorCategory.Hero)
            {
                itemConf.descId = "hero_0" + (itemConf.gid % 10000 + 20000);
            }


            // The X10 values are divided by ten (35 becomes 3.5f) and then padded with the last
            // value up to upgradeCount. Example: [30, 35] with upgradeCount 4 becomes [3.0, 3.5,
            // 3.5, 3.5]. A list already at or past upgradeCount is not cut.
            if (itemConf.moveSpeed.Count == 0 && itemConf.moveSpeed_X10.Count > 0)
            {
                foreach(int moveSpeed in itemConf.moveSpeed_X10)
                {
                    itemConf.moveSpeed.Add(moveSpeed * 0.1f);
                }
                float lastMoveSpeed = itemConf.moveSpeed.Count > 0 ? itemConf.moveSpeed[itemConf.moveSpeed.Count - 1] : 0f;
                for (int i = itemConf.moveSpeed.Count; i < itemConf.upgradeCount; ++i)
                {
                    itemConf.moveSpeed.Add(lastMoveSpeed);
                }
            }

            // Same conversion and padding as for moveSpeed, applied only when the float list is
            // empty.
            if (itemConf.moveActRate.Count == 0 && itemConf.moveActRate_X10.Count > 0)
            {
                foreach (int moveActRate in itemConf.moveActRate_X10)
                {
                    itemConf.moveActRate.Add(moveActRate * 0.1f);
                }
                float lastMoveActRate = itemConf.moveActRate.Count > 0 ? itemConf.moveActRate[itemConf.moveActRate.Count - 1] : 0f;
                for (int i = itemConf.moveActRate.Count; i < itemConf.upgradeCount; ++i)
                {
                    itemConf.moveActRate.Add(lastMoveActRate);
                }
            }

            // Intensify keys are offset into the 600000 range, so id 12 gives hero_600012.
            if (itemConf.intensifyIdInt.Count > 0 && itemConf.intensifyId.Count == 0)
            {
                foreach (int intensifyId in itemConf.intensifyIdInt)
                {
                    itemConf.intensifyId.Add("hero_" + (600000 + intensifyId));
                }
            }
        }
		#endregion UnCompress

		#region HeroLeadSoldierConfig

        /// <summary>
        /// Reads data as (count, gid) pairs and returns one item per pair, in order. data must have
        /// even length: with an odd length the last step reads data[Length] and throws. Example:
        /// [2, 305, 1, 22000400] gives items (22000305, 2) and (22000400, 1).
        /// </summary>
        private HeroLeadSoldierConfigs.Item[] CreateLeadItem(int[] data)
        {
            var items = new HeroLeadSoldierConfigs.Item[data.Length/2];
            for (int i = 0; i < data.Length; i+=2)
            {
                int index = i / 2;
                int gid = data[i + 1];
                int count = data[i];

                // 如果大于7位，处理成英雄领导
                // 否则y处理成士兵领导
                if(gid < 1000000)
                {
                    // Small ids are moved into the 22000000 range, so 305 becomes 22000305. Ids of
                    // 1000000 or more are kept as they are.
                    gid = 22000000 + gid;
                }

				items[index] = new HeroLeadSoldierConfigs.Item(gid, count);
            }
            return items;
        }

        /// <summary>
        /// For every warrior with pet info, builds one item array per upgrade level from a flat
        /// stream. For each level the stream holds either -1, or a length followed by that many
        /// values. Example: [4, 2, 305, 1, 22000400, -1] gives level 0 with two items and level 1
        /// rebuilt from the same four values. Having more level records than upgradeCount, or a
        /// length larger than the values left, throws. Levels past the last record stay null.
        /// </summary>
        private void InitHeroLeadSoldierConfig(config.PBConf conf)
        {
            if (conf.newWarriorConf == null) return;

            var instance = HeroLeadSoldierConfigs.Instance;
            foreach (var item in conf.newWarriorConf.warriors)
            {
                // Warriors without pet info get no entry at all.
                if (item.petInfo.Count == 0) continue;

                var levelItems = new HeroLeadSoldierConfigs.Item[item.upgradeCount][];
                instance.Add(item.gid, levelItems);
                var petInfo = item.petInfo;
                int eveLevelIndex = 0;
                int index = 0;
                // Starts empty, so a leading -1 produces an empty item array instead of failing.
                int[] lastId = new int[0];
                while (index < petInfo.Count)
                {
                    var count = petInfo[index++];
                    if (count == -1)
                    {
                        // 重复用上一个级别
                        levelItems[eveLevelIndex++] = CreateLeadItem(lastId);
                    }else
                    {
                        // Otherwise count is the number of following ints, which are (count, gid)
                        // pairs for CreateLeadItem. A count of 4 consumes four values and yields
                        // two items.
                        lastId = new int[count];
                        for (int i = 0; i < lastId.Length; ++i) lastId[i] = petInfo[index++];

                        levelItems[eveLevelIndex++] = CreateLeadItem(lastId);
                    }
                }
            }
        }
        #endregion HeroLeadSoldierConfig

        /// <summary>
        /// Linear search that returns an array copy of the first entry whose id matches. It returns
        /// null when no entry matches, and the callers then add nothing.
        /// </summary>
        private int[] GetPowerRankArray(List<config.PBPowerRankListConf> configs, int id)
        {
            foreach (config.PBPowerRankListConf conf in configs)
            {
                if (conf.id == id)
                {
                    return conf.powerRank.ToArray();
                }
            }

            return null;
        }

        /// <summary>
        /// Expands sparse (level, powerRank) entries, sorted by ascending level, into a dense array
        /// indexed by level with length last level + 1. Gaps are filled by linear interpolation in
        /// integer math; the multiply comes before the divide, so results truncate. Example: (0,
        /// 100) and (4, 300) give [100, 150, 200, 250, 300]. Index 0 takes the first entry's rank.
        /// An empty list throws on the first index.
        /// </summary>
        private int[] GetMonsterPowerRank(List<config.PBMonsterLevelConf> levelConfs)
        {
            int[] result = new int[levelConfs[levelConfs.Count - 1].level + 1];
            result[0] = levelConfs[0].powerRank;

            for (int i = 1; i < levelConfs.Count; ++i)
            {
                config.PBMonsterLevelConf preLevelConf = levelConfs[i - 1];
                config.PBMonsterLevelConf levelConf = levelConfs[i];

                int levelDelta = (levelConf.level - preLevelConf.level);
                int powerRankDelta = levelConf.powerRank - preLevelConf.powerRank;
                for (int j = preLevelConf.level + 1; j < levelConf.level; ++j)
                {
                    result[j] = preLevelConf.powerRank + powerRankDelta * (j - preLevelConf.level) / levelDelta;
                }

                result[levelConf.level] = levelConf.powerRank;
            }

            return result;
        }

        /// <summary>
        /// Gathers power-score data from every section of the message into one PowerRankConf, with
        /// one Add or Set call per config entry.
        /// </summary>
        private PowerRankConf LoadPowerRankConf(config.PBConf conf)
        {
            PowerRankConf powerRankConf = new PowerRankConf();
            powerRankConf.skillF = conf.powerRankConf.skillF.ToArray();
            powerRankConf.compositeF = conf.powerRankConf.compositeF.ToArray();

            if (conf.newWarriorConf != null)
            foreach (config.PBWarriorItemConf warriorConf in conf.newWarriorConf.warriors)
            {
                // The message category is mapped to WarriorCategory by name, ignoring case. A name
                // with no match throws.
                WarriorCategory warriorCategory = (WarriorCategory)Enum.Parse(typeof(WarriorCategory),
                    warriorConf.category.ToString(), true);
                switch (warriorCategory)
                {
                case WarriorCategory.Soldier:
                    {
                        // Soldiers use only the shared base table. An unknown basePowerRankId adds
                        // nothing.
                        int[] basePowerRank = GetPowerRankArray(conf.newWarriorConf.basePowerRankConfs, warriorConf.basePowerRankId);
                        if (basePowerRank != null)
                        {
                            powerRankConf.AddSoldierConf(warriorConf.gid, basePowerRank);
                        }
                    }
                    break;
                case WarriorCategory.Monster:
                    {
                        // Monsters interpolate from their own level list instead of a shared
                        // table, and always get an entry.
                        int[] localBasePowerRank = GetMonsterPowerRank(warriorConf.monsterLevelConf);
                        powerRankConf.AddMonsterConf(warriorConf.gid, localBasePowerRank);
                    }
                    break;
                case WarriorCategory.Hero:
                    {
                        // Heroes may get an upgrade table and a star-growth table. Each is added
                        // only when its id is found.
                        int[] basePowerRank = GetPowerRankArray(conf.newWarriorConf.basePowerRankConfs, warriorConf.basePowerRankId);
                        if (basePowerRank != null)
                        {
                            powerRankConf.AddHeroUpgradeConf(warriorConf.gid, basePowerRank);
                        }
                        int[] growPowerRank = GetPowerRankArray(conf.newWarriorConf.powerRankGrowConfs, warriorConf.powerRankGrowId);
                        if (growPowerRank != null)
                        {
                            powerRankConf.AddHeroStarConf(warriorConf.gid, growPowerRank);
                        }
                    }
                    break;
                default:
                    break;
                }
            }

            // Slot 0 holds 0 and the listed ranks move up by one, so [10, 20] gives [0, 10, 20]
            // and index n holds the n-th listed rank.
            int[] masterPower = new int[conf.heroMasterConf.powerRank.Count + 1];
            masterPower[0] = 0;
            for (int i = 0; i < conf.heroMasterConf.powerRank.Count; ++i)
            {
                masterPower[i + 1] = conf.heroMasterConf.powerRank[i];
            }
            powerRankConf.SetHeroMasterPower(masterPower);

            // Indexed by each entry's destinyLevel, not by its list position. Three entries for
            // levels 1 to 3 give [0, p1, p2, p3]. A destinyLevel above the entry count throws, and
            // a level missing from the list keeps 0.
            int[] destinyPower = new int[conf.heroDestinyConf.Count + 1];
            destinyPower[0] = 0;
            foreach (config.PBHeroDestinyConf destinyConf in conf.heroDestinyConf)
            {
                destinyPower[destinyConf.destinyLevel] = destinyConf.powerScore;
            }
            powerRankConf.SetHeroDestinyPower(destinyPower);

            // Artifact sets and hero equipment both go through AddCombinePower keyed by their gid,
            // with the rate passed through ValueToScale.
            foreach (config.PBHeroArtifactConf artifactConf in conf.heroArtifactConf)
            {
                powerRankConf.AddCombinePower(artifactConf.gid, artifactConf.powerRank, ConfigsManager.ValueToScale(artifactConf.powerRankRate_X10000));
            }

            foreach (config.PBHeroEquipConf heroEquipConf in conf.heroEquipConfs)
            {
                powerRankConf.AddCombinePower(heroEquipConf.gid, heroEquipConf.powerRank, ConfigsManager.ValueToScale(heroEquipConf.powerRankRate_X10000));
            }

            foreach (config.PBEquipConf equipConf in conf.equipConf)
            {
                powerRankConf.AddEquipBasePower(equipConf.gid, equipConf.powerRankBase);

                // One grow value per legend entry, in list order.
                int[] growPowers = new int[equipConf.legendConfs.Count];
                for (int i = 0; i < equipConf.legendConfs.Count; ++i)
                {
                    growPowers[i] = equipConf.legendConfs[i].powerRankIncrease;
                }
                powerRankConf.AddEquipGrowPower(equipConf.gid, growPowers);

                // One entry per star level. Each holds the base power plus the paired
                // extraNeedStar and extraPowerRank arrays.
                EquipStarPowerLevelConf[] starPowerConfigs = new EquipStarPowerLevelConf[equipConf.starConfs.Count];
                for (int i = 0; i < equipConf.starConfs.Count; ++i)
                {
                    starPowerConfigs[i] = new EquipStarPowerLevelConf();
                    starPowerConfigs[i].basePowerRank = equipConf.starConfs[i].basePowerRank;
                    starPowerConfigs[i].extraNeedStars = equipConf.starConfs[i].extraNeedStar.ToArray();
                    starPowerConfigs[i].extraPowerRanks = equipConf.starConfs[i].extraPowerRank.ToArray();
                }
                powerRankConf.AddEquipStarPower(equipConf.gid, starPowerConfigs);
            }

            foreach (config.PBEquipSuitConf suitConf in conf.equipSuitConfs)
            {
                // Scores and percents are running totals across addons, so entry k covers addons 0
                // to k: scores [100, 50, 80] give [100, 150, 230]. addons[0] is read without a
                // check, so a suit with no addons throws.
                int[] powerScores = new int[suitConf.addons.Count];
                float[] powerPercents = new float[suitConf.addons.Count];

                powerScores[0] = suitConf.addons[0].powerScore;
                powerPercents[0] = ConfigsManager.ValueToScale(suitConf.addons[0].powerPercent);

                for (int i = 1; i < suitConf.addons.Count; ++i)
                {
                    powerScores[i] = powerScores[i - 1] + suitConf.addons[i].powerScore;
                    powerPercents[i] = powerPercents[i - 1] + ConfigsManager.ValueToScale(suitConf.addons[i].powerPercent);
                }

                powerRankConf.AddEquipSuitPower(suitConf.gid, powerScores, powerPercents);
            }

            foreach (config.PBArtifactConf artifact in conf.artifacts)
            {
                powerRankConf.AddArtifactPower(artifact.gid, artifact.basePowerScore, artifact.powerScoreGrow);
            }

            foreach (config.PBGemConf gemConf in conf.gemConf)
            {
                powerRankConf.AddGemPower(gemConf.gid, gemConf.powerRank);
            }

            foreach (config.PBHeroRuneConf runeConf in conf.heroRuneConf)
            {
                // One power value and one scaled percent per rune quality, indexed by quality
                // position.
                int[] powerRanks = new int[runeConf.qualityConf.Count];
                float[] powerPercents = new float[runeConf.qualityConf.Count];

                for (int i = 0; i < runeConf.qualityConf.Count; ++i)
                {
                    powerRanks[i] = runeConf.qualityConf[i].powerRank;
                    powerPercents[i] = ConfigsManager.ValueToScale(runeConf.qualityConf[i].powerRankRate_X10000);
                }

                powerRankConf.AddRunePower(runeConf.gid, powerRanks, powerPercents);
            }

            // Maps levelUpType to its power scores. A later entry with the same levelUpType
            // replaces the earlier one.
            Dictionary<int, int[]> skillPowerMap = new Dictionary<int, int[]>();
            foreach (config.PBSkillNewLevelCost levelCost in conf.skillNewLevelCosts)
            {
                skillPowerMap[levelCost.levelUpType] = levelCost.powerScore.ToArray();
            }

            foreach (config.PBSkillConf skillConf in conf.skillConf)
            {
                // Skills whose levelUpType has no cost entry get no skill power. newLevelConf is
                // read without a check, so every skill needs one.
                int levelUpType = skillConf.newLevelConf.levelUpType;
                int[] powerScores;
                if (skillPowerMap.TryGetValue(levelUpType, out powerScores))
                {
                    powerRankConf.AddSkillPower(skillConf.gid, powerScores);
                }
            }

            foreach (config.PBArtifactStarAttributeConf artStarAttributeConf in conf.artStarAttributes)
            {
                powerRankConf.AddArtifactStarPower(artStarAttributeConf.gid, artStarAttributeConf.abilityPower, artStarAttributeConf.hidePower);
            }

            foreach (config.PBFormationConf formationConf in conf.formationConf)
            {
                // The array is indexed by levelConf.level, so every level must lie in 0 to Count -
                // 1. A level-0 entry gets a FormationPowerLevelConf with no fields set, and an
                // index that no entry uses stays null.
                FormationPowerLevelConf[] powerConfs = new FormationPowerLevelConf[formationConf.levelConf.Count];

                foreach (config.PBFormationLevelConf levelConf in formationConf.levelConf)
                {
                    FormationPowerLevelConf powerConf = new FormationPowerLevelConf();
                    powerConfs[levelConf.level] = powerConf;
                    if (levelConf.level > 0)
                    {
                        powerConf.level = levelConf.level;
                        powerConf.powerRank = levelConf.powerRank;
                        powerConf.heroPercent = new Dictionary<int, float>();
                        for (int i = 0; i < levelConf.attrConfs.Count; ++i)
                        {
                            // heroPos is read as pairs, and only the second value of pair i is
                            // used: heroPos [a, 3, b, 7] sends attribute 0 to position 3 and
                            // attribute 1 to position 7. When two attributes share a position, the
                            // later percent is kept.
                            int heroPos = formationConf.heroPos[i * 2 + 1];
                            powerConf.heroPercent[heroPos] = ConfigsManager.ValueToScale(levelConf.attrConfs[i].percent);
                        }
                    }
                }

                powerRankConf.AddFormationPower(formationConf.gid, powerConfs);
            }


            return powerRankConf;
        }

        #region CreateSpellProto

        /// <summary>
        /// Maps a variable name to a getter by exact, case-sensitive string match. An unknown name
        /// returns null, which LoadOneCondition passes into Condition unchanged. Each getter uses
        /// only the argument it needs: valueStr is parsed as an AbilityType and throws if it is not
        /// a member, while valueDouble and valueInt are passed through.
        /// </summary>
        private ParamGetter LoadParamGetter(string varName, string valueStr, double valueDouble, int valueInt)
		{
			if (varName.Equals ("FixValue")) 
			{
				return new FixValueGetter(valueDouble);
			}
			if (varName.Equals ("TargetAttrPercent")) 
			{
				return new	TargetAttrPercentGetter ((AbilityType)Enum.Parse(typeof(AbilityType), valueStr));
			}
			if (varName.Equals ("TargetAttr")) 
			{
				return new	TargetAttrGetter ((AbilityType)Enum.Parse(typeof(AbilityType), valueStr));
			}
			if (varName.Equals ("SourceAttr")) 
			{
				return new SourceAttrGetter ((AbilityType)Enum.Parse(typeof(AbilityType), valueStr));
			}
			if (varName.Equals ("TargetSpeFlag")) 
			{
				return new TargetSpeFlagGetter (valueInt);
			}
			if (varName.Equals ("Random")) 
			{
				return new RandomGetter ();
			}
			if (varName.Equals ("AttackResult")) 
			{
				return new AttackResultGetter (valueInt);
			}
			if (varName.Equals ("AttackType")) 
			{
				return new AttackTypeGetter (valueInt);	
			}
			if (varName.Equals ("CanRush")) 
			{
				// CanRush narrows the double to float.
				return new CanRushGetter((float)valueDouble);
			}
			if (varName.Equals ("SourceAttrPercent")) 
			{
				return new SourceAttrPercentGetter ((AbilityType)Enum.Parse(typeof(AbilityType), valueStr));			
			}
			if (varName.Equals ("TargetRank")) 
			{
				// TargetRank and SourceRank share one getter type and are told apart by the 0 or 1
				// argument.
				return new TargetRankGetter(0);			
			}
			if (varName.Equals ("SourceRank")) 
			{
				return new TargetRankGetter(1);			
			}
			if (varName.Equals ("SourceSpeFlag")) 
			{
				return new SourceSpeFlagGetter(valueInt);			
			}
			if (varName.Equals ("Distance"))
			{
				return new DistanceGetter (valueInt);
			}
			if (varName.Equals ("IsEnemy")) 
			{
				return new IsEnemyGetter(); 			
			}
			if (varName.Equals ("TargetSex")) 
			{
				return new TargetSexGetter(); 			
			}
			if (varName.Equals ("SourceSex")) 
			{
				return new SourceSexGetter(); 			
			}

			return null;
		}

		/// <summary>
		/// Parses the comparator by name and builds both sides. The ability enums of both sides are
		/// turned into strings every time, even when the chosen getter does not use them.
		/// </summary>
		private Condition LoadOneCondition(config.PBCondition conf)
		{
			Condition.Comparator comparator = (Condition.Comparator) Enum.Parse(typeof(Condition.Comparator), conf.comparator.ToString());

			ParamGetter leftVal = LoadParamGetter(conf.leftVarEnum.ToString(), conf.leftAbility.ToString(), conf.leftDouble, conf.leftInt);
			ParamGetter rightVal = LoadParamGetter(conf.rightVarEnum.ToString(), conf.rightAbility.ToString(), conf.rightDouble, conf.rightInt);
			// When one side is a scale-type TargetAttrGetter and the other is a fixed value, the
			// fixed value is switched to scale units so both sides compare alike. Other getter
			// pairs, SourceAttrGetter included, are left as loaded.
			if (leftVal is TargetAttrGetter && (leftVal as TargetAttrGetter).IsScale() && rightVal is FixValueGetter)
				(rightVal as FixValueGetter).ModifyToScale();
			if (rightVal is TargetAttrGetter && (rightVal as TargetAttrGetter).IsScale() && leftVal is FixValueGetter)
				(leftVal as FixValueGetter).ModifyToScale();

			return new Condition (leftVal, rightVal, comparator);
		}

		/// <summary>
		/// One Conditions per entry, keyed by gid, with its conditions in list order.
		/// Dictionary.Add throws on a repeated gid.
		/// </summary>
		private Dictionary<int, Conditions> LoadConditionsMap(config.PBConf conf)
		{
			Dictionary<int, Conditions> conditionsMap = new Dictionary<int, Conditions>();
			foreach (config.PBConditionsConf condtionsConf in conf.conditionsConf) 
			{
				Conditions conditions = new Conditions ();
				conditions.id = condtionsConf.gid;
				conditions.conditions = new Condition[condtionsConf.condition.Count];
				for(int i = 0; i < condtionsConf.condition.Count; ++i)
				{
					conditions.conditions[i] = LoadOneCondition(condtionsConf.condition[i]);
				}
				conditionsMap.Add(conditions.id, conditions);
			}
			return conditionsMap;
		}

		/// <summary>
		/// Returns the default skill first, then the second element (the skill id) of each key in
		/// the set's sort order. SkillComparer makes that order descending by the first element.
		/// Example: default 9 with keys {2,101} and {1,102} gives [9, 101, 102]. An empty set gives
		/// [defaultSkill].
		/// </summary>
		private int[] getSkillData(int defaultSkill, SortedDictionary<int[], bool> set)
		{
			int[] arr = new int[1 + set.Count];
			int index = 0;
			arr[index++] = defaultSkill;
			foreach (int[] info in set.Keys)
			{
				arr[index++] = info[1];
			}
			return arr;
		}

		/// <summary>
		/// skillinfo holds (skillId, skillLevel, level) triples grouped by level. The set is never
		/// cleared, so each level's array lists every skill seen up to that level. A snapshot is
		/// stored under the previous level each time the level changes, and the first change stores
		/// under -1. Example: skill0 9 with [101, 2, 0, 102, 1, 5] gives -1:[9], 0:[9, 101], 5:[9,
		/// 101, 102], and then -1 is dropped because 0 exists.
		/// </summary>
		private Dictionary<int, SortedDictionary<int, int[]>> LoadMonsterSpells(config.PBConf conf)
		{
			Dictionary<int, SortedDictionary<int, int[]>> skillMap = new Dictionary<int, SortedDictionary<int, int[]>>();
			foreach (config.PBHeroSkillConf skillConf in conf.monsterSkillConf)
			{
				SortedDictionary<int, int[]> skillLevelToInfos = new SortedDictionary<int, int[]>();
				skillMap[skillConf.gid] = skillLevelToInfos;

				// Two skills with the same skillLevel compare as equal under SkillComparer, so Add
				// throws ArgumentException for the second one.
				SortedDictionary<int[], bool> set = new SortedDictionary<int[], bool>(new SkillComparer());
				int curLevel = -1;
				for (int i = 0; i < skillConf.skillinfo.Count; i += 3)
				{
					int skillId = skillConf.skillinfo[i];
					int skillLevel = skillConf.skillinfo[i + 1];
					int level = skillConf.skillinfo[i + 2];
					// If a level appears again after a different level, its new snapshot
					// overwrites the earlier one under the same key.
					if (level != curLevel)
					{
						skillLevelToInfos[curLevel] = getSkillData(skillConf.skill0, set);
						curLevel = level;
					}
					int[] skillInfo = new int[2];
					skillInfo[0] = skillLevel;
					skillInfo[1] = skillId;
					set.Add(skillInfo, true);
				}
				skillLevelToInfos[curLevel] = getSkillData(skillConf.skill0, set);
				// The -1 entry survives only when there is no level-0 group. That happens when the
				// first group starts above 0, or when skillinfo is empty and -1 holds just skill0.
				if (skillLevelToInfos.ContainsKey(-1) && skillLevelToInfos.ContainsKey(0))
				{
					skillLevelToInfos.Remove(-1);
				}
			}
			return skillMap;
		}

		/// <summary>
		/// Groups item configs by hero id, with all artifact entries first and then all equip
		/// entries, each in list order. Artifact items get no attachment and a passive level of 0.
		/// Equip items get their own passive level and required star level. When an equip item
		/// lists attributes, it also gets an attachment built from attrTypes and attrValues matched
		/// by index, with scale-type values passed through ValueToScale.
		/// </summary>
		private Dictionary<int, List<HeroItemConfig>> LoadHeroArtifactData(config.PBConf conf)
		{
			Dictionary<int, List<HeroItemConfig>> heroItemsMap = new Dictionary<int, List<HeroItemConfig>>();
			foreach (config.PBHeroArtifactConf artifactConf in conf.heroArtifactConf)
			{
				List<HeroItemConfig> heroItems;
				if (!heroItemsMap.TryGetValue(artifactConf.heroId, out heroItems))
				{
					heroItems = new List<HeroItemConfig>();
					heroItemsMap.Add(artifactConf.heroId, heroItems);
				}

				HeroItemConfig heroItem = new HeroItemConfig();
				heroItem.heroSkillId = artifactConf.heroSkillId;
				heroItem.itemId = artifactConf.itemId;
				heroItem.itemSkillId = artifactConf.itemSkillId;
				heroItem.compositeId = artifactConf.gid;
				heroItem.itemExtraPassiveSkillId = artifactConf.itemExtraPassiveSkillId;
				heroItem.itemExtraPassiveSkillLv = 0;
				heroItem.attachment = null;
				heroItems.Add(heroItem);
			}

            foreach (config.PBHeroEquipConf heroEquipConf in conf.heroEquipConfs)
            {
                List<HeroItemConfig> heroItems;
                if (!heroItemsMap.TryGetValue(heroEquipConf.heroId, out heroItems))
                {
                    heroItems = new List<HeroItemConfig>();
                    heroItemsMap.Add(heroEquipConf.heroId, heroItems);
                }

                HeroItemConfig heroItem = new HeroItemConfig();

                heroItem.heroSkillId = heroEquipConf.heroSkillId;
                heroItem.itemId = heroEquipConf.itemId;
                heroItem.itemSkillId = heroEquipConf.itemSkillId;
                heroItem.compositeId = heroEquipConf.gid;
                heroItem.itemExtraPassiveSkillId = heroEquipConf.itemExtraPassiveSkillId;
                heroItem.itemExtraPassiveSkillLv = heroEquipConf.itemExtraPassiveSkillLv;
                heroItem.equipStarLv = heroEquipConf.needStarLv;
                if (heroEquipConf.attrTypes.Count > 0)
                {
					AttachmentConfig attachment = new AttachmentConfig();
					Ability[] abilities = new Ability[heroEquipConf.attrTypes.Count];
					for (int i = 0; i < heroEquipConf.attrTypes.Count; ++i)
					{
						AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), heroEquipConf.attrTypes[i].ToString());
						float value = heroEquipConf.attrValues[i];
						if (Ability.IsScaleAbilityType(abilityType))
							value = ConfigsManager.ValueToScale(value);
						abilities[i] = new Ability(abilityType, value);
					}
					attachment.Initiate(heroEquipConf.gid, abilities);
                	heroItem.attachment = attachment;
                }else
                {
                    heroItem.attachment = null;
                }
                
                heroItems.Add(heroItem);
            }

			return heroItemsMap;
		}

		/// <summary>
		/// One float per tech level in list order, keyed by tech gid. A repeated gid replaces the
		/// earlier array.
		/// </summary>
		private Dictionary<int, float[]> LoadTechConfig(config.PBConf conf)
        {
            Dictionary<int, float[]> data = new Dictionary<int, float[]>();
            foreach (config.PBTechConf techConf in conf.techConf)
            {
                float[] vals = new float[techConf.levelConf.Count];
                data[techConf.gid] = vals;
                int index = 0;

                foreach (config.PBTechLevelConf levelConf in techConf.levelConf)
                {
                    vals[index++] = levelConf.techVal;
                }
            }

            return data;
        }

		/// <summary>
		/// Each gem becomes a one-element attachment array holding a single ability, parsed from
		/// the ability name case-sensitively; an unknown name throws. A repeated gid replaces the
		/// earlier entry.
		/// </summary>
		private Dictionary<int, AttachmentConfig[]> LoadGemConfig(config.PBConf conf)
		{
			Dictionary<int, AttachmentConfig[]> data = new Dictionary<int, AttachmentConfig[]> ();
			foreach (config.PBGemConf gemConf in conf.gemConf) 
			{
				AttachmentConfig[] attachments = new AttachmentConfig[1];
				data [gemConf.gid] = attachments;

				AttachmentConfig attachment = new AttachmentConfig ();
				attachments [0] = attachment;

				AbilityType abilityType = (AbilityType)Enum.Parse (typeof(AbilityType), gemConf.ability);
				float value = gemConf.abilityValue;
				if (Ability.IsScaleAbilityType (abilityType))
					value = ConfigsManager.ValueToScale(value);
				Ability ability = new Ability (abilityType, value);

				attachment.Initiate (gemConf.gid, new Ability[] { ability });
			}

			return data;
		}

		/// <summary>
		/// Snapshots the current totals into a new array. The order is the dictionary's enumeration
		/// order, not sorted by ability type.
		/// </summary>
		private Ability[] ToAbilityArray(Dictionary<AbilityType, float> abilities)
		{
			Ability[] array = new Ability[abilities.Count];
			int index = 0;
			foreach (KeyValuePair<AbilityType, float> entry in abilities)
			{
				array[index++] = new Ability(entry.Key, entry.Value);
			}
			return array;
		}

		/// <summary>
		/// Keeps running totals over all entries in list order and stores a snapshot at each
		/// entry's destinyLevel, so level n holds the sum of every entry up to and including it.
		/// Example: (1, attack 10), (2, hp 50), (3, attack 5) give [null, {attack 10}, {attack 10,
		/// hp 50}, {attack 15, hp 50}]. Index 0 stays null. A level at or beyond Count + 1 still
		/// adds to the totals but stores nothing.
		/// </summary>
		private Ability[][] LoadDestinyConfig(config.PBConf conf)
		{
            Ability[][] array = new Ability[conf.heroDestinyConf.Count + 1][];
			Dictionary<AbilityType, float> abilities = new Dictionary<AbilityType, float>();
            foreach (config.PBHeroDestinyConf destinyConf in conf.heroDestinyConf)
			{
				float oldvalue = 0f;
				AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), destinyConf.attr1Type.ToString());
				float value = destinyConf.att1Value;
				if (Ability.IsScaleAbilityType (abilityType))
					value = ConfigsManager.ValueToScale(value);
				if (abilities.TryGetValue(abilityType, out oldvalue))
                {
					abilities[abilityType] = oldvalue + value;
                }
                else
                {
					abilities[abilityType] = value;
                }
				if (destinyConf.destinyLevel < array.Length)
					array[destinyConf.destinyLevel] = ToAbilityArray(abilities);

			}
			return array;
		}

		/// <summary>
		/// Abilities and spells build up over the addons of one suit, because both lists live
		/// outside the addon loop: addon k's attachment and spell list include everything from
		/// addons 0 to k. Example: addon 0 gives attack 10, and addon 1 gives skill 500 level 2 and
		/// hp 20. That yields attachments [{attack 10}, {attack 10, hp 20}] and spellInfos [[],
		/// [500, 2]]. An attachment slot stays null until some addon has added an ability.
		/// </summary>
		private EquipSuitManager CreateEquipSuitManager(config.PBConf conf)
		{
			EquipSuitManager manager = new EquipSuitManager ();
			foreach (config.PBEquipSuitConf suitConf in conf.equipSuitConfs)
			{
				List<Ability> abilities = new List<Ability>();
				List<int> spells = new List<int>();
				AttachmentConfig[] attachments = new AttachmentConfig[suitConf.addons.Count];
				int[][] spellInfos = new int[suitConf.addons.Count][];
				int index = 0;
				foreach (config.PBEquipSuitAddonConf addonConf in suitConf.addons)
				{
					// Spells are stored as flat (id, level) pairs. Addons with a skill id of 0 or
					// below add no pair.
					if (addonConf.passiveSkillId > 0)
					{
						spells.Add(addonConf.passiveSkillId);
						spells.Add(addonConf.passiveSkillLv);
					}
					for (int i = 0; i < addonConf.attrTypes.Count; ++i)
					{
						AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), addonConf.attrTypes[i].ToString());
						float value = addonConf.attrValues[i];
						if (Ability.IsScaleAbilityType (abilityType))
							value = ConfigsManager.ValueToScale(value);
						abilities.Add(new Ability(abilityType, value));
					}
					if (abilities.Count > 0)
					{
						attachments[index] = new AttachmentConfig();
						attachments[index].Initiate(suitConf.gid, abilities.ToArray());
					}
					spellInfos[index] = spells.ToArray();
					index++;
				}
				manager.InitSuitInfo(suitConf.gid, suitConf.equips, attachments, spellInfos);
			}
			return manager;
		}

		/// <summary>
		/// For each master type, array[n] holds the running totals of the first n ability entries,
		/// and array[0] is null. Example: [attack 5, hp 20, attack 5] gives [null, {attack 5},
		/// {attack 5, hp 20}, {attack 10, hp 20}]. typeConf.value is indexed alongside
		/// typeConf.ability. A null heroMasterConf yields an empty map.
		/// </summary>
		private Dictionary<int, Ability[][]> LoadMasterConfig(config.PBConf conf)
		{
            Dictionary<int, Ability[][]> masterConfigs = new Dictionary<int, Ability[][]>();
            if(conf.heroMasterConf != null)
            {
                foreach (config.PBHeroMasterConf.PBTypeConf typeConf in conf.heroMasterConf.typeConf)
                {
                    Ability[][] array = new Ability[typeConf.ability.Count + 1][];
                    masterConfigs[typeConf.type] = array;
                    array[0] = null;
                    Dictionary<AbilityType, float> abilities = new Dictionary<AbilityType, float>();
                    for (int i = 0; i < typeConf.ability.Count; ++i)
                    {
                        float oldvalue = 0f;
                        AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), typeConf.ability[i].ToString());
                        if (abilities.TryGetValue(abilityType, out oldvalue))
                        {
                            abilities[abilityType] = oldvalue + typeConf.value[i];
                        }
                        else
                        {
                            abilities[abilityType] = typeConf.value[i];
                        }
                        array[i + 1] = ToAbilityArray(abilities);
                    }
                }
            }
            return masterConfigs;
		}

        /// <summary>
        /// For each formation level above 0, adds one FormationHeroConfig per attribute entry. The
        /// hero position is the second value of pair i in heroPos, the same pairing
        /// LoadPowerRankConf uses. percent always goes through ValueToScale; extra does only for
        /// scale-type abilities. Level-0 entries add nothing.
        /// </summary>
        private Dictionary<int, FormationConfig> LoadFormationConfig(config.PBConf conf)
        {
            Dictionary<int, FormationConfig> formationConfigs = new Dictionary<int, FormationConfig>();

            foreach (config.PBFormationConf formationConf in conf.formationConf)
            {
                FormationConfig formationConfig = new FormationConfig(formationConf.gid);
                formationConfigs[formationConf.gid] = formationConfig;

                foreach (config.PBFormationLevelConf levelConf in formationConf.levelConf)
                {
                    if (levelConf.level > 0)
                    {
                        for (int i = 0; i < levelConf.attrConfs.Count; ++i)
                        {
                            config.PBFormationAttrConf attrConf = levelConf.attrConfs[i];
                            int heroPos = formationConf.heroPos[i * 2 + 1];

                            AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), attrConf.attrType);
                            float percent = ConfigsManager.ValueToScale(attrConf.percent);
                            float extra = attrConf.extra;
                            if (Ability.IsScaleAbilityType(abilityType))
                                extra = ConfigsManager.ValueToScale(extra);
                            formationConfig.AddHeroConfig(levelConf.level, new FormationHeroConfig(heroPos, abilityType, percent, extra));
                        }
                    }
                }
            }

            return formationConfigs;
        }

		/// <summary>
		/// One RuneConfig per quality, indexed by quality position. All qualities share the rune's
		/// ability list, and qualityConf.values[j] is the value for ability j, so each values list
		/// needs at least as many entries as ability.
		/// </summary>
		private Dictionary<int, RuneConfig[]> LoadRuneConfig(config.PBConf conf)
		{
			Dictionary<int, RuneConfig[]> data = new Dictionary<int, RuneConfig[]> ();
			foreach (config.PBHeroRuneConf runeConf in conf.heroRuneConf) 
			{
				RuneConfig[] runes = new RuneConfig[runeConf.qualityConf.Count];
				data [runeConf.gid] = runes;

				for (int i = 0; i < runeConf.qualityConf.Count; ++ i) 
				{
					config.PBHeroRuneConf.PBRuneQualityConf qualityConf = runeConf.qualityConf [i];

					Ability[] abilities = new Ability[runeConf.ability.Count];
					for (int j = 0; j < abilities.Length; ++j) 
					{
						AbilityType abilityType = (AbilityType)Enum.Parse (typeof(AbilityType), runeConf.ability [j].ToString ());
						float value = qualityConf.values [j];
						if (Ability.IsScaleAbilityType (abilityType))
							value = ConfigsManager.ValueToScale (value);
						abilities [j] = new Ability (abilityType, value);
					}
					runes [i] = new RuneConfig (runeConf.gid, i, abilities);
				}
			}

			return data;
		}

		/// <summary>
		/// Parses the ability by name, case-sensitively, and applies ValueToScale only for scale
		/// types.
		/// </summary>
		private Ability createAbility(string name, float value)
		{
			Ability ability = new Ability ();
			ability.type = (AbilityType)Enum.Parse(typeof(AbilityType), name);
			ability.value = (Ability.IsScaleAbilityType (ability.type)) ? ConfigsManager.ValueToScale(value) : value;
			return ability;		
		}

		/// <summary>
		/// Each star entry gives one normal ability. Entries with suitIndex above 0 also get a
		/// hidden spell and its level, plus a hidden ability when one is present. Results are keyed
		/// by config.type as set by the ArtifactStarConfig constructor, so a repeated key replaces
		/// the earlier entry.
		/// </summary>
		private Dictionary<int, ArtifactStarConfig> LoadArtifactStarConfig(config.PBConf conf)
		{
			Dictionary<int, ArtifactStarConfig> result = new Dictionary<int, ArtifactStarConfig>();
			foreach (config.PBArtifactStarAttributeConf starConf in conf.artStarAttributes) 
			{
				ArtifactStarConfig config = new ArtifactStarConfig(starConf.gid);
				result[config.type] = config;

				config.normalAbilities = new Ability[1];
				config.normalAbilities[0] = createAbility(starConf.ability.ToString(), starConf.abilityValue);
				config.suitIndex = starConf.suitIndex;
				if (config.suitIndex > 0)
				{
					config.hiddenSpell = starConf.passiveSkill;
					config.hiddenSpellLevel = starConf.passiveSkillLevel;
					if (starConf.hideAbilitySpecified)
					{
						config.hiddenAbilities = new Ability[1];
						config.hiddenAbilities[0] = createAbility(starConf.hideAbility.ToString(), starConf.hideAbilityValue);
					}
				}
			}

			return result;
		}
		
		/// <summary>
		/// Builds parallel type, base and grow arrays from attrTypes, attrBases and attrGrows
		/// matched by index. For scale-type abilities, both value lists go through ValueToScale.
		/// </summary>
		private Dictionary<int, ArtifactConfig> LoadArtifactConfig(config.PBConf conf)
        {
			Dictionary<int, ArtifactConfig> result = new Dictionary<int, ArtifactConfig> ();
            foreach (config.PBArtifactConf artifactConf in conf.artifacts)
            {
				ArtifactConfig config = new ArtifactConfig ();
				config.Initiate (artifactConf.gid, artifactConf.quality, artifactConf.passiveSkillId, artifactConf.maxLevel);
				result [artifactConf.gid] = config;

				int abilityNum = artifactConf.attrTypes.Count;
				config.abilityTypes = new AbilityType[abilityNum];
				config.baseValue = new float[abilityNum];
				config.growValue = new float[abilityNum];

				for (int i = 0; i < artifactConf.attrTypes.Count; ++i)
				{
					AbilityType abilityType = (AbilityType)Enum.Parse (typeof(AbilityType), artifactConf.attrTypes[i].ToString());
					config.abilityTypes[i] = abilityType;
					if (Ability.IsScaleAbilityType(abilityType))
					{
						config.baseValue[i] = ConfigsManager.ValueToScale(artifactConf.attrBases[i]);
						config.growValue[i] = ConfigsManager.ValueToScale(artifactConf.attrGrows[i]);
					}
					else
					{
						config.baseValue[i] = artifactConf.attrBases[i];
						config.growValue[i] = artifactConf.attrGrows[i];
					}
				}
            }

			return result;
        }

		/// <summary>
		/// Base abilities come from attrType and attrValue at the same index. The number of extra
		/// abilities is set by extraNeedStar, and extraType and extraValue are read at the same
		/// indices, so both must be at least as long.
		/// </summary>
		private EquipStarLevelConfig CreateStarLevelConfig(config.PBEquipStarConf starconf)
		{
			EquipStarLevelConfig config = new EquipStarLevelConfig ();

			// base part
			config.baseAbilities = new Ability[starconf.attrType.Count];
			for (int i = 0; i < starconf.attrType.Count; ++i)
			{
				AbilityType type = (AbilityType)Enum.Parse(typeof(AbilityType), starconf.attrType[i].ToString());
				float value = Ability.IsScaleAbilityType(type) ? ConfigsManager.ValueToScale(starconf.attrValue[i]) : starconf.attrValue[i];
				config.baseAbilities[i] = new Ability(type, value);
			}

			// extra part
			config.extraNeedStars = starconf.extraNeedStar.ToArray();
			config.extraAbilities = new Ability[config.extraNeedStars.Length];
			for (int i = 0; i < config.extraNeedStars.Length; ++i)
			{
				AbilityType type = (AbilityType)Enum.Parse(typeof(AbilityType), starconf.extraType[i].ToString());
				float value = Ability.IsScaleAbilityType(type) ? ConfigsManager.ValueToScale(starconf.extraValue[i]) : starconf.extraValue[i];
				config.extraAbilities[i] = new Ability(type, value);
			}

			return config;
		}

		/// <summary>
		/// growValue is indexed [legend level][attribute], with growValue[j][i] taken from
		/// legendConfs[j].attrValue[i]. Each legend's attrValue list must therefore follow the
		/// order of attrList; two attributes and three legend levels give a 3 x 2 jagged array.
		/// Star levels are built by CreateStarLevelConfig in list order.
		/// </summary>
		private Dictionary<int, EquipConfig> LoadEquipConfig(config.PBConf conf)
        {
			Dictionary<int, EquipConfig> result = new Dictionary<int, EquipConfig> ();
            foreach (config.PBEquipConf equipconf in conf.equipConf)
            {
				EquipConfig config = new EquipConfig (equipconf.gid);
				result [equipconf.gid] = config;
				config.quality = equipconf.quality;

				int abilityNum = equipconf.attrList.Count;
				config.abilityTypes = new AbilityType[abilityNum];
				config.baseValue = new float[abilityNum];
				config.growValue = new float[equipconf.legendConfs.Count][];
				for (int i = 0; i < equipconf.legendConfs.Count; ++i)
				{
					config.growValue[i] = new float[abilityNum];
				}

				for (int i = 0; i < equipconf.attrList.Count; ++i)
				{
					global::config.PBEquipAttributeConf attrConfig = equipconf.attrList[i];
					AbilityType abilityType = (AbilityType)Enum.Parse (typeof(AbilityType), attrConfig.attrType);
					config.abilityTypes[i] = abilityType;
					if (Ability.IsScaleAbilityType(abilityType))
					{
						config.baseValue[i] = ConfigsManager.ValueToScale(attrConfig.initValue);
					}
					else
					{
						config.baseValue[i] = attrConfig.initValue;
					}
					for (int j = 0; j < equipconf.legendConfs.Count; ++j)
					{
						float attr = equipconf.legendConfs[j].attrValue[i];
						if  (Ability.IsScaleAbilityType(abilityType))
						{
							attr = ConfigsManager.ValueToScale(attr);
						}
						config.growValue[j][i] = attr;
					}
				}

				EquipStarLevelConfig[] starconfigs = new EquipStarLevelConfig[equipconf.starConfs.Count];
				for (int i = 0; i < starconfigs.Length; ++i)
				{
					starconfigs[i] = CreateStarLevelConfig(equipconf.starConfs[i]);
				}
				config.SetStarConfigs(starconfigs);
            }

			return result;
        }

		/// <summary>
		/// Copies one skill's base fields into spellProto.spellBase. Enum fields guarded by a
		/// Specified flag are written only when present, and otherwise keep the SpellConfig's
		/// current value. The trigger type and element type are parsed every time, ignoring case.
		/// </summary>
		private void AddSpellBaseData(SpellConfigProto spellProto, config.PBSkillConf pbConf)
		{
			SpellConfig spellConfig = spellProto.spellBase;

			if (pbConf.attackTypeEnumSpecified) {
				spellConfig.attackType = (AttackType)Enum.Parse (typeof(AttackType), pbConf.attackTypeEnum.ToString(), true);
			}
			spellConfig.coolDownTime = pbConf.cooldown;
			spellConfig.triggerPossibility = pbConf.triggerPossibility;
			spellConfig.triggerType = (SpellConfig.TriggerType) Enum.Parse (typeof(SpellConfig.TriggerType), pbConf.triggerTypeEnum.ToString(), true);
			spellConfig.kind = pbConf.spellType;
			spellConfig.energyCost = pbConf.energeCost;
			spellConfig.hurtDuration = pbConf.hurtDuration;
            if (pbConf.spellExecuteTypeEnumSpecified)
            {
                spellConfig.executeType = (SpellConfig.SpellExecuteType)Enum.Parse(typeof(SpellConfig.SpellExecuteType), pbConf.spellExecuteTypeEnum.ToString(), true);
            }
			if (pbConf.targetPositionEnumSpecified) {
				spellConfig.targetPosition = (SpellConfig.TargetPosition) Enum.Parse (typeof(SpellConfig.TargetPosition), pbConf.targetPositionEnum.ToString(), true);
			}
            if (pbConf.targetGroupEnumSpecified)
            {
                spellConfig.targetGroup = (TargetGroup)Enum.Parse(typeof(TargetGroup), pbConf.targetGroupEnum.ToString(), true);
            }
            if (pbConf.targetPriorityEnumSpecified)
            {
                spellConfig.targetPriority = (SpellConfig.TargetPriority)Enum.Parse(typeof(SpellConfig.TargetPriority), pbConf.targetPriorityEnum.ToString(), true);
            }
            if (pbConf.targetPriority2EnumSpecified)
            {
                spellConfig.targetPriority2 = (SpellConfig.TargetPriority2)Enum.Parse(typeof(SpellConfig.TargetPriority2), pbConf.targetPriority2Enum.ToString(), true);
            }
			spellConfig.banFlags = pbConf.banFlags.ToArray ();

			spellConfig.WeaponSpeed = pbConf.weaponSpeed;
            // attackDoTimes, attackTotalTimes and animationWeights are read at the same index, so
            // the last two lists must be at least as long as the first. Without attack times, a
            // single zero-time entry with possibility 1 is used, so attackTimes always has at
            // least one entry after this.
            if (pbConf.attackDoTimes.Count > 0)
            {
                spellConfig.attackTimes = new SpellConfig.AttackTime[pbConf.attackDoTimes.Count];
                for (int i = 0; i < spellConfig.attackTimes.Length; ++i)
                {
                    SpellConfig.AttackTime attackTime = new SpellConfig.AttackTime();
                    attackTime.doTime = pbConf.attackDoTimes[i];
                    attackTime.totalTime = pbConf.attackTotalTimes[i];
                    attackTime.possibility = pbConf.animationWeights[i];
                    attackTime.id = i;
                    spellConfig.attackTimes[i] = attackTime;
                }
            }
            else
            {
                spellConfig.attackTimes = new SpellConfig.AttackTime[1];
                spellConfig.attackTimes[0] = new SpellConfig.AttackTime();
                spellConfig.attackTimes[0].doTime = 0;
                spellConfig.attackTimes[0].totalTime = 0;
                spellConfig.attackTimes[0].id = 0;
                spellConfig.attackTimes[0].possibility = 1f;
            }

			spellConfig.interruptPower = pbConf.interruptPower;
			spellConfig.steelArmorPower = pbConf.steelArmorPower;
			spellConfig.delayTime = pbConf.attackDelay;

			spellConfig.SetExtra(pbConf.extras.ToArray());

			spellConfig.bounceCount = pbConf.bounceCount;
			// Bounce power, type and radius are read only for skills that bounce; otherwise they
			// keep their current values.
			if (spellConfig.bounceCount > 0)
			{
				spellConfig.bouncePower = pbConf.bouncePower;
				spellConfig.bounceType = (SpellConfig.BounceType) Enum.Parse (typeof(SpellConfig.BounceType), pbConf.bounceTypeEnum.ToString(), true);
				spellConfig.BounceRadius = pbConf.bounceRadius;
			}

			spellConfig.AffectHeight = pbConf.affectHeight;
			spellConfig.AffectWidth = pbConf.affectWidth;
			spellConfig.SplashRadius = pbConf.splashRadius;

			if (pbConf.weaponRepeatTypeEnumSpecified)
			{
				spellConfig.weaponRepeatType = (SpellConfig.WeaponRepeatType)Enum.Parse(typeof(SpellConfig.WeaponRepeatType), pbConf.weaponRepeatTypeEnum.ToString(), true);
			}
			// SetRepeatDelayTime is called only when repeat delays are listed.
			if (pbConf.weaponRepeatDelayTimes.Count > 0)
			{
				spellConfig.SetRepeatDelayTime(pbConf.weaponRepeatDelayTimes.ToArray());
			}

			spellConfig.elementType = (SpellConfig.ElementType) Enum.Parse (typeof(SpellConfig.ElementType), pbConf.elementType.ToString(), true);
			spellConfig.initialCD = pbConf.initialCD;

			spellConfig.autoSpellDelay = pbConf.autoSpellDelay;
			spellConfig.autoSpellType = pbConf.autoSpellType;
			spellConfig.autoSpellDuration = pbConf.autoSpellDuration;

			// Only the presence flag is checked. A present field sets true whatever value it
			// holds, and absence leaves the current value.
			if (pbConf.isBadSpecified)
			{
				spellConfig.isBad = true;
			}

			if (pbConf.canBeDispeledSpecified)
			{
				spellConfig.canBeDispeled = true;
			}
		}

		/// <summary>
		/// Fills the prototype's level scaling. The four numbered base and growth fields go into
		/// fixed slots 0 to 3, which CreateEffectProto reads through the extra index fields, so
		/// this must run before effects are created.
		/// </summary>
		private void AddSpellLevelData(SpellConfigProto spellConfig, config.PBSkillNewLevelConf pbLevelConf)
		{
			spellConfig.attackRate = ConfigsManager.ValueToScale(pbLevelConf.attackRate_X10000);
			spellConfig.apRate = ConfigsManager.ValueToScale(pbLevelConf.apRate_X10000);

			spellConfig.extraDamageBase = pbLevelConf.extraDamage;
			spellConfig.extraDamageGrowth = pbLevelConf.extraDamageGrowth;

			spellConfig.extraShootBase = ConfigsManager.ValueToScale(pbLevelConf.extraShootBase_X10000);
			spellConfig.extraShootGrowth = ConfigsManager.ValueToScale(pbLevelConf.extraShootGrowth_X10000);

			spellConfig.maxLevelRange = (int)pbLevelConf.maxLevelRange;

			spellConfig.lvBaseValue = new float[4];
			spellConfig.lvGrowthValue = new float[4];

			spellConfig.lvBaseValue[0] = pbLevelConf.lvBaseValue1;
			spellConfig.lvGrowthValue[0] = pbLevelConf.lvGrowthValue1;

			spellConfig.lvBaseValue[1] = pbLevelConf.lvBaseValue2;
			spellConfig.lvGrowthValue[1] = pbLevelConf.lvGrowthValue2;

			spellConfig.lvBaseValue[2] = pbLevelConf.lvBaseValue3;
			spellConfig.lvGrowthValue[2] = pbLevelConf.lvGrowthValue3;

			spellConfig.lvBaseValue[3] = pbLevelConf.lvBaseValue4;
			spellConfig.lvGrowthValue[3] = pbLevelConf.lvGrowthValue4;
		}

		/// <summary>
		/// Writes one skill level onto a SpellConfig. The auto spell type, level, duration and
		/// delay are replaced only when autoSpellType is present.
		/// </summary>
		private void AddSpellLevelData(SpellConfig spellConfig, config.PBSkillLevelConf pbLevelConf)
		{
			spellConfig.initialCD = pbLevelConf.initialCD;
			spellConfig.extraShoot = ConfigsManager.ValueToScale(pbLevelConf.extraShoot_X10000);
			spellConfig.attackRate =  ConfigsManager.ValueToScale(pbLevelConf.attackRate_X10000);
			spellConfig.apRate = ConfigsManager.ValueToScale(pbLevelConf.apRate_X10000);
			spellConfig.extraDamage = pbLevelConf.extraDamageInt;

			if (pbLevelConf.autoSpellTypeSpecified)
			{
				spellConfig.autoSpellType = pbLevelConf.autoSpellType;
				spellConfig.autoSpellLevel = pbLevelConf.autoSpellLevel;
				spellConfig.autoSpellDuration = pbLevelConf.autoSpellDuration;
				spellConfig.autoSpellDelay = pbLevelConf.autoSpellDelay;
			}

		}

		/// <summary>
		/// Builds an effect prototype. extra0 and extra1 each come from the first of these that
		/// applies: the ability enum as its integer value; a slot of lvBaseValue and lvGrowthValue
		/// (base and growth); the int value when non-zero; otherwise the float value. extra2 has no
		/// ability form. Growth is 0 except in the table case. An index outside the tables throws.
		/// </summary>
		private EffectConfigProto CreateEffectProto(config.PBSkillEffectConf effectConf,
		                       Dictionary<int, Conditions> conditionsMap,
		                       float[] lvBaseValue,
		                       float[] lvGrowthValue)
		{
			EffectConfigProto effect = new EffectConfigProto();

			// The two critical modifiers are stored as changeHP and changeDamage. Their original
			// enum is still checked in the switch below.
			if (effectConf.modifierEnum == config.PBSkillEffectConf.PBModifier.PhysicsCritical) {
				effect.type = EffectConfig.Modifier.changeHP;
			} else if (effectConf.modifierEnum == config.PBSkillEffectConf.PBModifier.MagicCritical) {
				effect.type = EffectConfig.Modifier.changeDamage;
			} else {
				effect.type = (EffectConfig.Modifier)Enum.Parse(typeof(EffectConfig.Modifier), effectConf.modifierEnum.ToString(), true);
			}


			effect.targetSelector = (EffectConfig.TargetSelector)Enum.Parse(typeof(EffectConfig.TargetSelector), effectConf.targetSelectorEnum.ToString(), true);
			// registerMoment is read only together with registerTarget.
			if (effectConf.registerTargetEnumSpecified)
			{
				
				effect.registerTarget = (EffectConfig.RegisterTarget)Enum.Parse(typeof(EffectConfig.RegisterTarget), effectConf.registerTargetEnum.ToString(), true);
				effect.registerMoment = (EffectConfig.RegisterMoment)Enum.Parse(typeof(EffectConfig.RegisterMoment), effectConf.registerMomentEnum.ToString(), true);
			}
			// A positive conditionID must exist in the map, or the indexer throws
			// KeyNotFoundException. A conditionID of 0 or below means no condition.
			if (effectConf.conditionID > 0)
			{
				effect.conditions = conditionsMap[effectConf.conditionID];
			}
			if (effectConf.flags.Count > 0)
			{
				effect.flags = effectConf.flags.ToArray();
			}
			if (effectConf.extra0AbilitySpecified)
			{
				AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), effectConf.extra0Ability.ToString(), true);
				effect.extra0Base = (int)abilityType;
				effect.extra0Growth = 0;
			}
			else if (effectConf.extra0IndexSpecified)
			{
				int index = effectConf.extra0Index;
				effect.extra0Base = lvBaseValue[index];
				effect.extra0Growth = lvGrowthValue[index];
			}
			else
			{
				effect.extra0Base = effectConf.extra0Int != 0 ? effectConf.extra0Int : effectConf.extra0Float;
				effect.extra0Growth = 0;
			}

			if (effectConf.extra1AbilitySpecified)
			{
				AbilityType type = (AbilityType)Enum.Parse(typeof(AbilityType), effectConf.extra1Ability.ToString(), true);
				effect.extra1Base = (int)type;
				effect.extra1Growth = 0;
			}
			else if (effectConf.extra1IndexSpecified)
			{
				int index = effectConf.extra1Index;
				effect.extra1Base = lvBaseValue[index];
				effect.extra1Growth = lvGrowthValue[index];
			}
			else
			{
				effect.extra1Base = (effectConf.extra1Int != 0) ? effectConf.extra1Int : effectConf.extra1Float;
				effect.extra1Growth = 0;
			}

			if (effectConf.extra2IndexSpecified)
			{
				int index = effectConf.extra2Index;
				effect.extra2Base = lvBaseValue[index];
				effect.extra2Growth = lvGrowthValue[index];
			}
			else
			{
				effect.extra2Base = effectConf.extra2Int != 0 ? effectConf.extra2Int : effectConf.extra2Float;
				effect.extra2Growth = 0;
			}
			// Scaling happens after the extras are chosen, so it also applies to table values.
			// damage and heal scale extra0 and extra1, and autoHp and poison scale extra0.
			// changeHP and changeDamage scale extra2 only when they came from a critical modifier.
			// So a PhysicsCritical with extra2Int 1500 stores ValueToScale(1500), while a plain
			// changeHP keeps 1500.
			switch(effect.type)
			{
			case EffectConfig.Modifier.damage:
			case EffectConfig.Modifier.heal:
				effect.extra0Base = ConfigsManager.ValueToScale(effect.extra0Base);
				effect.extra0Growth = ConfigsManager.ValueToScale(effect.extra0Growth);
				effect.extra1Base = ConfigsManager.ValueToScale(effect.extra1Base);
				effect.extra1Growth = ConfigsManager.ValueToScale(effect.extra1Growth);
				break;
			case EffectConfig.Modifier.autoHp:
			case EffectConfig.Modifier.poison:
				effect.extra0Base = ConfigsManager.ValueToScale(effect.extra0Base);
				effect.extra0Growth = ConfigsManager.ValueToScale(effect.extra0Growth);
				break;
			case EffectConfig.Modifier.changeHP:
			case EffectConfig.Modifier.changeDamage:
				if (effectConf.modifierEnum == config.PBSkillEffectConf.PBModifier.PhysicsCritical || effectConf.modifierEnum == config.PBSkillEffectConf.PBModifier.MagicCritical) {
					effect.extra2Base = ConfigsManager.ValueToScale(effect.extra2Base);
					effect.extra2Growth = ConfigsManager.ValueToScale(effect.extra2Growth);
				}
				break;
			}

			return effect;
		}

		/// <summary>
		/// Like CreateEffectProto but without level-table indices, growth values or scaling. The
		/// modifier is parsed directly by name, and the extras go to the EffectConfig constructor
		/// as read.
		/// </summary>
		private EffectConfig CreateEffectConfig(config.PBSkillEffectConf effectConf,
		                                        Dictionary<int, Conditions> conditionsMap)
		{
			EffectConfig.Modifier modifier = (EffectConfig.Modifier)Enum.Parse(typeof(EffectConfig.Modifier), effectConf.modifierEnum.ToString(), true);
			double extra0;
			if (effectConf.extra0AbilitySpecified)
			{
				AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), effectConf.extra0Ability.ToString(), true);
				extra0 = (int)abilityType;
			}
			else
			{
				extra0 = effectConf.extra0Int != 0 ? effectConf.extra0Int : effectConf.extra0Float;
			}
			double extra1;
			if (effectConf.extra1AbilitySpecified)
			{
				AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), effectConf.extra1Ability.ToString(), true);
				extra1 = (int)abilityType;
			}
			else
			{
				extra1 = (effectConf.extra1Int != 0) ? effectConf.extra1Int : effectConf.extra1Float;
			}

			double extra2 = effectConf.extra2Int != 0 ? effectConf.extra2Int : effectConf.extra2Float;
			EffectConfig effect = new EffectConfig(modifier, extra0, extra1, extra2);
			effect.targetSelector = (EffectConfig.TargetSelector)Enum.Parse(typeof(EffectConfig.TargetSelector), effectConf.targetSelectorEnum.ToString(), true);

			if (effectConf.registerTargetEnumSpecified)
			{
				effect.registerTarget = (EffectConfig.RegisterTarget)Enum.Parse(typeof(EffectConfig.RegisterTarget), effectConf.registerTargetEnum.ToString(), true);
				effect.registerMoment = (EffectConfig.RegisterMoment)Enum.Parse(typeof(EffectConfig.RegisterMoment), effectConf.registerMomentEnum.ToString(), true);
			}
			if (effectConf.conditionID > 0)
			{
				effect.conditions = conditionsMap[effectConf.conditionID];
			}
			if (effectConf.flags.Count > 0)
			{
				effect.flags = effectConf.flags.ToArray();
			}

			return effect;
		}


		/// <summary>
		/// branchInfo holds (conditionId, spellId) pairs, one branch per pair, and every
		/// conditionId must be in the map. Example: [3, 5001, 4, 5002] gives two branches. An odd
		/// length throws on the last read. An empty list gives null instead of an empty array.
		/// </summary>
		private SpellConfig.BranchSpellConfig[] LoadSkillBranchSpells(List<int> branchInfo, Dictionary<int, Conditions> conditionsMap)
		{
			if (branchInfo.Count == 0)
			{
				return null;
			}
			SpellConfig.BranchSpellConfig[] configs = new SpellConfig.BranchSpellConfig[branchInfo.Count / 2];
			for (int i = 0; i < branchInfo.Count; i += 2)
			{
				int index = i / 2;
				int conditionId = branchInfo[i];
				int spellId = branchInfo[i + 1];

				configs[index] = new SpellConfig.BranchSpellConfig();
				configs[index].conditions = conditionsMap[conditionId];
				configs[index].spellType = spellId;
			}
			return configs;
		}

		/// <summary>
		/// For each skill the steps run in order: branches, base data, level data, then effects.
		/// Effects come last because CreateEffectProto reads the level tables that
		/// AddSpellLevelData sets. A skill with no effects gets an empty array, never null. A
		/// repeated gid replaces the earlier prototype.
		/// </summary>
		private Dictionary<int, SpellConfigProto> LoadSkillProto(config.PBConf conf, Dictionary<int, Conditions> conditionsMap)
		{
			Dictionary<int, SpellConfigProto> spellsProtoMap = new Dictionary<int, SpellConfigProto> ();

			foreach (config.PBSkillConf pbConf in conf.skillConf)
			{
				SpellConfigProto spellConfigProto = new SpellConfigProto(pbConf.gid);
				spellsProtoMap[pbConf.gid] = spellConfigProto;

				spellConfigProto.spellBase.branchs = LoadSkillBranchSpells(pbConf.branchInfo, conditionsMap);

				AddSpellBaseData(spellConfigProto, pbConf);
				AddSpellLevelData(spellConfigProto, pbConf.newLevelConf);

				if (pbConf.newLevelConf.effects.Count > 0)
				{
					List<EffectConfigProto> effects = new List<EffectConfigProto>();

					foreach (config.PBSkillEffectConf effectConf in pbConf.newLevelConf.effects)
					{
						effects.Add (CreateEffectProto (effectConf, conditionsMap, spellConfigProto.lvBaseValue, spellConfigProto.lvGrowthValue));
					}
					spellConfigProto.Effects = effects.ToArray();
				}else
				{
					spellConfigProto.Effects = new EffectConfigProto[0];
				}
			}

			return spellsProtoMap;
		}

        #endregion

		/// <summary>
		/// Dictionary.Add throws on a repeated gid.
		/// </summary>
		private Dictionary<int, config.PBHeroSkillConf> LoadHeroSkillConfMap(List<config.PBHeroSkillConf> skillList)
		{
			Dictionary<int, config.PBHeroSkillConf> map = new Dictionary<int, config.PBHeroSkillConf> ();
			foreach (config.PBHeroSkillConf skillConf in skillList) 
			{
				map.Add(skillConf.gid, skillConf);
			}
			return map;
		}

		/// <summary>
		/// Appends the five base stats to abilities and rebuilds spellsInfo as [skill0, skill0Lv,
		/// skills...], replacing any earlier spellsInfo.
		/// </summary>
		private void AddWarriorLevelConfig(config.PBWarriorLevelConf levelConf, WarriorConfig warriorConfig, List<Ability> abilities)
        {
			abilities.Add(new Ability(AbilityType.hp, levelConf.hp));
			abilities.Add(new Ability(AbilityType.attack, levelConf.attack));
			abilities.Add(new Ability(AbilityType.ap, levelConf.ap));
			abilities.Add(new Ability(AbilityType.physicalArmor, levelConf.physicalArmor));
			abilities.Add(new Ability(AbilityType.magicArmor, levelConf.magicArmor));

			warriorConfig.spellsInfo = new int[2 + levelConf.skills.Count];
			warriorConfig.spellsInfo[0] = levelConf.skill0;
			warriorConfig.spellsInfo[1] = levelConf.skill0Lv;
			for (int i = 0; i < levelConf.skills.Count; ++i)
			{
				warriorConfig.spellsInfo[i + 2] = levelConf.skills[i];
			}

        }

		/// <summary>
		/// Each stat keeps its base value in the Factor0 field and its growth in the Factor1 field.
		/// Optional energy and kill-heal values are added as abilities only when present, while
		/// maxEnergy is always copied.
		/// </summary>
		private void AddHeroConfig(config.PBWarriorConf pbConf, WarriorConfig warriorConfig, List<Ability> abilities)
		{
			warriorConfig.upgrade = pbConf.hero.upgrade;
			warriorConfig.hpFactor0 = pbConf.hero.baseHp;
			warriorConfig.hpFactor1 = pbConf.hero.hpGrow;
			warriorConfig.attackFactor0 = pbConf.hero.baseAttack;
			warriorConfig.attackFactor1 = pbConf.hero.attackGrow;
			warriorConfig.apFactor0 = pbConf.hero.baseAp;
			warriorConfig.apFactor1 = pbConf.hero.apGrow;
			warriorConfig.physicalArmorFactor0 = pbConf.hero.basePhysicalArmor;
			warriorConfig.physicalArmorFactor1 = pbConf.hero.physicalArmorGrow;
			warriorConfig.magicArmorFactor0 = pbConf.hero.baseMagicArmor;
			warriorConfig.magicArmorFactor1 = pbConf.hero.magicArmorGrow;

			if (pbConf.hero.killToHealSpecified) 
			{
				abilities.Add(new Ability(AbilityType.killToHeal, pbConf.hero.killToHeal));
			}
			if (pbConf.hero.energyInitialSpecified)
			{
				abilities.Add(new Ability(AbilityType.energy, pbConf.hero.energyInitial));
			}
			warriorConfig.maxEnergy = pbConf.hero.maxEnergy;

			if (pbConf.hero.energyRestorePerSecSpecified) 
			{
				abilities.Add(new Ability(AbilityType.energyRestorePerSec, pbConf.hero.energyRestorePerSec));
			}
			if (pbConf.hero.energyRestorePerKillSpecified) 
			{
				abilities.Add(new Ability(AbilityType.energyRestorePerKill, pbConf.hero.energyRestorePerKill));
			}
			if (pbConf.hero.energyReduceSpecified) 
			{
				abilities.Add(new Ability(AbilityType.energyReduce, pbConf.hero.energyReduce));
			}
		}

		/// <summary>
		/// spellsInfo is built from the passive pairs followed by the upgrade passive pairs,
		/// gathered in a new list so later changes to upgradePassiveSkill do not reach this config.
		/// Heroes get [skill0, skill0Lv] in front; monsters do not. Example hero: skill0 9 at level
		/// 1, passives [201, 1], upgrades [301, 2] and skillinfo [401, x, y]. That gives spellsInfo
		/// [9, 1, 201, 1, 301, 2] and allSpellIds [9, 201, 301, 401].
		/// </summary>
		private void AddDefaultSpell(WarriorConfig warriorConfig, config.PBHeroSkillConf skillConf, List<int> upgradePassiveSkill, bool isHero)
		{
			List<int> spells = new List<int>();
			spells.AddRange(skillConf.passiveSkill);
			if (upgradePassiveSkill != null)
			{
				spells.AddRange(upgradePassiveSkill);
			}
			if (isHero)
			{
				warriorConfig.spellsInfo = new int[2 + spells.Count];
			
				warriorConfig.spellsInfo[0] = skillConf.skill0;
				warriorConfig.spellsInfo[1] = skillConf.skill0Lv;
				for (int i = 0; i < spells.Count; ++i)
				{
					warriorConfig.spellsInfo[i + 2] = spells[i];
				}
			}else
			{
				warriorConfig.spellsInfo = new int[spells.Count];
				for (int i = 0; i < spells.Count; ++i)
				{
					warriorConfig.spellsInfo[i] = spells[i];
				}
			}

			int columCount = 3; // for every skill config
			// The size is one slot per pair, one per triple, and one for skill0. For heroes skill0
			// is already spellsInfo[0]; for monsters it is written first. In both cases the array
			// is filled exactly when the passive lists have even length.
			warriorConfig.allSpellIds = new int[spells.Count / 2 + skillConf.skillinfo.Count / columCount + 1];
			int index = 0;
			if (!isHero)
			{
				warriorConfig.allSpellIds[index++] = skillConf.skill0;
			}
			for (int i = 0; i < warriorConfig.spellsInfo.Length; i += 2)
			{
				warriorConfig.allSpellIds[index++] = warriorConfig.spellsInfo[i];
			}

			for (int i = 0; i < skillConf.skillinfo.Count; i += columCount)
			{
				warriorConfig.allSpellIds[index++] = skillConf.skillinfo[i];
			}
		}

		/// <summary>
		/// Replaces the item map with all given configs keyed by itemId. A later config with the
		/// same itemId wins.
		/// </summary>
		private void InitHeroItem(WarriorConfig warriorConfig, List<HeroItemConfig> configs)
		{
			warriorConfig.heroItemMap.Clear();
			foreach (HeroItemConfig config in configs)
			{
				warriorConfig.heroItemMap[config.itemId] = config;
			}
		}

		/// <summary>
		/// For each positive composite id, picks the first config with that compositeId and keys it
		/// by itemId. Ids with no match add nothing. Null or empty configs, or an empty id list,
		/// give an empty map.
		/// </summary>
		private Dictionary<int, HeroItemConfig> CreateHeroArtifactMap(List<HeroItemConfig> configs, List<int> compositeIds)
	    {
			Dictionary<int, HeroItemConfig> result = new Dictionary<int, HeroItemConfig> ();
	        
			if (configs == null || configs.Count == 0 || compositeIds.Count == 0)
	        {
				return result;
	        }
	        foreach (int compositeId in compositeIds)
	        {
	            if (compositeId > 0)
	            {
	                foreach (HeroItemConfig artifactTeam in configs)
	                {
	                    if (artifactTeam.compositeId == compositeId) 
	                    {
							result[artifactTeam.itemId] = artifactTeam;
	                        break;
	                    } 
	                }
	            }
	        }
	        return result;
	    }

		/// <summary>
		/// Resets both maps. For each non-zero id it records the id's position in compositeIndexMap
		/// and links the first matching item config into heroItemMap; ids without a match are
		/// collected into teamIds. Example: ids [0, 11, 12] with a config only for 11 give
		/// compositeIndexMap {11:1, 12:2}, one linked item and teamIds [12]. Null configs leave
		/// both maps and teamIds empty.
		/// </summary>
		private void InitHeroComposite(WarriorConfig warriorConfig, List<HeroItemConfig> configs, List<int> compositeIds)
	    {
	        warriorConfig.compositeIndexMap.Clear();
			warriorConfig.heroItemMap.Clear();

			if (configs == null)
	        {
	            warriorConfig.teamIds = new int[0];
	            
	            return;
	        }

	        List<int> unlinkedIds = new List<int>();
	        for (int i = 0; i < compositeIds.Count; ++i)
	        {
	            int compositeId = compositeIds[i];
	            if (compositeId != 0)
	            {
	                warriorConfig.compositeIndexMap[compositeId] = i;
	                
	                bool bLink = false;
	                foreach (HeroItemConfig itemConfig in configs)
	                {
	                    if (itemConfig.compositeId == compositeId)
	                    {
							warriorConfig.heroItemMap[itemConfig.itemId] = itemConfig;
	                        bLink = true;
	                        break;
	                    }
	                }

	                if (!bLink)                
	                {
	                    unlinkedIds.Add(compositeId);
	                }
	            }
	            
	        }
	        
	        warriorConfig.teamIds = unlinkedIds.ToArray();
	    }

		/// <summary>
		/// Stored tenths become floats, so 125 becomes 12.5f.
		/// </summary>
		private float[] CreateHeroStarAttrArray(List<int> attrList)
		{
			float[] array = new float[attrList.Count];
			for (int i = 0; i < attrList.Count; ++i)
			{
				array[i] = attrList[i] * 0.1f;
			}
			return array;
		}

		/// <summary>
		/// Reads index and clamps past-the-end reads to the last element: [5, 8] at index 3 gives
		/// 8. An empty list gives 0. A negative index is not clamped.
		/// </summary>
		private float GetFloatListValue(List<float> list, int index)
		{
			if (list.Count == 0)
				return 0;
			return (index < list.Count) ? list[index] : list[list.Count - 1];
		}
		private int GetIntListValue(List<int> list, int index)
		{
			if (list.Count == 0)
				return 0;
			return (index < list.Count) ? list[index] : list[list.Count - 1];
		}

        /// <summary>
        /// Fills one upgrade level of a hero. baseHp, baseAttack, baseAp, the two armor lists and
        /// moveSpeed are indexed directly by upgrade and need an entry for every level. The other
        /// lists are optional: each is added only when non-empty and keeps its last value for
        /// higher upgrades. Lists with an _X10000 or _X1000 suffix go through ValueToScale.
        /// abilities is replaced, not merged.
        /// </summary>
        private void AddNewWarriorMainConfig(WarriorConfig warriorConfig, config.PBWarriorItemConf conf, int upgrade)
        {
            warriorConfig.type = conf.gid;
            warriorConfig.category = (WarriorCategory)Enum.Parse(typeof(WarriorCategory), conf.category.ToString(), true); 
            warriorConfig.gridHeight = conf.heightFloat;
            warriorConfig.gridWidth = conf.widthFloat;
            warriorConfig.upgrade = upgrade;
            warriorConfig.hpFactor0 = conf.baseHp[upgrade];
            warriorConfig.attackFactor0 = conf.baseAttack[upgrade];
            warriorConfig.apFactor0 = conf.baseAp[upgrade];
            warriorConfig.physicalArmorFactor0 = conf.basePhysicalArmor[upgrade];
            warriorConfig.magicArmorFactor0 = conf.baseMagicArmor[upgrade];
			if (conf.hurtRate.Count > 0)
			{
            	warriorConfig.hurtRate = GetFloatListValue(conf.hurtRate, upgrade);
			}
            warriorConfig.moveSpeed = conf.moveSpeed[upgrade];
            
            List<Ability> abilities = new List<Ability>();
            if (conf.baseShoot.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.shoot, GetIntListValue(conf.baseShoot, upgrade)));
            }
            if (conf.baseDodge.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.miss, GetIntListValue(conf.baseDodge, upgrade)));
            }
            if (conf.baseCritical.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.critical, GetIntListValue(conf.baseCritical, upgrade)));
            }
            if (conf.baseViolence_X10000.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.violenceScale, ConfigsManager.ValueToScale(GetIntListValue(conf.baseViolence_X10000, upgrade))));
            }
            if (conf.baseTenacity.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.tenacity, GetIntListValue(conf.baseTenacity, upgrade)));
            }
            if (conf.realPhysical.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.realPhysical, GetIntListValue(conf.realPhysical, upgrade)));
            }
            if (conf.realMagic.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.realMagic, GetIntListValue(conf.realMagic, upgrade)));
            }
            if (conf.damageFree.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.damageFree, GetIntListValue(conf.damageFree, upgrade)));
            }
            if (conf.baseHpPerSecond.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.autoHp, GetIntListValue(conf.baseHpPerSecond, upgrade)));
            }

            if (conf.killToHeal.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.killToHeal, GetIntListValue(conf.killToHeal, upgrade)));
            }
            if (conf.energyInitial.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.energy, GetIntListValue(conf.energyInitial, upgrade)));
            }

            // maxEnergy is always set, and an empty list gives 0.
            warriorConfig.maxEnergy = GetIntListValue(conf.maxEnergy, upgrade);
            if (conf.energyRestorePerSec.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.energyRestorePerSec, GetIntListValue(conf.energyRestorePerSec, upgrade)));
            }
            if (conf.energyRestorePerKill.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.energyRestorePerKill, GetIntListValue(conf.energyRestorePerKill, upgrade)));
            }
            if (conf.energyReduce.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.energyReduce, GetIntListValue(conf.energyReduce, upgrade)));
            }

            if (conf.baseVamp_X10000.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.vamp, ConfigsManager.ValueToScale(GetIntListValue(conf.baseVamp_X10000, upgrade))));
            }
            if (conf.baseHurtScale_X10000.Count > 0)
            {
                abilities.Add(new Ability(AbilityType.hurtScale, ConfigsManager.ValueToScale(GetIntListValue(conf.baseHurtScale_X10000, upgrade))));
            }
            if (conf.energyReduceRate_X10000.Count > 0)
			{
				abilities.Add(new Ability(AbilityType.energyReduceRate, ConfigsManager.ValueToScale(GetIntListValue(conf.energyReduceRate_X10000, upgrade))));
            }
            if (conf.sturdyScale_X10000.Count > 0)
			{
				abilities.Add(new Ability(AbilityType.sturdyScale, ConfigsManager.ValueToScale(GetIntListValue(conf.sturdyScale_X10000, upgrade))));
            }

            if (conf.extraDamageFix.Count > 0)
			{
				abilities.Add(new Ability(AbilityType.extraDamageFix, GetIntListValue(conf.extraDamageFix, upgrade)));
            }
            if (conf.extraDamageAddScale_X10000.Count > 0)
			{
				abilities.Add(new Ability(AbilityType.extraDamageAddScale, ConfigsManager.ValueToScale(GetIntListValue(conf.extraDamageAddScale_X10000, upgrade))));
            }
            if (conf.extraDamageMinusScale_X1000.Count > 0)
			{
				abilities.Add(new Ability(AbilityType.extraDamageMinusScale, ConfigsManager.ValueToScale(GetIntListValue(conf.extraDamageMinusScale_X1000, upgrade))));
            }
            if (conf.bloodPower.Count > 0)
			{
				abilities.Add(new Ability(AbilityType.bloodPower, GetIntListValue(conf.bloodPower, upgrade)));
            }
            if (conf.bloodResistance.Count > 0)
			{
				abilities.Add(new Ability(AbilityType.bloodResistance, GetIntListValue(conf.bloodResistance, upgrade)));
            }

            warriorConfig.abilities = abilities.ToArray();          
        }

        /// <summary>
        /// Creates a new config with the per-monster fields. It reads moveSpeed[0], so every
        /// monster needs at least one move speed.
        /// </summary>
        private WarriorConfig LoadBasicMonsterConfig(config.PBWarriorItemConf itemConf)
        {
            return new WarriorConfig()
            {
                type = itemConf.gid,
                sex = itemConf.gender,
                category = WarriorCategory.Monster,
                gridHeight = itemConf.heightFloat,
                gridWidth = itemConf.widthFloat,
                moveSpeed = itemConf.moveSpeed[0],
                kind = itemConf.type,
            };
        }

        /// <summary>
        /// Returns a dense array with one slot per AbilityType member, indexed by the enum's
        /// integer value. That indexing relies on every value being below the member count.
        /// Unlisted abilities stay 0, a repeated type keeps its last value, and scale types go
        /// through ValueToScale.
        /// </summary>
        private float[] LoadMonsterAbilities(config.PBMonsterLevelConf levelConf)
        {
            float[] abilities = new float[Enum.GetValues(typeof(AbilityType)).Length];
            for (int j = 0; j < levelConf.abilityTypes.Count; ++j)
            {
                AbilityType abilityType = (AbilityType)Enum.Parse(typeof(AbilityType), levelConf.abilityTypes[j].ToString());
                float value =levelConf.abilityValues[j];
                if (Ability.IsScaleAbilityType(abilityType))
                    value = ConfigsManager.ValueToScale(value);
                abilities[(int)abilityType] = value;

            }
            return abilities;

        }

        /// <summary>
        /// Splits the dense array. Non-zero hp, attack, ap and the two armors go to the Factor0
        /// fields with a Factor1 of 0, and every other non-zero entry becomes an Ability. Zero
        /// entries are dropped, so a base stat of 0 leaves its Factor fields unassigned. Values are
        /// copied out, so later changes to the array do not reach this config.
        /// </summary>
        private void AddMonsterAbilities(WarriorConfig config, float[] abilities, float hurtRate, float maxEnergy)
        {
            config.hurtRate = hurtRate;
            config.maxEnergy = maxEnergy;
            config.starConfSupport = false;

            List<Ability> abilityList = new List<Ability>();
            for (int i = 0; i < abilities.Length; ++i)
            {
                if (abilities[i] != 0)
                {
                    AbilityType type = (AbilityType)i;
                    switch (type)
                    {
                    case AbilityType.hp:
                        config.hpFactor0 = abilities[i];
                        config.hpFactor1 = 0f;
                        break;
                    case AbilityType.attack:
                        config.attackFactor0 = abilities[i];
                        config.attackFactor1 = 0f;
                        break;
                    case AbilityType.ap:
                        config.apFactor0 = abilities[i];
                        config.apFactor1 = 0f;
                        break;
                    case AbilityType.physicalArmor:
                        config.physicalArmorFactor0 = abilities[i];
                        config.physicalArmorFactor1 = 0f;
                        break;
                    case AbilityType.magicArmor:
                        config.magicArmorFactor0 = abilities[i];
                        config.magicArmorFactor1 = 0f;
                        break;
                    default:
                        abilityList.Add(new Ability(type, abilities[i]));
                        break;
                    }
                }
            }

            config.abilities = abilityList.ToArray();

        }

        /// <summary>
        /// Per-level step between two anchor levels. With hp 100 at level 0 and 300 at level 4,
        /// levelDelta 4 gives 50 per level.
        /// </summary>
        private float[] ComputeDeltaAbilities(float[] currentAbilities, float[] nextAbilities, int levelDelta)
        {
            float[] abilities = new float[currentAbilities.Length];
            for (int i = 0; i < abilities.Length; ++i)
            {
                abilities[i] = (nextAbilities[i] - currentAbilities[i]) / levelDelta;
            }
            return abilities;
        }

        /// <summary>
        /// 按照0级为起始编号，计算怪物的配置
        /// </summary>
        private WarriorConfig[] LoadMonsterConfig(config.PBWarriorItemConf itemConf, config.PBHeroSkillConf monsterSkillConf)
        {
            // monsterLevelConf must be non-empty and sorted by ascending level. The array length
            // is last level + 1, and the index is the level. Listed levels are anchors, and the
            // levels between them get linearly interpolated abilities, hurtRate and maxEnergy.
            // Example: hp 100 at level 0 and 300 at level 4 give 150, 200 and 250 for levels 1 to
            // 3. Slots below the first listed level stay null.
            int i = itemConf.monsterLevelConf.Count;
            int maxLevel = itemConf.monsterLevelConf[i - 1].level + 1;
            WarriorConfig[] warriorConf = new WarriorConfig[maxLevel];

            float[] currentAbilities = null;
            float[] nextAbilities = null;
            List<int> upgradePassiveSkill = new List<int>();
            
            for (i = 0; i < itemConf.monsterLevelConf.Count; ++i)
            {
                config.PBMonsterLevelConf levelConf = itemConf.monsterLevelConf[i];

                // Once loaded, nextAbilities is the next anchor's own array and becomes the
                // current one, so only the first anchor is loaded here. The interpolation loop
                // then changes currentAbilities in place, which does not alter configs already
                // built, because AddMonsterAbilities copies values out.
                if (nextAbilities != null)
                {
                    currentAbilities = nextAbilities;
                }
                else
                {
                    currentAbilities = LoadMonsterAbilities(levelConf);
                }
                float hurtRate = levelConf.hurtRate;
                float maxEnergy = levelConf.maxEnergy;
                // Passive skills build up: an anchor's passive skill also applies to every later
                // level, including interpolated ones.
                if (levelConf.passiveSkillIdSpecified)
                {
                    AddSkillInfo(upgradePassiveSkill, levelConf.passiveSkillId, levelConf.passiveSkillLv);
                }

                WarriorConfig monsterConfig = LoadBasicMonsterConfig(itemConf);
                AddMonsterAbilities(monsterConfig, currentAbilities, hurtRate, maxEnergy);
                AddDefaultSpell(monsterConfig, monsterSkillConf, upgradePassiveSkill, false); //set all spell related info.
                warriorConf[levelConf.level] = monsterConfig;

                if (i < itemConf.monsterLevelConf.Count - 1)
                {
                    config.PBMonsterLevelConf nextLevelConf = itemConf.monsterLevelConf[i + 1];
                    nextAbilities = LoadMonsterAbilities(nextLevelConf);

                    int levelDelta = nextLevelConf.level - levelConf.level;
                    float[] deltaAbilities = ComputeDeltaAbilities(currentAbilities, nextAbilities, levelDelta);
                    float hurtRateDelta = (nextLevelConf.hurtRate - levelConf.hurtRate) / levelDelta;
                    float maxEnergyDelta = ((float)nextLevelConf.maxEnergy - levelConf.maxEnergy) / levelDelta;

                    for (int j = levelConf.level + 1; j < nextLevelConf.level; ++j)
                    {
                        hurtRate += hurtRateDelta;
                        maxEnergy += maxEnergyDelta;
                        for (int k = 0; k < currentAbilities.Length; ++k)
                        {
                            currentAbilities[k] += deltaAbilities[k];
                        }

                        WarriorConfig middleConfig = LoadBasicMonsterConfig(itemConf);
                        AddMonsterAbilities(middleConfig, currentAbilities, hurtRate, maxEnergy);
                        AddDefaultSpell(middleConfig, monsterSkillConf, upgradePassiveSkill, false);
                        warriorConf[j] = middleConfig;
                    }
                }
            }

            return warriorConf;
        }

        /// <summary>
        /// Keeps flat (id, level) pairs with one pair per id. A known id has its level replaced,
        /// and a new id is appended. Example: [301, 1] plus (301, 3) gives [301, 3], and then plus
        /// (302, 1) gives [301, 3, 302, 1].
        /// </summary>
        private void AddSkillInfo(List<int> skillInfo, int skillId, int skillLv)
        {
            bool find = false;
            for (int i = 0; i < skillInfo.Count; i += 2)
            {
                if (skillInfo[i] == skillId)
                {
                    skillInfo[i + 1] = skillLv;
                    find = true;
                    break;
                }
            }

            if (!find)
            {
                skillInfo.Add(skillId);
                skillInfo.Add(skillLv);
            }
        }
        /// <summary>
        /// Without AttrMapping
        /// </summary>
        private void LoadNewWarriorConfig(config.PBConf conf, Dictionary<int, WarriorConfig[]> configs, 
                                        Dictionary<int, List<HeroItemConfig>> heroItemMap)
        {
            // Without a warrior section no warrior configs are built. Both skill maps are keyed by
            // gid and looked up with the warrior's gid.
            if (conf.newWarriorConf == null) return;
            Dictionary<int, config.PBHeroSkillConf> heroSkillConfMap = LoadHeroSkillConfMap (conf.heroSkillConf);
            Dictionary<int, config.PBHeroSkillConf> monsterSkillConfMap = LoadHeroSkillConfMap(conf.monsterSkillConf);

            foreach (config.PBWarriorItemConf itemConf in conf.newWarriorConf.warriors)
            {
                switch (itemConf.category)
                {
                    case config.PBWarriorCategory.Soldier:
                        {
                            // Soldiers get a single bare config at upgrade 0, with no stats or
                            // spells.
                            WarriorConfig[] array = new WarriorConfig[1];
                            configs[itemConf.gid] = array;
                            WarriorConfig warriorConfig = new WarriorConfig();
                            array[0] = warriorConfig;
                            warriorConfig.upgrade = 0;
                            warriorConfig.category = (WarriorCategory)Enum.Parse(typeof(WarriorCategory), itemConf.category.ToString(), true);
                            warriorConfig.type = itemConf.gid;
                            warriorConfig.starConfSupport = false;
                        }
                        break;
                    case config.PBWarriorCategory.Monster:
                        {
                            config.PBHeroSkillConf monsterSkillConf = null;
                            // A monster with no skill entry gets an empty skill config, which
                            // is passed on to LoadMonsterConfig.
                            if (!monsterSkillConfMap.TryGetValue(itemConf.gid, out monsterSkillConf))
                                monsterSkillConf = new config.PBHeroSkillConf();
                            WarriorConfig[] monsterConfigs = LoadMonsterConfig(itemConf, monsterSkillConf);
                            configs[itemConf.gid] = monsterConfigs;
                        }
                        break;
                    case config.PBWarriorCategory.Hero:
                        {
                            // One config per upgrade level. The five grow arrays are built once
                            // and shared by every level's config. maxStar is the length of hpGrow
                            // minus one, or 0 when it is empty.
                            WarriorConfig[] array = new WarriorConfig[itemConf.upgradeCount];
                            configs[itemConf.gid] = array;

                            float[] hpGrow = CreateHeroStarAttrArray(itemConf.hpGrow_X10);
                            float[] attackGrow = CreateHeroStarAttrArray(itemConf.attackGrow_X10);
                            float[] apGrow = CreateHeroStarAttrArray(itemConf.apGrow_X10);
                            float[] physicalArmorGrow = CreateHeroStarAttrArray(itemConf.physicalArmorGrow_X10);
                            float[] magicArmorGrow = CreateHeroStarAttrArray(itemConf.magicArmorGrow_X10);
                            List<int> upgradePassiveSkill = new List<int>();
                            int info = 0;
                            List<HeroItemConfig> heroArtifactConfigs = null;

							heroItemMap.TryGetValue(itemConf.gid, out heroArtifactConfigs);
                            for (int i = 0; i < itemConf.upgradeCount; ++i)
                            {
                                WarriorConfig warriorConfig = new WarriorConfig();
                                if (heroArtifactConfigs != null)
                                {
                                    InitHeroItem(warriorConfig, heroArtifactConfigs);
                                }
                                array[i] = warriorConfig;

                                warriorConfig.starConfSupport = true;

                                warriorConfig.maxStar = (hpGrow.Length > 0) ? hpGrow.Length - 1 : 0;
                                warriorConfig.hpGrow = hpGrow;
                                warriorConfig.attackGrow = attackGrow;
                                warriorConfig.apGrow = apGrow;
                                warriorConfig.physicalArmorGrow = physicalArmorGrow;
                                warriorConfig.magicArmorGrow = magicArmorGrow;
								warriorConfig.masterType = itemConf.masteryType;
                                warriorConfig.sex = itemConf.gender;
                                warriorConfig.kind = 0;

                                AddNewWarriorMainConfig(warriorConfig, itemConf, i);

                                // The indexer throws KeyNotFoundException for a hero with no hero
                                // skill entry.
                                config.PBHeroSkillConf skillConf = heroSkillConfMap[itemConf.gid];

                                // passiveSkillInfo holds (upgrade, skillId, level) triples in
                                // order, and at most one triple is taken per upgrade level.
                                // Example: [0, 201, 1, 0, 202, 1] adds 201 at upgrade 0 and 202 at
                                // upgrade 1, because the second triple waits for the next
                                // iteration.
                                if (info < itemConf.passiveSkillInfo.Count && itemConf.passiveSkillInfo[info] <= i)
                                {
                                    int skillId = itemConf.passiveSkillInfo[info + 1];
                                    int skillLv = itemConf.passiveSkillInfo[info + 2];
                                    AddSkillInfo(upgradePassiveSkill, skillId, skillLv);
                                    info += 3;
                                }
                                AddDefaultSpell(warriorConfig, skillConf, upgradePassiveSkill, true);

                                // indexSkill holds skill0 followed by each skillinfo id.
                                // skillIndexMap maps an id to its triple number, which is one less
                                // than its position in indexSkill. Example: skillinfo [401, ..,
                                // .., 402, .., ..] gives indexSkill [skill0, 401, 402] and
                                // skillIndexMap {401:0, 402:1}.
                                warriorConfig.skillIndexMap.Clear();
                                int len = skillConf.skillinfo.Count / 3 + 1; //gid + 1;
                                warriorConfig.indexSkill = new int[len];
                                warriorConfig.indexSkill[0] = skillConf.skill0;
                                for (int j = 0; j < skillConf.skillinfo.Count; j += 3)
                                {
                                    warriorConfig.skillIndexMap[skillConf.skillinfo[j]] = j / 3;
                                    warriorConfig.indexSkill[j / 3 + 1] = skillConf.skillinfo[j];
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Orders int[] keys by their first element only, largest first. Arrays with equal first
        /// elements compare as equal, so a SortedDictionary using this comparer keeps one key per
        /// first value, and Add throws on the second.
        /// </summary>
        class SkillComparer : IComparer<int[]>
        {
            public SkillComparer()
            {

            }
            #region IComparer<TKey> Members

            public int Compare(int[] a, int[] b)
            {
                if (a[0] > b[0])
                {
                    return -1;
                }else
                {
                    if (a[0] < b[0])
                    {
                        return 1;
                    }
                }
                return 0;
            }

            #endregion
        }

	}
}
