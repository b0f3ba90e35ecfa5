/*
 * Runs one coroutine on itself and removes itself once that coroutine finishes.
 */
using UnityEngine;
using System.Collections;

namespace LittleEmpire2.UnityEx
{
    // A MonoBehavior used to run coroutine
    internal class CoroutineBehaviour : MonoBehaviour
    {
        public void Run(IEnumerator enumerator)
        {
            StartCoroutine(RunInternal(enumerator));
        }

        private IEnumerator RunInternal(IEnumerator enumerator)
        {
            yield return StartCoroutine(enumerator);
            // Only this component is destroyed, not its GameObject.
            Object.Destroy(this);
        }
    }
}
