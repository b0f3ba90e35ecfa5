/// <summary>
/// Fixed ids the screens share.
/// </summary>
public static class StringTable
{
    /// <summary>
    /// Added to an equipment gid gives the gid of its fragment, as EquipSuitItem and
    /// ArtifactComposeEffectItem also do.
    /// </summary>
    public const int EQUIP_FRAGMENT_BASE = 3000000;

    /// <summary>
    /// The shop entry that sells gold (the golden touch).
    /// </summary>
    public const int GOLD_ITEM_ID = 50000007;
}
