using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Hides a character's body once the given time has passed, as a spell that takes it out of
    /// sight does; StopDelayEffect cancels it.
    /// </summary>
    public class HideInTime : MonoBehaviour
    {
        private float hideTime = -1;

        public void SetHideTime(float time)
        {
            hideTime = time;
        }

        public void StopDelayEffect()
        {
            hideTime = -1;
            Destroy(this);
        }

        void Update()
        {
            if (hideTime < 0) return;
            hideTime -= Time.deltaTime;
            if (hideTime > 0) return;
            foreach (Renderer bodyRenderer in GetComponentsInChildren<Renderer>())
            {
                bodyRenderer.enabled = false;
            }
            Destroy(this);
        }
    }
}
