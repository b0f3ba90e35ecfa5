using Assets.Scripts.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// State in which the building is being built or upgraded: its count down shows.
    /// </summary>
    public class SampleBuildingCountdownState : SampleBuildingState
    {
        public SampleBuildingCountdownState(int id, LogicObjStateMgr mgr)
            : base(id, mgr, new int[] { ComponentID.SampleBuildingCountDownComp })
        {
        }
    }
}
