/*
 * Declares only two enums: dialog frame styles numbered 0 to 3, and the text positions ELeft, EMid
 * and ERight numbered 0 to 2.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public enum CommonDialogFrameStyle
    {
        ENormal,
        EDialog,
        EPrompt,
        ETip
    }
    public enum CommonDialogFrameTextStyle
    {
        ELeft,
        EMid,
        ERight
    }
}
