/*
 * Moves one rectangular unit across an integer grid owned by a PathManager, one cell at a time,
 * with smooth interpolation between cells. The agent paints its footprint, widened by penaltySize
 * on every side, into the manager and moves that paint to the next cell when a step starts; while
 * it follows a computed path it also books the destination footprint. Run picks the next step:
 * continue a stored path, step straight toward the target through MoveStraightTo, or, after
 * blocked attempts, ask the manager for a free slot and a full path. Update advances progress each
 * frame and locks the agent when it cannot move. Initiate must be called first, and it leaves the
 * agent locked.
 */
using VALRORIO.Utils;
using System.Collections.Generic;

namespace VALRORIO.Path
{
    class Agent
    {
        /// <summary>
        /// Progress for one cell runs from 0 to MaxProcess, and each Update adds speed * speedScale
        /// * FrameProcess / 3. A speed of 10 on a straight move (scale 3) adds 200 and needs 5
        /// updates per cell; on a diagonal (scale 2) it adds 133 and needs 8.
        /// </summary>
        const int MaxProcess = 1000;
        const int FrameProcess = 20;

        /// <summary>
        /// Threshold of blocked straight-move attempts in Run after which the agent falls back to a
        /// slot search and full pathfinding.
        /// </summary>
        private const int maxWaitCount = 2;

        public int speed;//移动速度
        public float interpolateX; //精细插值的位置X
        public float interpolateY; //精细插值的位置Y
        internal int width;
        internal int height;
        internal int penaltySize; //额外阻拦的范围
        internal int affectX; //躲避的范围
        internal int affectY;
        bool dead;

        PathManager manager;
        bool running;
        LeftTop leftTop;
        /// <summary>
        /// The cell being entered while running; leftTop stays on the old cell until Finish.
        /// </summary>
        LeftTop nextLeftTop;
        int process;
        int speedScale; //速度缩放值，斜着移动时为2，横竖移动时为3
        /// <summary>
        /// Cell indices, decoded by manager.GetLeft and GetTop, with path[0] as the next step. The
        /// list is non-empty only while targetLeftTop is booked.
        /// </summary>
        List<int> path = new List<int>();
        LeftTop targetLeftTop;
        Agent targetAgent;
        int waitCount;

        public Agent()
        {
        }

        /// <summary>
        /// Set by Initiate and by Update whenever no move is possible. While it is set Update does
        /// nothing, and nothing in this class sets it back to false.
        /// </summary>
        public bool Locked
        {
            set;
            get;
        }

        public bool IsRunning
        {
            get { return running; }
        }

        public LeftTop LeftTop
        {
            get { return leftTop; }
        }

        public int XDirect { get { return nextLeftTop.left - leftTop.left; } }
        public int YDirect { get { return nextLeftTop.top - leftTop.top; } }

        /// <summary>
        /// While running, the slot is reported at nextLeftTop, the cell already painted. Other
        /// agents therefore see the cell being entered, not the one being left.
        /// </summary>
        public int SlotLeft { get { return (running ? nextLeftTop.left : leftTop.left) - penaltySize; } }
        public int SlotTop { get { return (running ? nextLeftTop.top : leftTop.top) - penaltySize; } }
        public int SlotRight { get { return (running ? nextLeftTop.left : leftTop.left) + width + penaltySize; } }
        public int SlotBottom { get { return (running ? nextLeftTop.top : leftTop.top) + height + penaltySize; } }

        /// <summary>
        /// Centre cell with integer division: width 3 gives left + 1, and width 4 gives left + 2.
        /// </summary>
        public int X { get { return (running ? nextLeftTop.left : leftTop.left) + width / 2; } }
        public int Y { get { return (running ? nextLeftTop.top : leftTop.top) + height / 2; } }

        /// <summary>
        /// waitCount starts at 1, so the first blocked straight move in Run already reaches
        /// maxWaitCount.
        /// </summary>
        public void Initiate(int left, int top, int width, int height, int penaltySize, int affectX, int affectY, PathManager manager)
        {
            leftTop.left = left;
            leftTop.top = top;
            this.width = width;
            this.height = height;
            this.penaltySize = penaltySize;
            this.affectX = affectX;
            this.affectY = affectY;
            this.manager = manager;
            this.waitCount = 1;
            InterpolateLeftTop(leftTop.left, leftTop.top);
            Paint(true);
            Locked = true;
        }

        /// <summary>
        /// The paint is cleared only if the manager still held the agent, but dead is set in every
        /// case. After that TranslateTo and TranslateToLeftTop do nothing, and other agents'
        /// HasTarget returns false for it.
        /// </summary>
        public void Remove()
        {
            if (manager.RemoveAgent(this))
            {
                ClearPaint();
            }
            this.dead = true;
        }

        /// <summary>
        /// Clears whichever footprint is painted at the moment: nextLeftTop while running, leftTop
        /// otherwise. It also releases any path booking and cancels the step in progress.
        /// </summary>
        private void ClearPaint()
        {
            if (running)
            {
                PaintNext(false);
            }
            else
            {
                Paint(false);
            }
            ClearPath();
            running = false;
            process = 0;
        }

