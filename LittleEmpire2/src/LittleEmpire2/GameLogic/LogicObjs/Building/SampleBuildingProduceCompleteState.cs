using Assets.Scripts.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which the building has something to collect: its helper shows.
    /// </summary>
    public class SampleBuildingProduceCompleteState : SampleBuildingState
    {
        public SampleBuildingProduceCompleteState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[] { ComponentID.SampleBuildingHelperComp })
        {
        }
    }
}
