namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// A soldier that a barracks can recruit: its level, what one costs and takes, how many the
    /// player has, and the building level that unlocks it.
    /// </summary>
    public class SoldierRecruitmentInfo
    {
        public int Type = 0;
        public int Level = 0;
        public string Name = string.Empty;
        public int CurrnetNum = 0;
        public int CostGold = 0;
        public int CostPopulation = 0;
        public float SpendTime = 0;
        public int NeedBuildingLevel = 0;
        public bool IsLock = true;
    }
}
