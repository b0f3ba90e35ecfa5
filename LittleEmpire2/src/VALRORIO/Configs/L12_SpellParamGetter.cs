/*
 * Small parameter readers that each turn a Bullet into one double for spell formulas: a fixed
 * number, an ability or hp rate of the bullet's source or target, a flag, a rank, a spell config
 * field, a distance, a random roll or a rush check. Each class fixes its selector (ability type,
 * flag or type code) in the constructor and reads it on every Get call. Yes/no answers come back
 * as 1 or 0. When the warrior a getter reads is missing, most of them return 0, while the rank
 * getter gives -1 and the enemy check gives 1.
 */
using System;
using VALRORIO.Actions;

namespace VALRORIO.Configs
{
	public class FixValueGetter : ParamGetter
	{
		/// <summary>
		/// Holds the value exactly as given until ModifyToScale runs; each further call multiplies
		/// by 0.0001 again, so 2500 becomes 0.25 and then 0.000025.
		/// </summary>
		double value;
		
		public FixValueGetter( double value)
		{
			this.value = value;
		}
		
		/// <summary>
		/// Converts a value given in ten-thousandths; 2500 becomes 0.25.
		/// </summary>
		public void ModifyToScale()
		{
			value = value * 0.0001d;
		}
		
		public double Get( Bullet bullet)
		{
			return value;
		}
	}
	
	public class TargetAttrPercentGetter : ParamGetter
	{
		AbilityType type;
		
		public TargetAttrPercentGetter( AbilityType type)
		{
			this.type = type;
		}
		
		/// <summary>
		/// Only Hp has a percent form; every other type gives 0.
		/// </summary>
		public double Get( Bullet bullet)
		{
			Warrior target = bullet.target;
			if ( target != null)
			{
				switch ( type)
				{
				case AbilityType.hp:
					// HpRate is read from the target rather than looked up by ability type, so the
					// percent form depends only on current hp.
					return target.HpRate;
				}
			}
			return 0;
		}
	}
	
	public class TargetAttrGetter : ParamGetter
	{
		AbilityType type;
		
		public TargetAttrGetter( AbilityType type)
		{
			this.type = type;
		}

		public bool IsScale()
		{
			// Only reports whether Ability classes the type as a scale type; Get still returns the
			// raw ability value either way.
			return Ability.IsScaleAbilityType(type);
		}

		public double Get( Bullet bullet)
		{
			if ( bullet.target != null)
			{
				// Reads the target's real ability value, so the result includes whatever modifies
				// that value on the target.
				return bullet.target.GetRealAbility( type);
			}
			return 0;
		}
	}
	
	public class SourceAttrGetter : ParamGetter
	{
		AbilityType type;
		
		public SourceAttrGetter( AbilityType type)
		{
			this.type = type;
		}

		public bool IsScale()
		{
			return Ability.IsScaleAbilityType(type);
		}

		public double Get( Bullet bullet)
		{
			if ( bullet.source != null)
			{
				return bullet.source.GetRealAbility( type);
			}
			return 0;
		}
	}
	
	public class TargetSpeFlagGetter : ParamGetter
	{
		int flag;
		
		public TargetSpeFlagGetter( int flag)
		{
			this.flag = flag;
		}
		
		public double Get( Bullet bullet)
		{
			if ( bullet.target != null)
			{
				// A set flag gives 1 and a clear flag gives 0, the same result as having no
				// target.
				return bullet.target.IsFlagOn( flag) ? 1 : 0;
			}
			return 0;
		}
	}
	
	public class TargetRankGetter : ParamGetter
	{
		int type;
		
		public TargetRankGetter( int type)
		{
			this.type = type;
		}
		
		/// <summary>
		/// Type 0 reads the target and 1 the source; any other type, or no warrior, gives -1. In
		/// PVP the kind is always reported as 0.
		/// </summary>
		public double Get( Bullet bullet)
		{
			Warrior w = null;
			switch (type) {
				case 0: w = bullet.target; break;
				case 1: w = bullet.source; break;
			}
			if ( w != null)
			{
				// The warrior info is read before the mode check but is used only outside PVP.
				Data.WarriorInfo warriorInfo = w.warriorInfo;
				if ( w.battleManager.BattleMode == BattleMode.PVP) {
					return 0;
				} else {
					return warriorInfo.config.kind;
				}
			}
			return -1;
		}
	}
	
	public class SourceSpeFlagGetter : ParamGetter
	{
		int flag;
		
		public SourceSpeFlagGetter( int flag)
		{
			this.flag = flag;
		}
		
		public double Get( Bullet bullet)
		{
			if ( bullet.source != null)
			{
				return bullet.source.IsFlagOn( flag) ? 1 : 0;
			}
			return 0;
		}
	}
	
