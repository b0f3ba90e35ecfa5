namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// The tabs of the castle screen, as CastleFrame.CurrentTab holds them.
    /// </summary>
    public enum ETabControllerCastle
    {
        Header = 0,
        Soldier = 1,
        Science = 2,
        Item = 3,
        Crusade = 6,
    }
}
