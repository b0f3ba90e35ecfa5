/// <summary>
/// The shop's tabs, as ShopFrame.CurrentTab numbers them: items, VIP gifts, then charging.
/// </summary>
public enum ShopCategory
{
    Store = 0,
    Vip = 1,
    Charge = 2
}
