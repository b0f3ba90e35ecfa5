/*
 * A shot aimed at firstTarget. At start, the path to the target is split into equal per-frame
 * steps. When the delay ends, a dead target is replaced by the first one the spell config finds.
 */
using System;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Actions
{
	public class TraceWeaponAction : WeaponAction
	{

		public TraceWeaponAction()
		{
		}
		protected override void StartInternal()
		{
			base.StartInternal();
			CalculateSpeeds();
		}

		protected override bool CanStartAction()
		{
			//重新搜索目标, 如果发现目标为空, 再决定是否还要继续之后的步骤
			if (firstTarget.IsDead)
			{
				Warrior[] tmps = spellConfig.FindTraceTargets(source);
				if (tmps != null)
				{
					firstTarget = tmps[0];
					targets.Clear();
					targets.Add(firstTarget);
				}
			}
			return !firstTarget.IsDead;
		}

		private void CalculateSpeeds()
		{
			int deltaX = ToFakePosition(firstTarget.x) - xFake;
			int deltaY = 0;
			if (!firstTarget.IsWall)
			{
				deltaY = ToFakePosition(firstTarget.y) - yFake;
			}
			int fakeSpeed = ToFakeSpeed(speed);
			// The flight takes |deltaX| / speed frames, capped at 3 seconds. Walls get no vertical
			// step.
			if (fakeSpeed != 0) SetDurationFrame(Math.Abs(deltaX) / fakeSpeed);
			else Duration = 3f;
			if (Duration > 3) Duration = 3f;
			speedXFake = deltaX / durationFrame;
			speedYFake = deltaY / durationFrame;
		}
	}
}
