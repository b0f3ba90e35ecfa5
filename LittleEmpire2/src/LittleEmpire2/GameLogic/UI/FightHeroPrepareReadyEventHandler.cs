/*
 * A void callback type with no parameters, so handlers receive no arguments.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public delegate void FightHeroPrepareReadyEventHandler();
}
