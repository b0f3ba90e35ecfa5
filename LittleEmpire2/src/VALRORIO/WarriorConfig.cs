/*
 * Static stats for one warrior type: category, size, speed, spell list and per-ability growth
 * values. The category flags group Monster with Hero, and treat Soldier, Hero and Monster as
 * combatants. GetFomula gives ability values as a base plus growth times level, taking growth per
 * star when starConfSupport is set. Spells resolve through ConfigsManager from pairs of type and
 * level.
 */
namespace VALRORIO
{
	using System.Collections.Generic;
	using VALRORIO.Configs;
	using UnityEngine;

	namespace Configs
	{
		public class WarriorConfig
		{
			public int type;
			public int upgrade;
			public int masterType;
			public WarriorCategory category;
			public int kind;
			public int[] teamIds = new int[0];
			public int sex;
			public bool rock; // 稳固，不受位移、推挤、霸体影响
			public float gridWidth;
			public float gridHeight;
			public float moveSpeed;
			public float hurtRate;
			public float maxEnergy = 1000;

			/// <summary>
			/// Flat pairs of spell type then level, read two at a time by GetSpellsConfig.
			/// </summary>
			public int[] spellsInfo = new int[0];

			public int[] allSpellIds = new int[0];
			public Dictionary<int, int> skillIndexMap = new Dictionary<int, int>();
			public Dictionary<int, int> compositeIndexMap = new Dictionary<int, int>();
			public Dictionary<int, HeroItemConfig> heroItemMap = new Dictionary<int, HeroItemConfig>();

			public float hpFactor0;
			public float hpFactor1;

			public float physicalArmorFactor0;
			public float physicalArmorFactor1;

			public float magicArmorFactor0;
			public float magicArmorFactor1;

			public float attackFactor0;
			public float attackFactor1;

			public float apFactor0;
			public float apFactor1;

			public bool starConfSupport;
			public int maxStar;
			public float[] hpGrow;
			public float[] physicalArmorGrow;
			public float[] magicArmorGrow;
			public float[] attackGrow;
			public float[] apGrow;

			// Abilities
			public Ability[] abilities;
			public int[] indexSkill;

			public WarriorConfig()
			{
			}

			#region 属性

			public bool IsWall
			{
				get { return category == WarriorCategory.Wall; }
			}

			public bool IsSoldier
			{
				get{return category == WarriorCategory.Soldier;}
			}

			public bool IsSoldierOrHero
			{
				get
				{
					switch (category)
					{
						case WarriorCategory.Soldier:
						case WarriorCategory.Hero:
						case WarriorCategory.Monster:
							return true;
					}
					return false;
				}
			}

			public bool IsHero
			{
				get
				{
					// Monsters count as heroes here, as they do in IsSoldierOrHero.
					switch (category)
					{
						case WarriorCategory.Hero:
						case WarriorCategory.Monster:
							return true;
					}
					return false;
				}
			}

			#endregion

			public int GetSpellIdByIndex(int index)
			{
				// A null array or an out-of-range index gives 0.
				if (indexSkill != null && indexSkill.Length > index && index >= 0)
				{
					return indexSkill[index];
				}
				return 0;
			}

			public float GetFomula(AbilityType type, int level, int star)
			{
				// With star support, growth comes from the per-star array at index star, so star
				// must lie within those arrays; otherwise factor1 is the fixed growth. Without
				// stars, hpFactor0 100, hpFactor1 10 and level 5 give 150.
				if (starConfSupport)
				{
					switch (type)
					{
						case AbilityType.hp:
							return hpFactor0 + hpGrow[star] * level;
						case AbilityType.attack:
							return attackFactor0 + attackGrow[star] * level;
						case AbilityType.ap:
							return apFactor0 + apGrow[star] * level;
						case AbilityType.physicalArmor:
							return physicalArmorFactor0 + physicalArmorGrow[star] * level;
						case AbilityType.magicArmor:
							return magicArmorFactor0 + magicArmorGrow[star] * level;
					}
				}
				else
				{
					switch (type)
					{
						case AbilityType.hp:
							return hpFactor0 + hpFactor1 * level;
						case AbilityType.attack:
							return attackFactor0 + attackFactor1 * level;
						case AbilityType.ap:
							return apFactor0 + apFactor1 * level;
						case AbilityType.physicalArmor:
							return physicalArmorFactor0 + physicalArmorFactor1 * level;
						case AbilityType.magicArmor:
							return magicArmorFactor0 + magicArmorFactor1 * level;
					}
				}
				// Any ability type outside the five listed gives 0.
				return 0;
			}

			public SpellConfig[] GetSpellsConfig()
			{
				if (spellsInfo != null)
				{
					var configList = new List<SpellConfig>();
					// Each pair is read as type at i and level at i + 1, so [3, 2, 7, 1] requests
					// type 3 level 2 and type 7 level 1. Pairs with no config are skipped.
					for (int spellsInfoLen = spellsInfo.Length, i = 0; i < spellsInfoLen; i += 2)
					{
						var spellConfig = ConfigsManager.Instance.GetSpellConfig(spellsInfo[i], spellsInfo[i + 1]);
						if (spellConfig != null)
						{
							configList.Add(spellConfig);
						}
					}
					return configList.ToArray();
				}
				// A null spell list gives an empty array, not null.
				return new SpellConfig[0];
			}
		}
	}
}
