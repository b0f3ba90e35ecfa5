/*
 * Template for one spell type from which per-level SpellConfig objects are built. getLevelConfig
 * shallow-copies spellBase, then sets the level, linear damage and shoot growth, the rates, the
 * auto-spell level and per-level effects. spellBase and effects must be set before it runs, since
 * the parameterless constructor sets neither.
 */
namespace VALRORIO
{
	using VALRORIO.Utils;

	namespace Configs
	{
		public class SpellConfigProto
		{
			public int type;

			public float attackRate;
			public float apRate;
			public float extraDamageBase; // extra damage, maybe land protect effect will cancel it.
			public float extraDamageGrowth;
			public float extraShootBase;
			public float extraShootGrowth;
			public int maxLevelRange;
			public float[] lvBaseValue;
			public float[] lvGrowthValue;

			public SpellConfig spellBase;

			private EffectConfigProto[] effects;

			public SpellConfigProto()
			{
			}

			public SpellConfigProto(int type)
			{
				this.type = type;
				spellBase = new SpellConfig(type, 0);
			}

			public EffectConfigProto[] Effects
			{
				set
				{
					effects = value;
				}
				get { return effects; }
			}

			public SpellConfig getLevelConfig(int level)
			{
				SpellConfig config = spellBase.ShallowCopy();
				config.level = level;
				copyLevelConfig(config, level);
				return config;
			}

			private void copyLevelConfig(SpellConfig config, int level)
			{
				// Values grow linearly with level: base 10, growth 2 and level 5 give extraDamage
				// 20.
				config.extraDamage = extraDamageBase + level*extraDamageGrowth;
				config.extraShoot = extraShootBase + level*extraShootGrowth;
				config.attackRate = attackRate;
				config.apRate = apRate;
				config.autoSpellLevel = level;

				// A fresh effects array is built, so the copy does not share its effects with
				// spellBase. Assigning through Effects ties each effect to the copy and updates
				// hasDamage.
				EffectConfig[] el = new EffectConfig[effects.Length];
				for (var i = 0; i < el.Length; i++)
				{
					el[i] = effects[i].getLevelConfig(level);
				}
				config.Effects = el;
			}
		}
	}
}
