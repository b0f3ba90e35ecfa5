/*
 * Update kinds: DataItemValueNon is -1, then Up is 0, Add is 1 and Del is 2.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    public enum DataItemValueUpdateType
    {
        DataItemValueNon = -1,
        DataItemValueUp,
        DataItemValueAdd,
        DataItemValueDel
    }
}
