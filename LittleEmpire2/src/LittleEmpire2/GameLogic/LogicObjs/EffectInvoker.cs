using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// A character's start effect waits silent on its bone; each time its object is switched on
    /// the effect's particles play from the start.
    /// </summary>
    public class EffectInvoker : MonoBehaviour
    {
        void OnEnable()
        {
            foreach (ParticleSystem particles in GetComponentsInChildren<ParticleSystem>(true))
            {
                particles.Clear();
                particles.Play();
            }
        }
    }
}
