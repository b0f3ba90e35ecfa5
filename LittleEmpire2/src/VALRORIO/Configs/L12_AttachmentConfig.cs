/*
 * Configuration data for equipment bonuses; ArtifactConfig and EquipConfig turn a level, and for
 * equipment also star values, into an AttachmentConfig that holds a type and its list of
 * abilities.
 */
using System.Collections.Generic;

namespace VALRORIO.Configs
{
	public class AttachmentConfig
	{
		public int type;
		public Ability[] abilities;

		public AttachmentConfig()
		{
		}
		
		public void Initiate( int type, Ability[] abilities)
		{
			this.type = type;
			this.abilities = abilities;
		}
	}
	
	public class ArtifactConfig
	{
		public int type;
		public int quality;
		public int spellType;
		public int maxLevel;
		public AbilityType[] abilityTypes;
		public float[] baseValue;
		public float[] growValue;

		public ArtifactConfig()
		{
		}

		public void Initiate( int type, int quality, int spellType, int maxLevel)
		{
			this.type = type;
			this.quality = quality;
			this.spellType = spellType;
			this.maxLevel = maxLevel;
		}

		/// <summary>
		/// Builds one ability per abilityTypes entry valued base + level * grow, e.g. base 10, grow
		/// 2, level 5 gives 20; baseValue and growValue must be at least as long as abilityTypes.
		/// </summary>
		public AttachmentConfig GetAttachment( int level)
		{
			List<Ability> abilities = new List<Ability>();
			for ( int i = 0; i < abilityTypes.Length; ++i)
			{
				abilities.Add( new Ability( abilityTypes[i], baseValue[i] + level * growValue[i]));
			}

			AttachmentConfig rt = new AttachmentConfig();
			rt.Initiate( type, abilities.ToArray());
			return rt;
		}
	}
	
	/// 幻化圣器
	public class ArtifactStarConfig
	{
		public int type;
		public Ability[] normalAbilities; /// 常驻副血
		public Ability[] hiddenAbilities; /// 幻化副血
		public int hiddenSpell; /// 幻化技能
		public int hiddenSpellLevel;
		public int suitIndex;
		
		public ArtifactStarConfig( int type)
		{
			this.type = type;
		}
	}	
		
	public class RuneConfig
	{
		public int type;
		public int quality;
		public Ability[] abilities;

		public RuneConfig( int type, int quality, Ability[] abilities)
		{
			this.type = type;
			this.quality = quality;
			this.abilities = abilities;
		}
	}

	public class EquipStarLevelConfig
	{
		public Ability[] baseAbilities;
		public int[] extraNeedStars;
		public Ability[] extraAbilities;

		public EquipStarLevelConfig()
		{
		}
	}
	
	public class EquipConfig
	{
		public int type;
		public AbilityType[] abilityTypes;
		public float[] baseValue;
		public float[][] growValue;
		public int quality;
		
		EquipStarLevelConfig[] starConfigs;
		int maxExtraAbilityCount;

		public EquipConfig( int type)
		{
			this.type = type;
		}

		/// <summary>
		/// Records the longest extraNeedStars array, which bounds the slot loop in
		/// AddExtraStarAbilities.
		/// </summary>
		public void SetStarConfigs( EquipStarLevelConfig[] starConfigs)
		{
			this.starConfigs = starConfigs;
			foreach ( EquipStarLevelConfig config in this.starConfigs)
			{
				if (config.extraNeedStars != null && config.extraNeedStars.Length > maxExtraAbilityCount) {
					maxExtraAbilityCount = config.extraNeedStars.Length;
				}
			}
		}
		
		void AddBaseStarAbilities( List<Ability> abilities, int star)
		{
			if ( starConfigs[star].baseAbilities != null)
			{
				foreach ( Ability a in starConfigs[star].baseAbilities)
				{
					abilities.Add( a);
				}
			}
		}

		/// <summary>
		/// For each extra slot, searches from the current star down to zero and adds the ability
		/// from the highest star whose requirement is at most extraStar, at most one per slot.
		/// Example: at star 2 with extraStar 3, where slot 0 needs 4 at star 2 and 2 at star 1,
		/// star 1's ability is used.
		/// </summary>
		void AddExtraStarAbilities( List<Ability> abilities, int star, int extraStar)
		{
			for ( int i = 0; i < maxExtraAbilityCount; ++i)
			{
				for ( int j = star; j >= 0; --j)
				{
					if ( i < starConfigs[j].extraNeedStars.Length
					    && starConfigs[j].extraNeedStars[i] <= extraStar)
					{
						abilities.Add( starConfigs[j].extraAbilities[i]);
						break;
					}
				}
			}
		}
		
		public AttachmentConfig getAttachment( int level, int star, int extraStar, int legendLv)
		{
			List<Ability> abilities = new List<Ability>();
			for ( int i = 0; i < abilityTypes.Length; ++i)
			{
				// legendLv chooses the growth row; a missing row or entry gives zero growth,
				// leaving only the base value.
				float level_grow = legendLv < growValue.Length && i < growValue[legendLv].Length ? growValue[legendLv][i] : 0f;
				abilities.Add( new Ability( abilityTypes[i], baseValue[i] + level * level_grow));
			}
			
			// A star beyond the star configs adds no star abilities, only the level-based ones.
			if ( starConfigs != null && star < starConfigs.Length) {
				AddBaseStarAbilities( abilities, star);
				AddExtraStarAbilities( abilities, star, extraStar);
			}

			AttachmentConfig rt = new AttachmentConfig();
			rt.Initiate( type, abilities.ToArray());
			return rt;
		}

		public  AttachmentConfig getAttachment( int level, int star, int extraStar)
		{
			return getAttachment ( level, star, extraStar, 0);
		}
	}
}
