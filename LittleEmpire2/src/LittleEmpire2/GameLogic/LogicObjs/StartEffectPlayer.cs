using config;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Plays an attack's start effect once: on the bone given, following it or left on the
    /// ground at the shadow's height, and gone after two seconds.
    /// </summary>
    public class StartEffectPlayer : MonoBehaviour
    {
        public void Execute(LogicObj owner, PBSkillEffectDetailConf effectConf, GameObject parent, bool follow, float shadowY)
        {
            Vector3 offset = new Vector3(effectConf.startPositionZ, effectConf.startPositionY, effectConf.startPositionX);
            Vector3 position = parent.transform.TransformPoint(offset);
            if (!follow)
            {
                position.y = shadowY;
            }
            GameObject effect = App.Game.LogicSceneMgr.SpawnBattlePrefab(effectConf.startEffectName, position);
            if (effect != null)
            {
                if (follow)
                {
                    FollowParent.Active(effect, parent.transform, offset, Space.Self);
                }
                PoolDeleter.Active(effect, 2f);
            }
            Destroy(this);
        }
    }
}
