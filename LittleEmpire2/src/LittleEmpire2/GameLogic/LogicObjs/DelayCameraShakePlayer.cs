using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Shakes the scene's camera when an attack lands: after the attack's do time and the
    /// shake's delay, the camera jitters within the shake's power for its duration, then comes
    /// back where it was.
    /// </summary>
    public class DelayCameraShakePlayer : FreezableBehaviour
    {
        private float delay;
        private float duration;
        private Vector3 power;
        private Vector3 origin;
        private bool shaking;

        public void Execute(float attackDoTime, float shakeDuration, float shakeDelay, Vector3 shake)
        {
            delay = attackDoTime + shakeDelay;
            duration = shakeDuration;
            power = shake;
        }

        void Update()
        {
            if (frozen) return;
            Camera.GameCamera camera = App.Game.LogicSceneMgr.Camera;
            if (camera == null)
            {
                Destroy(this);
                return;
            }
            if (!shaking)
            {
                delay -= Time.deltaTime;
                if (delay > 0) return;
                shaking = true;
                origin = camera.Position;
            }
            duration -= Time.deltaTime;
            if (duration > 0)
            {
                camera.Position = origin + new Vector3(Random.Range(-power.x, power.x), Random.Range(-power.y, power.y), Random.Range(-power.z, power.z));
            }
            else
            {
                camera.Position = origin;
                Destroy(this);
            }
        }
    }
}
