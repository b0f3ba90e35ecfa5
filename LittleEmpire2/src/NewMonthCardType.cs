/// <summary>
/// The PBMojoPriceConf types of the month cards: a card that runs out after its days, and one that
/// never does.
/// </summary>
public static class NewMonthCardType
{
    public const int EXPIR_TYPE = 1;
    public const int FOREVER_TYPE = 2;
}
