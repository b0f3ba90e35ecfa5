/// <summary>
/// Pool item payload with a title, two integers and a colour, filled once by the constructor.
/// </summary>
public class AllianceBattleDataItem : PoolItemData
{
    public string text;
    public int left;
    public int right;
    public UnityEngine.Color color;

    public AllianceBattleDataItem(string str, int l, int r, UnityEngine.Color c)
    {
        text = str;
        left = l;
        right = r;
        color = c;
    }
}
