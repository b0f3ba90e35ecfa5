namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// A building's status as its data holds it: idle, or producing (recruiting soldiers).
    /// </summary>
    public enum LogicObjBuildingStatus
    {
        OK = view.PBBuildingStatus.IDLE,
        SoldierRecruiting = view.PBBuildingStatus.PRODUCE
    }
}
