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

        /// <summary>
        /// Whether the building may stand where it is being placed.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Whether the camera should move to the building.
        /// </summary>
        public bool NeedMoveCam { get; set; }
    }
}
