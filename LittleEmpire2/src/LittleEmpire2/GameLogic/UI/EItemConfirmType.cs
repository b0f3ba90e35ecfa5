/*
 * Item confirmation kinds: ESellItem is 0 and therefore the default, EUseItem is 1.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public enum EItemConfirmType
    {
        ESellItem,
        EUseItem
    }
}
