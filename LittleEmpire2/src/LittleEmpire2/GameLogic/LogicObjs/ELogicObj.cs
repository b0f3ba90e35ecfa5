namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Logic object types of the city. The buildings that the city editor bags all at once are
    /// the city's buildings.
    /// </summary>
    public enum ELogicObj
    {
        ePolymerizeBuilding = LogicObjTypeID.OT_BUILDING
    }
}
