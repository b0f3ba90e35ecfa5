/*
 * Declares only a parameterless void callback type for message boxes.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public delegate void MessageBoxEventHandler();
}
