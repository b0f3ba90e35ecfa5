namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// A batch of soldiers in a barracks' queue: how many are left to make, the time one takes,
    /// the time left for the one in the making and for the whole batch.
    /// </summary>
    public class SoldierProduceInfo
    {
        public int Type = 0;
        public int Level = 0;
        public string Name = string.Empty;
        public int ProduceNum = 0;
        public float LeftTime = 0;
        public float PerLeftTime = 0;
        public float PerNeedTime = 0;
        public long OwnerId = 0;
        public int CostGold = 0;
        public int CostPopulation = 0;
    }
}
