namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// How the player shown in the interaction screen relates to the player: the values that
    /// DataSysFriends.GetOtherUserType and the friend lists give PlayerInteractionFrame.UserType.
    /// </summary>
    public enum FriendType
    {
        FRIEND = 0,
        NEARBY = 1,
        INVITE = 2,
        PRESEEK = 3,
        BLACK = 4,
        NEARBY_ALLIANCE = 5,
        RECENTLY_CONTACT = 6,
    }
}
