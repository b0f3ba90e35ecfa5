/*
 * Pushes the source warrior sideways and drags along same-army warriors touching it backwards.
 * Each frame, HitBackAction recomputes a decelerating speed, and HitBackComp rebuilds the pushed
 * group. The group moves together only if every member stays in the battle area, has no enemy
 * behind it and can be held. Warriors that drop out of the group, or remain in it at the end, get
 * a short wait.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Actions
{
    public class HitBackAction : WeaponAction
    {
        internal bool leftDirection;
        internal float distance;
        internal float backSpeed = 16;

        private float acceleration;
        private int initialV;
        private HitBackComp hitbackComp;

        public HitBackAction()
        {
        }

        /// <summary>
        /// Duration is distance / backSpeed; for example, 4 / 16 = 0.25. The speed starts at twice
        /// backSpeed, negative to the left, and falls linearly to zero over durationFrame, so the
        /// average speed is backSpeed.
        /// </summary>
        protected override void StartInternal()
        {
            base.StartInternal();
            this.Duration = distance / backSpeed;
            initialV = ToFakeSpeed((leftDirection ? -backSpeed : backSpeed) * 2);
            this.speedXFake = initialV;
            this.acceleration = (float)(-initialV) / durationFrame;
            hitbackComp = new HitBackComp(leftDirection, this.bullet);
            hitbackComp.AddTarget(source);
        }

        protected override void OnFinished()
        {
            hitbackComp.ReleaseAll();
            hitbackComp = null;
            base.OnFinished();
        }

        /// <summary>
        /// The speed is derived from accumulatedFrame, not summed frame by frame. The group is
        /// rebuilt from the source, and the push ends if the source stops fighting, cannot be held,
        /// or is blocked.
        /// </summary>
        protected override void UpdateInternal()
        {
            base.UpdateInternal();
            if (!source.IsFighting)
            {
                Finish();
                return;
            }
            speedXFake = initialV + BattleMath.SafeRound(acceleration * accumulatedFrame);
            //实际位移
            float deltaX = ToActualPosition(BattleMath.SafeRound(speedXFake + 0.5f * acceleration * 0.02f));
            hitbackComp.PrepareMove();
            if (!hitbackComp.AddTarget(source) || !hitbackComp.Move(deltaX))
            {
                Finish();
            }
        }
    }

    /// <summary>
    /// The targets field holds this frame's pushed group, previousTargets holds the last frame's,
    /// and list is scratch space for touch queries.
    /// </summary>
    internal class HitBackComp
    {
        private Bullet bullet;
        private bool leftDirection;
        private List<Warrior> list = new List<Warrior>();
        private VALRORIO.Utils.CompactArray<Warrior> targets = new VALRORIO.Utils.CompactArray<Warrior>();
        private VALRORIO.Utils.CompactArray<Warrior> previousTargets = new VALRORIO.Utils.CompactArray<Warrior>();

        public HitBackComp(bool leftDirection, Bullet bullet)
        {
            this.leftDirection = leftDirection;
            this.bullet = bullet;
        }

        internal VALRORIO.Utils.CompactArray<Warrior> GetTargets()
        {
            return targets;
        }

        internal void PrepareMove()
        {
            if (targets.Count > 0)
            {
                previousTargets.Set(targets);
                targets.Clear();
            }
        }

        /// <summary>
        /// A warrior already grouped returns true. Otherwise it joins if it is already in hitback,
        /// or if the bullet can interrupt it, which sets hitback; if neither holds, it returns
        /// false and blocks the push.
        /// </summary>
        internal bool AddTarget(Warrior target)
        {
            if (!targets.Contains(target))
            {
                if (target.IsHitBack)
                {
                    targets.Add(target);
                }
                else if (bullet.CanInterrupt(target))
                {
                    target.SetState(Warrior.State.hitback);
                    targets.Add(target);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The loop re-reads targets.Count, so warriors appended through CanMove are checked as
        /// well. Last frame's members that are not regrouped are released even when the move fails.
        /// </summary>
        internal bool Move(float deltaX)
        {
            bool canMove = true;
            for (int i = 0; i < targets.Count; i++)
            {
                if (!CanMove(targets[i], deltaX))
                {
                    canMove = false;
                    break;
                }
            }

            if (canMove)
            {
                for (int i = 0; i < targets.Count; i++)
                {
                    var target = targets[i];
                    target.TransferTo(target.InterpolateX + deltaX, target.InterpolateY);
                }
            }

            var preCount = previousTargets.Count;
            if (preCount > 0)
            {
                for (int i = 0; i < preCount; i++)
                {
                    var target = previousTargets[i];
                    if (!targets.Contains(target))
                    {
                        Release(target);
                    }
                }
                previousTargets.Clear();
            }

            return canMove;
        }

        /// <summary>
        /// Any enemy touching backwards blocks the push. The scratch list is still empty for the
        /// own-army query.
        /// </summary>
        internal bool AddTouchedBack(Warrior front)
        {
            list.Clear();
            front.army.enemy.GetTouchedBackwards(front, leftDirection, list);
            if (list.Count > 0)
            {
                return false;
            }

            front.army.GetTouchedBackwards(front, leftDirection, list);
            for (int i = 0; i < list.Count; i++)
            {
                var warrior = list[i];
                if (!AddTarget(warrior)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The targets group is not cleared here.
        /// </summary>
        internal void ReleaseAll()
        {
            for (int i = 0; i < targets.Count; i++)
            {
                Release(targets.Get(i));
            }
            for (int i = 0; i < previousTargets.Count; i++)
            {
                var target = previousTargets[i];
                if (!targets.Contains(target))
                {
                    Release(target);
                }
            }
            previousTargets.Clear();
        }

        private bool CanMove(Warrior warrior, float deltaX)
        {
            if (warrior.InBattleArea(deltaX))
            {
                return AddTouchedBack(warrior);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only a fighting warrior still in hitback gets the 0.1 wait.
        /// </summary>
        private void Release(Warrior warrior)
        {
            if (warrior.IsFighting && warrior.IsHitBack)
            {
                warrior.StartWait(0.1f);
            }
        }
    }
}
