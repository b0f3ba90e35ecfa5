namespace rpc
{
    /// <summary>
    /// The bossWarStatus of an alliance boss reply. As with the world boss's, 1 to 3 are the war's
    /// phases and 4 is the end.
    /// </summary>
    public enum AllianceBossMapStatus
    {
        AllianceBossMapStatusEnd = 4,
    }
}
