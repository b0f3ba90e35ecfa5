/// <summary>
/// Resource types of a reward, as the goods types number them.
/// </summary>
public static class ResTypeDef
{
    public const int Gem = view.PBGoodsType.GEM;
    public const int Item = view.PBGoodsType.ITEM;
}
