using Assets.Scripts.GameLogic.LogicObjs;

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
    }
}
