using System;
using System.Collections;
using UnityEngine;

namespace LittleEmpire2.UnityEx
{
    /// <summary>
    /// Runs an action later on a behaviour's coroutines: after a delay, on the next frame, or on
    /// the first frame in which a condition holds. It stops with the behaviour.
    /// </summary>
    public static class TimingExtension
    {
        public delegate bool When();

        public static void ExecuteLater(this MonoBehaviour behaviour, Action action, float delaySec = 0f)
        {
            behaviour.StartCoroutine(Later(action, delaySec));
        }

        public static void ExecuteNextFrame(this MonoBehaviour behaviour, Action action)
        {
            behaviour.StartCoroutine(NextFrame(action));
        }

        public static void ExecuteWhen(this MonoBehaviour behaviour, Action action, When when)
        {
            behaviour.StartCoroutine(WhenTrue(action, when));
        }

        private static IEnumerator Later(Action action, float delaySec)
        {
            yield return new WaitForSeconds(delaySec);
            action();
        }

        private static IEnumerator NextFrame(Action action)
        {
            yield return null;
            action();
        }

        private static IEnumerator WhenTrue(Action action, When when)
        {
            while (!when())
            {
                yield return null;
            }
            action();
        }
    }
}
