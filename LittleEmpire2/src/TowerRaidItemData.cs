/// <summary>
/// Pool item data that stores one raid configuration gid given to its constructor.
/// </summary>
public class TowerRaidItemData : PoolItemData
{
    public int RaidConfGid = -1;

    public TowerRaidItemData(int gid)
    {
        RaidConfGid = gid;
    }
}
