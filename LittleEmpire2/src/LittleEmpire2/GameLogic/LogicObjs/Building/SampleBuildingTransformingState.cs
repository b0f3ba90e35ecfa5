using Assets.Scripts.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which the building is being moved: its ground and tint show.
    /// </summary>
    public class SampleBuildingTransformingState : SampleBuildingState
    {
        public SampleBuildingTransformingState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[] { ComponentID.SampleBuildingGroundEffectComp, ComponentID.SampleBuildingClrEffectComp })
        {
        }
    }
}
