/*
 * The source warrior charges toward the enemy side, covering rushDistance in rushDuration. Each
 * update moves the warrior one frame's distance, and first pushes the enemies in front of it
 * through HitBackComp. The rush stops when the source leaves the fight, when a pushed enemy is
 * pinned against the back, or when the next step would leave the battle area. Execute deals hits
 * only on the frames listed in executeFrames, and each enemy is hit at most once per rush.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Actions
{
	public class RushAction : WeaponAction
	{
		internal int[] executeFrames;
		internal float rushDuration;
		internal float rushDistance;
		internal Army targetArmy;
		private List<Warrior> warriorsHited = new List<Warrior>();
		private HitBackComp hitbackComp;

		public RushAction()
		{
		}

		protected override bool CustomizeExecute()
		{
			if (executeFrames != null)
			{
				for (int i = 0; i < executeFrames.Length; i++)
				{
					int frame = executeFrames[i];
					// Each listed frame fires once and is then marked -1. At most one fires per
					// update, so {10, 10} fires at frames 10 and 11.
					if (frame >= 0 && frame <= accumulatedFrame)
					{
						executeFrames[i] = -1;
						return true;
					}
				}
			}

			return false;
		}

		protected override void StartInternal()
		{
			base.StartInternal();
			hitbackComp = new HitBackComp(!source.isLeftSide, bullet);
			warriorsHited.Clear();
			Duration = rushDuration;
			// Duration is read back after frame rounding. Distance 10 over 0.5 s gives 20 units
			// per second, which is negated for the right side.
			float v = rushDistance / Duration;
			SpeedX = source.isLeftSide ? v : -v;
			source.SetState(Warrior.State.rushing);
		}
		protected override void OnFinished()
		{
			warriorsHited.Clear();
			targetArmy = null;
			rushDistance = rushDuration = 0f;
			executeFrames = null;
			source.MoveToNormalPosition();
			// Normal behaviour resumes only if the warrior is still fighting and still in the
			// rushing state set at start.
			if (source.IsFighting && source.IsRushing)
			{
				source.StartNextState();
			}
			hitbackComp.ReleaseAll();
			hitbackComp = null;
			base.OnFinished();
		}

		protected override void Execute()
		{
			targets.Clear();
			Warrior[] tmp = source.army.enemy.GetRushFrontTargets(source, spellConfig);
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

		protected override void UpdateInternal()
		{
			base.UpdateInternal();
			// base.UpdateInternal has already advanced the frame counter and xFake.
			if (!source.IsFighting)
			{
				Finish();
				return;
			}
			float actualDistance = ToActualPosition(speedXFake);
			//推移目标.
			Warrior[] tmp = source.army.enemy.GetRushFrontTargets(source, spellConfig);
			if (tmp != null)
			{
				// This repeats until every front target is nulled, either because it cannot be
				// pushed or because HitBackComp lists it as moved. A target that cannot move and
				// touches the back ends the rush.
				while (true)
				{
					bool allTargetsAreNull = true;
					for (int i = 0; i < tmp.Length; i++)
					{
						Warrior wariror = tmp[i];
						if (wariror != null)
						{
							allTargetsAreNull = false;
							hitbackComp.PrepareMove();
							if (!hitbackComp.AddTarget(wariror))
							{
								//撞到墙
								if (source.IsTouchedBack(wariror, !source.isLeftSide))
								{
									Finish();
									return;
								}
								else
								{
									//如果此单位不能受推，设为null，下次不再重试此单位，直接结算推线距离
									//接下来此次位置+ActualDistance
									tmp[i] = null;
								}
							}
							else
							{
								//推线并判断移动距离.
								//如果推线到达最终边界,则返回false
								if (!hitbackComp.Move(actualDistance))
								{
									//the last one also touch the back
									if (source.IsTouchedBack(wariror, !source.isLeftSide))
									{
										Finish();
										return;
									}
								}

								//排除被推走的单位
								CompactArray<Warrior> movedTargets = hitbackComp.GetTargets();
								for (int j = 0; j < movedTargets.Count; j++)
								{
									Warrior movedT = movedTargets[j];

									for (int targetIndex = 0; targetIndex < tmp.Length; targetIndex++)
									{
										if (tmp[targetIndex] == movedT)
										{
											//如果此单位被推走，不再实施推线距离操作
											tmp[targetIndex] = null;
											break;
										}
									}
								}
							}
						}
					}
					//如果无实施目标，结算推线距离
					if (allTargetsAreNull) break;
				}
			}

			//根据时间顺序逐步增加发射器的坐标.
			if (source.InBattleArea(actualDistance))
			{
				// The source follows its pushed targets by the same per-frame distance.
				source.TransferTo(source.InterpolateX + actualDistance, source.InterpolateY);
			}
			else
			{
				Finish();
			}
		}

	}
}
