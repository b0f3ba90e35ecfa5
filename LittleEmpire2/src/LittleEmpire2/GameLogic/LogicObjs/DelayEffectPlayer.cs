using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Spawns an effect at a point once its delay ran out, which stops while the battle is
    /// frozen; StopDelayEffect cancels it.
    /// </summary>
    public class DelayEffectPlayer : FreezableBehaviour
    {
        private Vector3 position;
        private float delay;
        private string effectName;

        public void Execute(Vector3 position, float delay, string effectName)
        {
            this.position = position;
            this.delay = delay;
            this.effectName = effectName;
        }

        public void StopDelayEffect()
        {
            Destroy(this);
        }

        void Update()
        {
            if (frozen || effectName == null) return;
            delay -= Time.deltaTime;
            if (delay > 0) return;
            GameObject effect = App.Game.LogicSceneMgr.SpawnBattlePrefab(effectName, position);
            if (effect != null)
            {
                PoolDeleter.Active(effect, 2f);
            }
            Destroy(this);
        }
    }
}
