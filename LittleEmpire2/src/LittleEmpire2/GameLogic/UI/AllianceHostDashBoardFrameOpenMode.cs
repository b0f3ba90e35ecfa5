/*
 * Dashboard open modes: EManage is 0 and therefore the default, EDonate is 1.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public enum AllianceHostDashBoardFrameOpenMode
    {
        EManage,
        EDonate
    }
}
