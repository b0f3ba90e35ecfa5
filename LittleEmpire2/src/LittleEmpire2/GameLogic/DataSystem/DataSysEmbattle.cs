/*
 * A data system registered by id that holds one static, mutable float offset, initialised to 50.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysEmbattle : DataSys
    {
        public static float EmbattleUserInputScreemOffsetZ = 50f;
        public DataSysEmbattle(int id) : base(id)
        {
        }
    }
}
