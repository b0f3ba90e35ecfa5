namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Logic object types by what they hold. The hero armies placed before a battle are the
    /// temporary warriors, as DataSysFormation reads them.
    /// </summary>
    public enum LogicObjType
    {
        HeroArmy = LogicObjTypeID.OT_TEMP_WARRIOR
    }
}
