/*
 * Wraps a delay in an iterator meant for StartCoroutine: each cycle waits duration seconds with
 * WaitForSeconds, then invokes a callback. One constructor sets up a one-shot or repeating Action,
 * and the other a countdown that passes the remaining count. The static helpers build a timer and
 * return only its iterator, so callers of those helpers hold no instance to call Stop on.
 */
using System;
using System.Collections;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// It's a tiny timer.Use it like:StartCoroutine(UITimer.Start(3, Timeout));
    /// </summary>
    public class UITimer
    {
        private bool repeat;
        private bool stop;
        private float duration;
        private uint countDown;
        private Action callback;
        private Action<uint> callbackCount;

        public UITimer(float duration, bool repeat, Action callback)
        {
            stop = false;

            this.repeat = repeat;
            this.duration = duration;
            this.callback = callback;
        }

        /// <summary>
        /// Leaves callback null and repeat false, so Start on a countdown timer waits once and
        /// calls nothing.
        /// </summary>
        public UITimer(float duration, uint count, Action<uint> callback)
        {
            stop = false;

            this.countDown = count;
            this.duration = duration;
            this.callbackCount = callback;
        }

        public IEnumerator Start()
        {

            // With repeat false the body runs once, one wait and one call; with repeat true it
            // loops until stop is set, which is checked after each callback.
            do
            {
                if (!stop)
                {
                    yield return new WaitForSeconds(duration);

                    if (callback != null)
                    {
                        callback();
                    }
                }

            } while (repeat && !stop);


        }

        public IEnumerator StartCountDown()
        {
            // The callback gets countDown, then the post-decrement condition lowers it: for count
            // 3 the calls pass 3, 2, 1 and 0, so it fires count + 1 times, and once with 0 when
            // count is 0.
            do
            {
                if (!stop)
                {
                    yield return new WaitForSeconds(duration);

                    if (callbackCount != null)
                    {
                        callbackCount(countDown);
                    }
                }

            } while (countDown-- > 0 && !stop);
        }

        /// <summary>
        /// Takes effect at the next check of stop, before a wait or at the loop condition; a wait
        /// already under way still ends with its callback.
        /// </summary>
        public void Stop()
        {
            stop = true;
        }

        public bool Repeat
        {
            get
            {
                return repeat;
            }
        }

        public uint CountDown
        {
            get
            {
                return countDown;
            }
        }

        

        public static IEnumerator Start(float duration, Action callback)
        {
            return Start(duration, false, callback);
        }

        public static IEnumerator Start(float duration, bool repeat, Action callback)
        {
            UITimer timer = new UITimer(duration,repeat,callback);

            return timer.Start();
        }

        public static IEnumerator StartCountDown(float duration, uint count, Action<uint> callbackCount)
        {
            UITimer timer = new UITimer(duration, count, callbackCount);

            return timer.StartCountDown();
        }
    }
}
