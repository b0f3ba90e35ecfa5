/// <summary>
/// Whether an invite row is one the player sent or one sent to the player.
/// </summary>
public enum ActivityInviteItemType
{
    InviteOthers,
    OthersInvite,
}