	public class SourceAttrPercentGetter : ParamGetter
	{
		AbilityType type;
		
		public SourceAttrPercentGetter( AbilityType type)
		{
			this.type = type;
		}
		
		public double Get( Bullet bullet)
		{
			Warrior source = bullet.source;
			if ( source != null)
			{
				switch ( type)
				{
				case AbilityType.hp:
					return source.HpRate;
				}
			}
			return 0;
		}
	}
	
	public class RandomGetter : ParamGetter
	{
		public RandomGetter()
		{
		}
		
		/// <summary>
		/// Uses the source's random source and so changes its sequence; this needs a source.
		/// </summary>
		public double Get( Bullet bullet)
		{
			return bullet.source.Random.Random();
		}
	}
	
	public class IsEnemyGetter : ParamGetter
	{
		public IsEnemyGetter()
		{
		}
		
		public double Get( Bullet bullet)
		{
			if ( bullet.source != null && bullet.target != null)
			{
				// Sides are compared through isLeftSide, so warriors on the same side give 0 and
				// opposite sides give 1.
				return bullet.source.isLeftSide == bullet.target.isLeftSide ? 0 : 1;
			}
			// With the source or target missing the result counts as an enemy.
			return 1;
		}
	}
	
	public class AttackResultGetter : ParamGetter
	{
		public const int Critical = 1;
		int type;
		
		public AttackResultGetter( int type)
		{
			this.type = type;
		}
		
		public double Get( Bullet bullet)
		{
			switch ( type)
			{
			case Critical:
				// Critical is the only result code this getter recognises; every other code gives
				// 0.
				return bullet.damageType == DamageType.Critical ? 1 : 0;
			}
			return 0;
		}
	}
	
	public class AttackTypeGetter : ParamGetter
	{
		public const int Kind = 1;
		public const int PhysicalOrMagic = 2;
		public const int Type = 3;
		public const int Element = 4;
		int type;
		
		public AttackTypeGetter( int type)
		{
			this.type = type;
		}
		
		public double Get( Bullet bullet)
		{
			if ( bullet.spellConfig != null)
			{
				switch ( type)
				{
					case Kind:
						return bullet.spellConfig.kind;
					case PhysicalOrMagic:
						// Physical maps to 0 and every other attack type maps to 1.
						return bullet.spellConfig.attackType == AttackType.physical ? 0 : 1;
					case Type:
						return bullet.spellConfig.type;
					case Element:
						return (int)bullet.spellConfig.elementType;
				}
			}
			return 0;
		}
	}
	
	public class DistanceGetter : ParamGetter
	{
		public const int XY = 0;
		public const int X = 1;
		public const int Y = 2;
		int type;
		
		public DistanceGetter( int type)
		{
			this.type = type;
		}
		
		public double Get( Bullet bullet)
		{
			// This also needs a source and target; the path distance is converted back to cells.
			if ( bullet.spellConfig != null)
			{
				// Distances are measured in path cells, and any type other than XY, X or Y leaves
				// the distance at 0.
				int distance = 0;
				switch ( type)
				{
					case XY:
						distance = bullet.source.GetAbsoluteDistance( bullet.target);
						break;
					case X:
						distance = bullet.source.GetAbsoluteDistanceX( bullet.target);
						break;
					case Y:
						distance = bullet.source.GetAbsoluteDistanceY( bullet.target);
						break;
				}
				// Divides by GridToPathScale, so a distance of 6 path cells comes back as 1.5 grid
				// cells.
				return BattleManager.PathToEngine( distance);
			}
			return 0;
		}
	}
	
	public class CanRushGetter : ParamGetter
	{
		readonly int minDistance;
		
		public CanRushGetter( float minDistance)
		{
			// The threshold is converted to path cells once at construction; 1.5 cells becomes 6.
			this.minDistance = BattleManager.EngineToPath( minDistance);
		}
		
		/// <summary>
		/// Only a source with no friends ahead can rush, and only if the nearest enemy in front is
		/// more than minDistance past its facing edge.
		/// </summary>
		public double Get( Bullet bullet)
		{
			if ( bullet.source != null)
			{
				Warrior source = bullet.source;
				if ( !source.army.HasFrontFriends( source))
				{
					Warrior target = source.army.enemy.GetNearestFrontTarget( source, bullet.spellConfig);
					if ( target != null)
					{
						if ( source.isLeftSide)
						{
							// For a left-side source whose right edge is at 20 with minDistance 6,
							// the target's left edge must be beyond 26 to give 1; the right side
							// uses the mirrored test against its own left edge.
							return target.left > source.right + minDistance ? 1 : 0;
						}
						else
						{
							return target.right < source.left - minDistance ? 1 : 0;
						}
					}
				}
			}
			return 0;
		}
	}
}
