/*
 * Decides when a battle may end because nothing is changing. Update adds 0.02 to a timer on each
 * call, and CanFinish runs a two-phase check. Once the timer passes 5 with no one moving, it
 * records both armies' warrior counts and zeroes each in-battle warrior's deltaHpVerifier. Once
 * the timer then passes 30, it returns true only if the counts are unchanged and no warrior's
 * deltaHpVerifier has dropped below -20. Any movement resets the timer and returns the check to
 * the first phase. FinishException is declared here with no members of its own.
 */
using System;

using VALRORIO.Utils;

namespace VALRORIO
{
    public class FinishException : Exception
    {
        public FinishException()
        {
        }
    }

    class FinishVerifier : Updatable
    {
        bool waitingVerify;
        
        float accumulatedTime;
        
        int leftWarriorCount;
        
        int rightWarriorCount;


        Army leftArmy;
        Army rightArmy;


        public FinishVerifier(Army leftArmy, Army rightArmy)
        {
            this.leftArmy = leftArmy;
            this.rightArmy = rightArmy;
        }
        
        /// <summary>
        /// Each read can reset the timer, the flag and the stored counts. A failed verification
        /// records new counts and starts another 30-unit wait; it does not go back to the first
        /// phase.
        /// </summary>
        public bool CanFinish
        {
            get
            {
                if (leftArmy.SomeoneIsMoving || rightArmy.SomeoneIsMoving)
                {
                    accumulatedTime = 0;
                    if (waitingVerify)
                    {
                        waitingVerify = false;
                    }
                }
                else if (waitingVerify)
                {
                    if (accumulatedTime > 30)
                    {
                        if (leftArmy.WarriorsCount == leftWarriorCount && rightArmy.WarriorsCount == rightWarriorCount)
                        {
                            if (VerifyArmy(leftArmy) && VerifyArmy(rightArmy))
                            {
                                return true;
                            } 
                        }
                        Reset();
                    }
                }
                else if (accumulatedTime > 5)
                {
                    waitingVerify = true;
                    Reset();
                }
                return false;
            }
        }
        
        public void Update()
        {
            // Fixed step on each call, no matter how much real time has passed. The thresholds 5
            // and 30 in CanFinish are sums of these steps, so at one call per frame they take
            // roughly 250 and 1500 calls.
            accumulatedTime += 0.02f;
        }

        /// <summary>
        /// Records the counts that the next waiting window compares against, and restarts both the
        /// timer and every warrior's deltaHpVerifier.
        /// </summary>
        private void Reset()
        {
            accumulatedTime = 0;
            leftWarriorCount = leftArmy.WarriorsCount;
            rightWarriorCount = rightArmy.WarriorsCount;
            Reset(leftArmy);
            Reset(rightArmy);
        }

        /// <summary>
        /// Fails as soon as any in-battle warrior's deltaHpVerifier is below -20 since the last
        /// Reset; an army with no warriors in battle passes.
        /// </summary>
        private bool VerifyArmy(Army army)
        {
            CompactArray<Warrior> inBattle = army.warriorsInBattle;
            int n = inBattle.Count;
            Warrior[] items = inBattle.Items;
            for (int i = 0; i < n; i++)
            {
                Warrior soldier = items[i];
                if (soldier.deltaHpVerifier < -20)
                {
                    return false;
                }
            }
            return true;
        }
        
        private void Reset(Army army)
        {
            CompactArray<Warrior> inBattle = army.warriorsInBattle;
            int n = inBattle.Count;
            Warrior[] items = inBattle.Items;
            for (int i = 0; i < n; i++)
            {
                Warrior soldier = items[i];
                soldier.deltaHpVerifier = 0;
            }
        }
    }
}
