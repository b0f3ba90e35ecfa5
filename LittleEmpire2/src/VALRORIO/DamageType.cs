namespace VALRORIO
{
    /// <summary>
    /// Damage outcomes: Normal is 0 and therefore the default, Critical is 1.
    /// </summary>
    public enum DamageType
    {
        Normal,
        Critical
    }
}
