using Assets.Scripts.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which a new building is being placed: its ground shows.
    /// </summary>
    public class SampleBuildingCreatingState : SampleBuildingState
    {
        public SampleBuildingCreatingState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[] { ComponentID.SampleBuildingGroundEffectComp })
        {
        }
    }
}
