/// <summary>
/// PlayerInteractionFrame.UserType values that are not a relation of the friend lists: a member
/// opened from the alliance's list gets visit, mail and friend, with friend disabled for a friend.
/// </summary>
public static class UserType
{
    public const int ALLIANCE = 4;
}
