/*
 * A shot that flies to a fixed point (targetX, targetY) instead of a warrior. StartInternal turns
 * the straight-line distance into a flight time clamped to 0.2–3 seconds and splits it into equal
 * fixed-point steps. Each Execute hits the warriors of targetArmy inside the affectWidth ×
 * affectHeight area around the shot's current position. warriorsHited makes each warrior take the
 * hit only once per flight. The Target and ScreenAffect properties convert the point and the area
 * for display.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Actions
{
	public class UnTraceWeaponAction : WeaponAction
	{
		internal int targetX;
		internal int targetY;
		internal int affectWidth;
		internal int affectHeight;
		internal Army targetArmy;
		private List<Warrior> warriorsHited = new List<Warrior>();

		public UnTraceWeaponAction()
		{
		}

		public float ScreenAffectWidth
		{
			get
			{
				return source.battleManager.EngineToScreenSize(BattleManager.PathToEngine(affectWidth));
			}
		}
		public float ScreenAffectHeight
		{
			get
			{
				return source.battleManager.EngineToScreenSize(BattleManager.PathToEngine(affectHeight));
			}
		}
		public override float TargetScreenX
		{
			get
			{
				return source.battleManager.PathToScreenX(targetX);
			}
		}
		public override float TargetScreenY
		{
			get
			{
				return source.battleManager.PathToScreenY(targetY);
			}
		}
		public override float TargetWorldX
		{
			get
			{
				return source.battleManager.PathToWorldX(targetX);
			}
		}
		public override float TargetWorldZ
		{
			get
			{
				return source.battleManager.PathToWorldZ(targetY);
			}
		}
		protected override void StartInternal()
		{
			base.StartInternal();
			warriorsHited.Clear();
			int deltaX = ToFakePosition(targetX) - xFake;
			int deltaY = ToFakePosition(targetY) - yFake;
			// Speed 10 gives 200 fake units per frame, so a length of 5000 takes 25 frames (0.5
			// s). With speed 0, the existing Duration is kept and only clamped.
			if (speed > 0)
			{
				this.SetDurationFrame(BattleMath.LengthInt(deltaX, deltaY) / ToFakeSpeed(speed));
			}
			if (Duration < 0.2f) Duration = 0.2f;
			else if (Duration > 3f) Duration = 3f;
			// Integer division drops the remainder, so the last step can stop a little short of
			// the exact point.
			speedXFake = deltaX / durationFrame;
			speedYFake = deltaY / durationFrame;

		}
		protected override void OnFinished()
		{
			warriorsHited.Clear();
			// targetX, targetY and targetArmy must be set again before each Start.
			targetX = targetY = 0;
			targetArmy = null;
			base.OnFinished();
		}

		protected override void Execute()
		{
			targets.Clear();

			Warrior[] tmp = targetArmy.GetAOETargets(source, ToActualPositionInt(xFake),
				ToActualPositionInt(yFake), affectWidth, affectHeight, spellConfig);
			if (tmp != null)
			{
				foreach (Warrior wariror in tmp)
				{
					if (TryToHit(wariror))
						targets.Add(wariror);
				}
			}
			base.Execute();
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
