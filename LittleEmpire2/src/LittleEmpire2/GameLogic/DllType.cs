/*
 * Two assembly kinds: BattleEngine is 1 and GameLogic is 2, so 0 names neither.
 */
namespace LittleEmpire2.GameLogic
{
    public enum DllType
    {
        BattleEngine = 1,
        GameLogic
    }
}
