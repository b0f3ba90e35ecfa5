/*
 * Three settings; eNotNeed is 0, so an unset value means eNotNeed.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public enum ENeedResBarType
    {
        eNotNeed,
        eNeed,
        eIgnore
    }
}
