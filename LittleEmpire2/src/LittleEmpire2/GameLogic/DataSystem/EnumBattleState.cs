namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// A hero's battleState: 1 marks a hero placed on the battle field, as DataSysWarrior reads it.
    /// </summary>
    public enum EnumBattleState
    {
        PVP = 1,
    }
}