        /// <summary>
        /// Takes a centre point. With width 3 the left cell is SafeRound(x - 1.5), while the exact
        /// centre stays in interpolateX and interpolateY instead of snapping to the cell.
        /// </summary>
        public void TranslateTo(float x, float y)
        {
            if (dead)
                return;
            interpolateX = x;
            interpolateY = y;
            TranslateToLeftTop(BattleMath.SafeRound(x - 0.5f * width), BattleMath.SafeRound(y - 0.5f * height), false);
        }

        /// <summary>
        /// Does nothing when the cell is unchanged, so a running step survives repeated calls with
        /// the same cell. A changed cell cancels the step and the path and repaints at the new
        /// cell.
        /// </summary>
        internal void TranslateToLeftTop(int left, int top, bool setInterpolate = true)
        {
            if (dead)
                return;
            if (leftTop.left != left || leftTop.top != top)
            {
                ClearPaint();
                if (setInterpolate)
                {
                    interpolateX = left + 0.5f * width;
                    interpolateY = top + 0.5f * height;
                }
                leftTop.left = left;
                leftTop.top = top;
                Paint(true);
            }
        }

        internal bool MoveToNormalPosition(bool preferMoveLeft)
        {
            return manager.MoveToNormalPosition(this, preferMoveLeft);
        }

        /// <summary>
        /// Gap between the two boxes on each axis, signed by direction and zero when they overlap
        /// on that axis. With self at left 4, width 3, and the target at left 10, h = 6 - 3 = 3.
        /// With self at 10 and the target at left 2, width 3, h = -8 + 3 = -5.
        /// </summary>
        public Int2 GetDistance(Agent targetAgent)
        {
            LeftTop targetLeftTop = targetAgent.running ? targetAgent.nextLeftTop : targetAgent.leftTop;
            int h = targetLeftTop.left - leftTop.left;
            if (h > 0)
            {
                h -= width;
                if (h < 0)
                {
                    h = 0;
                }
            }
            else if (h < 0)
            {
                h += targetAgent.width;
                if (h > 0)
                {
                    h = 0;
                }
            }
            int v = targetLeftTop.top - leftTop.top;
            if (v > 0)
            {
                v -= height;
                if (v < 0)
                {
                    v = 0;
                }
            }
            else if (v < 0)
            {
                v += targetAgent.height;
                if (v > 0)
                {
                    v = 0;
                }
            }
            return new Int2(h, v);
        }

        /// <summary>
        /// Like GetDistance, but the gap also has to cover affectX or affectY and both penalty
        /// sizes, so the agent stops short of the target; vertically one cell is given back through
        /// affectY - 1. Zero on both axes means the agent is close enough, and Run then reports no
        /// move.
        /// </summary>
        public Int2 GetPathDistance(Agent targetAgent)
        {
            LeftTop targetLeftTop = targetAgent.running ? targetAgent.nextLeftTop : targetAgent.leftTop;
            int h = targetLeftTop.left - leftTop.left;
            if (h > 0)
            {
                h -= width + affectX + penaltySize + targetAgent.penaltySize;
                if (h < 0)
                {
                    h = 0;
                }
            }
            else if (h < 0)
            {
                h += targetAgent.width + affectX + penaltySize + targetAgent.penaltySize;
                if (h > 0)
                {
                    h = 0;
                }
            }
            int v = targetLeftTop.top - leftTop.top;
            if (v > 0)
            {
                v -= height + affectY - 1 + penaltySize + targetAgent.penaltySize;
                if (v < 0)
                {
                    v = 0;
                }
            }
            else if (v < 0)
            {
                v += targetAgent.height + affectY - 1 + penaltySize + targetAgent.penaltySize;
                if (v > 0)
                {
                    v = 0;
                }
            }
            return new Int2(h, v);
        }

        public bool HasTarget()
        {
            return targetAgent != null && !targetAgent.dead;
        }

        /// <summary>
        /// A dead target is treated as null, and the path is cleared only when the target really
        /// changes.
        /// </summary>
        public void SetTarget(Agent toAgent)
        {
            if (toAgent != null && toAgent.dead)
            {
                toAgent = null;
            }
            if (targetAgent != toAgent)
            {
                ChangeTarget(toAgent);
            }
        }

        private void ChangeTarget(Agent targetAgent)
        {
            this.targetAgent = targetAgent;
            ClearPath();
        }

