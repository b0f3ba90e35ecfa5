/*
 * Plain holder of one upgrade entry's fields with no behaviour; Desc defaults to an empty string,
 * the rest to zero.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    public class HeroScienceUpgradeInfo
    {
        public long LeftTime;
        public int Level;
        public long OwnerId;
        public string Desc = string.Empty;
        public long SpendTime;
        public int Type;
    }
}
