/*
 * Mail parameter keys numbered by position from Title (0) to UserSex (21); inserting a member
 * renumbers every key after it, such as RankScore (19).
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    public enum MailParamType
    {
        Title,
        Content,
        UserName,
        NewName,
        RewardType,
        Count,
        Countribution,
        Tech,
        Level,
        AttackUser,
        DefenceUser,
        PlayBack,
        BattleReward,
        LootReward,
        ArenaRankChange,
        Reward,
        GrabFragment,
        RankChange,
        TitleID,
        RankScore,
        heros_not_in_battle,
        UserSex,
    }
}
