/*
 * Tracks particle effects spawned in battle, keyed by each GameObject's instance id, and drives
 * their start, freezing, smooth fade-out and return to the pool. EffectMgr owns one Effect per
 * registered object. AddEffect creates or reuses that Effect and restarts its particles.
 * RemoveEffect only queues the id, so Sync, run from Update or Clear, is the one place that
 * destroys effects and shrinks the dictionary. Destroying an Effect hands its object to
 * LogicSceneMgr.DespawnBattlePrefab under the pool name given at registration. The manager also
 * lazily builds and caches the HP bar and HP text containers, which Clear destroys.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2
{
    internal class Effect
    {
        string poolName;
        GameObject gameObject = null;
        /// <summary>
        /// Collected once in the constructor, including systems on inactive children. The array
        /// already lists every child system, so the calls below pass false for children.
        /// </summary>
        ParticleSystem[] particleSystem = null;

        public Effect(GameObject go, string poolName)
        {
            this.poolName = poolName;
            this.gameObject = go;
            particleSystem = go.GetComponentsInChildren<ParticleSystem>(true);
        }

        public void Start()
        {
            // Clearing and simulating to time zero before Play restarts a reused pooled instance
            // from its first frame instead of resuming where it was despawned.
            foreach (var ps in particleSystem)
            {
                ps.Clear();
                ps.Simulate(0);
                ps.Play();
            }
        }

        public void RemoveSmooth()
        {
            // An object with no particle systems has nothing to fade, so it is queued for removal
            // through the manager right away.
            if (particleSystem.Length > 0)
            {
                foreach (var ps in particleSystem)
                {
                    // Only local-space systems are cleared and stopped. World-space systems are
                    // left as they are, so particles already emitted into the world stay visible.
                    if (ps.simulationSpace == ParticleSystemSimulationSpace.Local)
                    {
                        ps.Clear(false);
                        ps.Stop(false);
                    }
                }
                PoolDeleter.Active(gameObject, 1.0f);
            }
            else
            {
                App.Game.EffectMgr.RemoveEffect(gameObject);
            }
        }

        public void Destroy()
        {
            // The null check, together with the fields cleared below, makes repeated calls return
            // without despawning the object twice.
            if (null == gameObject)
            {
                return;
            }
            App.Game.LogicSceneMgr.DespawnBattlePrefab(gameObject, poolName);
            gameObject = null;
            particleSystem = null;
        }

        public void EnableFreezing(bool enable)
        {
            if (gameObject == null)
            {
                return;
            }

            // Freezing pauses only systems that are currently playing, except any named exactly
            // "lizituowei", which keeps running. Unfreezing resumes only paused systems, so a
            // system that was stopped before the freeze stays stopped.
            if (enable)
            {
                foreach (var ps in particleSystem)
                {
                    if (ps.isPlaying && !ps.name.Equals("lizituowei"))
                    {
                        ps.Pause(false);
                    }
                }
            }
            else
            {
                foreach (var ps in particleSystem)
                {
                    if (ps.isPaused)
                    {
                        ps.Play(false);
                    }
                }
            }
        }
    }

    public class EffectMgr
    {
        /// <summary>
        /// Keyed by GameObject.GetInstanceID, so one object maps to at most one Effect.
        /// </summary>
        Dictionary<int, Effect> effects = new Dictionary<int, Effect>();
        /// <summary>
        /// Holds ids queued by RemoveEffect; the set collapses repeated requests for the same id
        /// into one destroy in Sync.
        /// </summary>
        HashSet<int> waitRemoveIds = new HashSet<int>();
        HPTextContainerWrapper TextContainer = null;
        HPProgressBarContainerWrapper HpBarContainer = null;

        public EffectMgr()
        {
        }

        public void Clear()
        {
            // Pending removals are flushed first, so queued effects are destroyed and dropped
            // before the rest are destroyed in bulk.
            Sync();

            if (effects.Count > 0)
            {
                foreach (var effect in effects.Values)
                {
                    effect.Destroy();
                }
                effects.Clear();
            }

            if (TextContainer != null)
            {
                UnityEngine.Object.Destroy(TextContainer.gameObject);
                TextContainer = null;
            }

            if (HpBarContainer != null)
            {
                UnityEngine.Object.Destroy(HpBarContainer.gameObject);
                HpBarContainer = null;
            }
        }

        public void RemoveEffectSmooth(GameObject go)
        {
            if (null == go)
            {
                return;
            }
            int instanceId = go.GetInstanceID();
            // An object that was never passed to AddEffect is ignored.
            if (effects.ContainsKey(instanceId))
            {
                effects[instanceId].RemoveSmooth();
            }
        }

        public void RemoveEffect(GameObject go)
        {
            if (null == go)
            {
                return;
            }
            int instanceId = go.GetInstanceID();
            if (effects.ContainsKey(instanceId))
            {
                // The effect stays in the dictionary, still playing or frozen, until the next Sync
                // destroys it.
                waitRemoveIds.Add(instanceId);
            }
        }

        public void AddEffect(GameObject go, string poolName)
        {
            int instanceId = go.GetInstanceID();
            Effect effect;
            // Adding the same object again reuses its Effect and only restarts it; the later
            // call's poolName is not stored.
            if (effects.ContainsKey(instanceId))
            {
                effect = effects[instanceId];
            }
            else
            {
                effect = new Effect(go, poolName);
                effects.Add(instanceId, effect);
            }
            effect.Start();
        }

        public void Update()
        {
            Sync();
        }

        private void Sync()
        {
            if (waitRemoveIds.Count > 0)
            {
                foreach (int instanceId in waitRemoveIds)
                {
                    // An id that is no longer in the dictionary is skipped.
                    if (effects.ContainsKey(instanceId))
                    {
                        effects[instanceId].Destroy();
                        effects.Remove(instanceId);
                    }
                }
                waitRemoveIds.Clear();
            }
        }

        public void FreezingAll(bool freeze)
        {
            foreach (var effect in effects.Values)
            {
                effect.EnableFreezing(freeze);
            }
        }

        public void Freezing(GameObject go, bool freeze)
        {
            if (go == null)
            {
                return;
            }
            int instanceId = go.GetInstanceID();
            if (effects.ContainsKey(instanceId))
            {
                effects[instanceId].EnableFreezing(freeze);
            }
        }

        public HPProgressBarContainerWrapper GetHpProgressContainer()
        {
            // Built from the loaded prefab on first request and then cached; after Clear destroys
            // it, the next call builds a new one.
            if (HpBarContainer == null)
            {
                GameObject clone = GameObject.Instantiate(App.ResourceMgr.LoadRes("HPProgressBarContainer")) as GameObject;
                HpBarContainer = clone.GetComponent<HPProgressBarContainerWrapper>();
            }

            return HpBarContainer;
        }

        public HPTextContainerWrapper GetHpTextContainer()
        {
            // Built on first request in the same way as the HP bar container, and reset by Clear.
            if (TextContainer == null)
            {
                GameObject clone = GameObject.Instantiate(App.ResourceMgr.LoadRes("HPTextContainer")) as GameObject;
                TextContainer = clone.GetComponent<HPTextContainerWrapper>();
            }

            return TextContainer;
        }
    }
}
