using Assets.Scripts.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which the building produces: its helper shows.
    /// </summary>
    public class SampleBuildingProduceState : SampleBuildingState
    {
        public SampleBuildingProduceState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[] { ComponentID.SampleBuildingHelperComp })
        {
        }
    }
}
