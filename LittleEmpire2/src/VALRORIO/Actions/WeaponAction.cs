/*
 * A projectile action in fixed-point coordinates: positions are stored ×1000 (Scale), and speeds
 * are fake units per frame at 50 frames per second. StartInternal places the bullet at
 * sourceX/sourceY and initialises it. UpdateInternal moves it one step per frame. Execute applies
 * the bullet to each target with the current effectRate. Execute also spreads half-strength splash
 * to friends near struck soldiers or heroes. When the flight ends, PreviewFinish can bounce to
 * another target. The bounce restarts from the struck target with effectRate scaled by
 * bouncePower.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Actions
{
	public class WeaponAction : WarAction
	{
		/// <summary>
		/// 1.25 path units are stored as 1250.
		/// </summary>
		public const int Scale = 1000;

		internal SpellConfig spellConfig;

		internal int sourceX;
		internal int sourceY;

		/// <summary>
		/// Units per second; ToFakeSpeed turns this into fake units per frame.
		/// </summary>
		internal int speed;

		internal Bullet bullet = new Bullet();

		/// <summary>
		/// Bounces made in this flight. While it is non-zero, StartInternal keeps the reduced
		/// effectRate.
		/// </summary>
		protected int bouncedCount;
		protected int speedXFake;
		protected int speedYFake;
		protected int xFake;
		protected int yFake;
		/// <summary>
		/// The multiplier passed to the bullet. With bouncePower 0.5, the legs hit at 1, 0.5 and
		/// 0.25.
		/// </summary>
		protected float effectRate = 1f;

		public WeaponAction()
		{
		}
		public static int ToFakePosition(float value)
		{
			return BattleMath.SafeRound(value * Scale);
		}

		public static float ToActualPosition(int value)
		{
			return value * 1f / Scale;
		}

		// We divide a int value by SCALE directly, because we don't need any decimal digits.
		public static int ToActualPositionInt(int value)
		{
			// This truncates toward zero: 1999 gives 1 and -1999 gives -1.
			return value / Scale;
		}

		public static int ToFakeSpeed(float value)
		{
			// Speed 5 per second gives 5 × 1000 / 50 = 100 fake units per frame.
			return BattleMath.SafeRound(value * Scale / 50f);
		}

		public static float ToActualSpeed(int value)
		{
			// This is the inverse of ToFakeSpeed: 100 per frame gives 5 per second.
			return value * 50 / (float)Scale;
		}

		public float SourceScreenX
		{
			get
			{
				return source.battleManager.PathToScreenX(sourceX);
			}
		}
		public float SourceScreenY
		{
			get
			{
				return source.battleManager.PathToScreenY(sourceY);
			}
		}
		public virtual float TargetScreenX
		{
			get
			{
				if (firstTarget != null)
				{
					return firstTarget.ScreenX;
				}
				else
				{
					// Returns 0 when there is no target, as after OnFinished.
					return 0;
				}
			}
		}
		public virtual float TargetScreenY
		{
			get
			{
				if (firstTarget != null)
				{
					return firstTarget.ScreenY;
				}
				else
				{
					return 0;
				}
			}
		}
		public virtual float SourceWorldX
		{
			get
			{
				return source.battleManager.PathToWorldX(sourceX);
			}
		}
		public virtual float SourceWorldZ
		{
			get
			{
				return source.battleManager.PathToWorldZ(sourceY);
			}
		}
		public virtual float TargetWorldX
		{
			get
			{
				if (firstTarget != null)
				{
					return firstTarget.WorldX;
				}
				else
				{
					return 0;
				}
			}
		}
		public virtual float TargetWorldZ
		{
			get
			{
				if (firstTarget != null)
				{
					return firstTarget.WorldZ;
				}
				else
				{
					return 0;
				}
			}
		}

		public Bullet Bullet
		{
			get { return bullet; }
		}

		public SpellConfig SpellConfig
		{
			get { return spellConfig; }
		}

		protected float SpeedX
		{
			set
			{
				speedXFake = ToFakeSpeed(value);
			}
		}
		protected float SpeedY
		{
			set
			{
				speedYFake = ToFakeSpeed(value);
			}
		}

		protected override void StartInternal()
		{
			base.StartInternal();
			xFake = ToFakePosition(sourceX);
			yFake = ToFakePosition(sourceY);
			SpeedX = SpeedY = 0;
			// During a bounce, Restart runs this again with bouncedCount above 0, so the reduced
			// effectRate carries over.
			if (bouncedCount == 0)
				effectRate = 1f;
			bullet.Initiate(source, spellConfig);
		}

		protected override bool PreviewFinish()
		{
			// Bounces while the config allows more and the struck target offers another. Returning
			// false stops Finish from resetting the action.
			if (bouncedCount < spellConfig.bounceCount && firstTarget != null)
			{
				Warrior tmpTarget = firstTarget.GetBouncyTarget(source, spellConfig);
				if (tmpTarget != null)
				{
					Bounce(tmpTarget);
					return false;
				}
			}
			return true;
		}
		protected override void OnFinished()
		{
			bouncedCount = 0;
			sourceX = sourceY = 0;
			spellConfig = null;
			speed = 0;
			base.OnFinished();
		}
		private void Bounce(Warrior nextTarget)
		{
			bouncedCount++;
			// The next leg starts where the current target stands. Restart then recomputes xFake,
			// yFake and firstTarget from these values and slot 0.
			sourceX = firstTarget.x;
			sourceY = firstTarget.y;

			targets.Set(0, nextTarget);
			effectRate *= spellConfig.bouncePower;
			Restart();
		}

		protected override void UpdateInternal()
		{
			//线性发射.
			base.UpdateInternal();
			xFake += speedXFake;
			yFake += speedYFake;
		}
		protected override void Execute()
		{
			if (spellConfig.Effects != null && !targets.IsEmpty)
			{
				CompactArray<Warrior> splashTargets = null;
				int count = targets.Count;
				Warrior[] targetArray = targets.Items;
				for (int i = 0; i < count; i++)
				{
					Warrior wariror = targetArray[i];
					if (bullet.Execute(wariror, effectRate))
					{
						// Splash is gathered only around targets the bullet actually affected that
						// are soldiers or heroes. Walls are never added.
						if (spellConfig.splashRadius > 0 && wariror.IsSoldierOrHero)
						{
							List<Warrior> roundFriends = wariror.GetRoundFriends(spellConfig.splashRadius);
							if (roundFriends.Count > 0)
							{
								if (splashTargets == null)
									splashTargets = new CompactArray<Warrior>();
								foreach (Warrior splashed in roundFriends)
								{
									// The list is shared across all struck targets, so a friend
									// near two of them is splashed only once.
									if (!splashed.IsWall && !splashTargets.Contains(splashed))
									{
										splashTargets.Add(splashed);
									}
								}
							}
						}
					}
				}
				if (splashTargets != null)
				{
					int splashCount = splashTargets.Count;
					Warrior[] splashTargetArray = splashTargets.Items;
					for (int j = 0; j < splashCount; j++)
					{
						// Splash is applied after all main hits, at half the current rate.
						bullet.Execute(splashTargetArray[j], effectRate * 0.5f);
					}
				}
			}
		}
	}
}
