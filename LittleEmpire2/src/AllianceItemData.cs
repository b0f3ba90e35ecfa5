/// <summary>
/// Plain data holder for an alliance item's type, tech level and alliance level limit.
/// </summary>
public class AllianceItemData
{
    public int type;
    public int techLevel;
    public int allianceLimitLevel;
}
