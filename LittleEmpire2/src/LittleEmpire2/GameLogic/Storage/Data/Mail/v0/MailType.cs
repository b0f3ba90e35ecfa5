/*
 * Mail type codes in gapped ranges: reports 1 to 4, then 100 to 103 and 106 to 107, with no member
 * for 104 or 105, then 410 and 431 to 433.
 */
namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
    public enum MailType
    {
        AttackReport = 1,
        DefenceReport,
        GrabWinReport,
        GrabLostReport,
        UserLetter = 100,
        Welcome,
        BagCapacity,
        ArenaRankReward,
        Pattern = 106,
        LoopReward,
        AllianceNormal = 410,
        AllianceWarWin = 431,
        AllianceWarDraw,
        AllianceWarBalance
    }
}
