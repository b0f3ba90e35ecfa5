using Assets.Scripts.GameLogic.LogicObjs;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which the player picked the building: it bounces and shows its ring.
    /// </summary>
    public class SampleBuildingSelectedState : SampleBuildingState
    {
        public SampleBuildingSelectedState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[] { ComponentID.SampleBuildingSelectedAnimComp, ComponentID.SampleBuildingSelectEffectComp })
        {
        }

        /// <summary>
        /// Raises dust around a building that lands, as wide as the building.
        /// </summary>
        public static void PlayDustEffect(Transform building, int size)
        {
            GameObject dust = Object.Instantiate(Resources.Load("BuildingDust")) as GameObject;
            if (dust == null) return;
            dust.transform.position = building.position;
            dust.transform.localScale = Vector3.one * Mathf.Max(1, size);
            PoolDeleter.Active(dust, 2f);
        }
    }
}
