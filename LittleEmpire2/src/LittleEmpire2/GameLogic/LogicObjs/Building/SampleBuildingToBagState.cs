using Assets.Scripts.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which the building goes into the bag: its ring shows until it is taken away.
    /// </summary>
    public class SampleBuildingToBagState : SampleBuildingState
    {
        public SampleBuildingToBagState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[] { ComponentID.SampleBuildingSelectEffectComp })
        {
        }
    }
}
