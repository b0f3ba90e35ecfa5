using Assets.Scripts.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which the building stands in the city with no mark on it.
    /// </summary>
    public class SampleBuildingNormalState : SampleBuildingState
    {
        public SampleBuildingNormalState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[0])
        {
        }
    }
}
