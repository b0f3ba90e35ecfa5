/*
 * Holds one battle's outcome: win or lose from the left side's view, a timeout flag, the Playback
 * that produced it, and the dead and surviving warriors on each side. Initiate records a finished
 * battle and works out the survivors from the playback's armies. InitiateJump records an
 * unfinished battle and sets only the type and the playback.
 */
using System.Collections.Generic;

namespace VALRORIO.Data
{

    public class BattleResult
    {
        public enum FightResultType
        {
            win,
            lose,
            retreat,
            jump
        }
        
        bool isTimeout = false;
        FightResultType resultType;
        Playback playback;
        List<WarriorInfo> leftLiveWarriors;
        List<WarriorInfo> rightLiveWarriors;
        List<WarriorInfo> leftDeadWarriors;
        List<WarriorInfo> rightDeadWarriors;
        
        public FightResultType ResultType { get { return this.resultType; } }

        /// <summary>
        /// Every other type reads false, jump included, so check IsUnfinished before treating false
        /// as a left loss.
        /// </summary>
        public bool IsLeftWin { get { return this.resultType == FightResultType.win; } }
        
        public bool IsUnfinished { get { return this.resultType == FightResultType.jump; } }

        public bool IsTimeout { get { return this.isTimeout; } }

        public Playback Playback { get { return this.playback; } }

        public List<WarriorInfo> LeftDeadWarriors { get { return this.leftDeadWarriors; } }

        public List<WarriorInfo> RightDeadWarriors { get { return this.rightDeadWarriors; } }

        public List<WarriorInfo> LeftLiveWarriors { get { return this.leftLiveWarriors; } }

        public List<WarriorInfo> RightLiveWarriors { get { return this.rightLiveWarriors; } }

        /// <summary>
        /// The warrior lists stay null and isTimeout keeps its value, so a jump result carries no
        /// casualty data.
        /// </summary>
        public void InitiateJump(Playback playback)
        {
            this.resultType = FightResultType.jump;
            this.playback = playback;
        }

        public void Initiate(bool isLeftWin, bool isTimeout, Playback playback,
                             List<WarriorInfo> leftDeadWarriors, List<WarriorInfo> rightDeadWarriors)
        {
            this.resultType = isLeftWin ? FightResultType.win : FightResultType.lose;
            this.isTimeout = isTimeout;
            this.playback = playback;
            this.leftDeadWarriors = leftDeadWarriors;
            this.rightDeadWarriors = rightDeadWarriors;
            // playback must be non-null here because both armies are read from it.
            this.leftLiveWarriors = GetLiveWarriors(playback.LeftArmy.AllWarriors, leftDeadWarriors);
            this.rightLiveWarriors = GetLiveWarriors(playback.RightArmy.AllWarriors, rightDeadWarriors);
        }

        /// <summary>
        /// Keeps each warrior in total that is not a wall and shares no position with any entry in
        /// dead. It matches by SamePosition rather than by reference, and walls are never counted
        /// as live. The cost is one comparison for each pair of total and dead entries.
        /// </summary>
        List<WarriorInfo> GetLiveWarriors(IEnumerable<WarriorInfo> total, ICollection<WarriorInfo> dead)
        {
            List<WarriorInfo> live = new List<WarriorInfo>();
            foreach (WarriorInfo t in total)
            {
                if (t.IsWall) continue;
                bool d = false;
                foreach (WarriorInfo x in dead)
                {
                    if (t.SamePosition(x))
                    {
                        d = true;
                        break;
                    }
                }
                if (!d)
                    live.Add(t);
            }
            return live;
        }
    }
}
