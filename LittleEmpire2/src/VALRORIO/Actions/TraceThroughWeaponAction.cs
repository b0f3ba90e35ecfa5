/*
 * A homing shot that pierces. It first flies to firstTarget. When that leg ends, PreviewFinish
 * does not finish the action: it sends the shot level past the enemy army's edge and clears
 * firstTarget. From then on, UpdateInternal hits each warrior of the first target's army found at
 * the shot's position, once each. The next PreviewFinish lets the action finish.
 */
using System;
using VALRORIO;
using System.Collections.Generic;

namespace VALRORIO.Actions
{
	public class TraceThroughWeaponAction : TraceWeaponAction
	{
		public delegate void StartThroughDelegate(Warrior throughFrom);

		private Army targetArmy;

		private StartThroughDelegate onStartThrough;
		private List<Warrior> warriorsHited = new List<Warrior>();
		private float throughTargetX;

		public TraceThroughWeaponAction()
		{
		}
		public event StartThroughDelegate OnStartThrough
		{
			add
			{
				onStartThrough += value;
			}
			remove
			{
				onStartThrough -= value;
			}
		}

		public override float TargetScreenX
		{
			get
			{
				if (firstTarget != null)
				{
					return firstTarget.ScreenX;
				}
				else
				{
					// During the pass-through leg, the display target is the exit point at the
					// shot's current height.
					return source.battleManager.PathToScreenX(throughTargetX);
				}
			}
		}
		public override float TargetScreenY
		{
			get
			{
				if (firstTarget != null)
				{
					return firstTarget.ScreenY;
				}
				else
				{
					return source.battleManager.PathToScreenY(ToActualPosition(yFake));
				}
			}
		}

		protected override void StartInternal()
		{
			base.StartInternal();
			targetArmy = null;
			warriorsHited.Clear();
		}

		protected override bool PreviewFinish()
		{
			if (firstTarget != null)
			{
				targetArmy = firstTarget.army;
				float start = BattleManager.EngineToPathX(source.army.Edge);
				float end = BattleManager.EngineToPathX(source.army.enemy.Edge);
				// The exit point lies 10% beyond the enemy edge: start 10 and end 110 give 120.
				throughTargetX = end + 0.1f * (end - start);
				int toX = ToFakePosition(throughTargetX);
				int deltaX = toX - xFake;
				if (deltaX > 0)
				{
					SpeedX = speed;
				}
				else
				{
					SpeedX = -speed;
				}
				int fromX = ToFakePosition(sourceX);
				// Both counters are measured from the original sourceX, so Progress continues over
				// the whole path instead of restarting at 0.
				this.accumulatedFrame = (this.xFake - fromX) / speedXFake;
				SetDurationFrame((toX - fromX) / speedXFake);

				SpeedY = 0;
				// The first target is kept out of the pass-through hits. Clearing firstTarget
				// makes the next PreviewFinish return true.
				warriorsHited.Add(firstTarget);
				targets.Clear();
				Warrior oldFirstTarget = firstTarget;
				firstTarget = null;
				if (onStartThrough != null)
				{
					onStartThrough(oldFirstTarget);
				}
				return false;
			}
			return true;
		}

		protected override void UpdateInternal()
		{
			base.UpdateInternal();
			if (firstTarget == null)
			{
				targets.Clear();

				// With zero width and height, only warriors at the shot's position count.
				Warrior[] tmp = targetArmy.GetAOETargets(source,
					ToActualPositionInt(xFake),
					ToActualPositionInt(yFake), 0, 0, spellConfig);
				if (tmp != null)
				{
					foreach (Warrior wariror in tmp)
					{
						if (TryToHit(wariror))
							targets.Add(wariror);
					}
					Execute();
				}
			}
		}
		private bool TryToHit(Warrior target)
		{
			if (!warriorsHited.Contains(target))
			{
				warriorsHited.Add(target);
				return true;
			}
			return false;
		}
	}
}
