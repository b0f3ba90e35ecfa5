/*
 * Two artifact sort modes: Default is 0 and Enhance is 1.
 */
namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Artifact
{
    public enum SortModeEnum
    {
        Default,
        Enhance
    }
}