        /// <summary>
        /// Returns true when the agent is already stepping, has no target, or has just started a
        /// step. It returns false when the agent is in range or blocked. A stored path is followed
        /// while its next cell can be passed; otherwise the path is dropped and a straight step is
        /// tried.
        /// </summary>
        public bool Run()
        {
            if (running)
                return true;
            if (targetAgent == null)
                return true;
            if (path.Count > 0)
            {
                if (manager.CanPass(this, path[0]))
                {
                    MoveNextStep();
                    return true;
                }
                else
                {
                    ClearPath();
                }
            }
            Int2 distance = GetPathDistance(targetAgent);
            if (distance.IsZero)
                return false;
            if (manager.MoveStraightTo(this, distance, ref nextLeftTop))
            {
                StartNextStep();
                return true;
            }
            else
            {
                // Because waitCount starts at 1, the first blocked attempt already triggers the
                // slot search. A failed search resets it to 0, so the next search waits for two
                // more blocked attempts. A path that is found sets it back to 1.
                waitCount++;
                if (waitCount >= maxWaitCount)
                {
                    if (manager.GetAvailableSlot(this, targetAgent, ref targetLeftTop))
                    {
                        if (manager.GetPath(this, targetLeftTop, ref path))
                        {
                            waitCount = 1;
                            // Booking comes before MoveNextStep. If the path has only one cell,
                            // MoveNextStep clears the path, and Book(false) removes the booking
                            // that was just added.
                            Book(true);
                            MoveNextStep();
                            return true;
                        }
                    }
                    waitCount = 0;
                }
            }
            return false;
        }

        private void ClearPath()
        {
            if (path.Count > 0)
            {
                Book(false);
                path.Clear();
            }
        }

        /// <summary>
        /// Takes path[0] as the next cell. When it is the last entry, ClearPath also releases the
        /// booking, so the destination is no longer booked during the final step.
        /// </summary>
        private void MoveNextStep()
        {
            int index = path[0];
            if (path.Count == 1)
            {
                ClearPath();
            }
            else
            {
                path.RemoveAt(0);
            }
            int top = manager.GetTop((int)index);
            int left = manager.GetLeft((int)index);
            nextLeftTop.left = left;
            nextLeftTop.top = top;
            StartNextStep();
        }

        /// <summary>
        /// Progress per update is proportional to speedScale, so a diagonal step takes 1.5 times as
        /// many updates. The footprint moves from leftTop to nextLeftTop at once, before the
        /// interpolation begins.
        /// </summary>
        private void StartNextStep()
        {
            speedScale = (nextLeftTop.left != leftTop.left && nextLeftTop.top != leftTop.top ? 2 : 3);
            running = true;
            Paint(false);
            PaintNext(true);
        }

        /// <summary>
        /// When idle it picks a step. Without a target it tries the cell one to the right (left +
        /// 1); with a path it follows the path; otherwise it tries a straight step. Any failure
        /// locks the agent and returns, and a dead target is dropped and also locks it.
        /// </summary>
        internal void Update()
        {
            if (Locked)
            {
                return;
            }
            if (!running)
            {
                if (targetAgent != null && targetAgent.dead)
                {
                    ChangeTarget(null);
                    Locked = true;
                    return;
                }
                if (targetAgent == null)
                {
                    nextLeftTop.Set(leftTop.left + 1, leftTop.top);
                    if (manager.CanPass(this, nextLeftTop))
                    {
                        StartNextStep();
                    }
                    else
                    {
                        Locked = true;
                        return;
                    }
                }
                else if (path.Count > 0)
                {
                    if (manager.CanPass(this, (int)path[0]))
                    {
                        MoveNextStep();
                    }
                    else
                    {
                        Locked = true;
                        return;
                    }
                }
                else
                {
                    Int2 distance = GetPathDistance(targetAgent);
                    if (!distance.IsZero && manager.MoveStraightTo(this, distance, ref nextLeftTop))
                    {
                        StartNextStep();
                    }
                    else
                    {
                        Locked = true;
                        return;
                    }
                }
            }
            // Progress beyond MaxProcess is kept after Finish, so the next step starts partly
            // advanced.
            if (running && process < MaxProcess)
            {
                process += speed * speedScale * FrameProcess / 3;
                float percent = ((float)process / MaxProcess);
                InterpolateLeftTop(leftTop.left + (nextLeftTop.left - leftTop.left) * percent, leftTop.top + (nextLeftTop.top - leftTop.top) * percent);
                if (process >= MaxProcess)
                {
                    process -= MaxProcess;
                    Finish();
                }
            }
        }

        internal void Paint(bool add)
        {
            manager.Paint(leftTop, width, height, penaltySize, add, false);
        }

        internal void PaintNext(bool add)
        {
            manager.Paint(nextLeftTop, width, height, penaltySize, add, false);
        }

        /// <summary>
        /// Paints targetLeftTop with the last argument true, the only such call in this class;
        /// ClearPath undoes it.
        /// </summary>
        internal void Book(bool add)
        {
            manager.Paint(targetLeftTop, width, height, penaltySize, add, true);
        }

        /// <summary>
        /// Moves only the logical cell. StartNextStep already painted the footprint at nextLeftTop,
        /// so no repaint is needed.
        /// </summary>
        private void Finish()
        {
            running = false;
            leftTop.Set(nextLeftTop);
        }

        private void InterpolateLeftTop(float left, float top)
        {
            interpolateX = left + 0.5f * width;
            interpolateY = top + 0.5f * height;
        }
    }
}
