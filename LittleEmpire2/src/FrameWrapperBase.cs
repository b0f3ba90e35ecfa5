/// <summary>
/// Ids the frame wrappers share.
/// </summary>
public static class FrameWrapperBase
{
    /// <summary>
    /// The stamina item (the drumstick). Its shop entry has the same gid, so the same number is
    /// used to price it, buy it and find it in the bag.
    /// </summary>
    public const int MojoAddStamina = 50000062;
}
