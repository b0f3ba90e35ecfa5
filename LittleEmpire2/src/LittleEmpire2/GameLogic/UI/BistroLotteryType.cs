/*
 * Lottery kinds numbered 1 to 4; a default 0 is not a member.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public enum BistroLotteryType
    {
        ELottery = 1,
        EArtifactOne,
        EArtifactOneEx,
        EArtifactTen
    }
}
