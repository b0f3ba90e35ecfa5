namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// A soldier that a building can upgrade to its next level, with the cost, the time and the
    /// building level that unlocks it.
    /// </summary>
    public class SoldierUpgradeInfo
    {
        public int Type = 0;
        public int Level = 0;
        public string Name = string.Empty;
        public int CostGold = 0;
        public float SpendTime = 0;
        public long OwnerId = 0;
        public int NeedBuildingLevel = 0;
        public bool IsLock = true;
    }
}
