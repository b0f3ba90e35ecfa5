using System.Globalization;

/// <summary>
/// Stand-in for the app store's product information (prices and the locale they are shown in).
/// There is no store here: the locale is this machine's culture, and a product's price is the one
/// its configuration names.
/// </summary>
public class ProductInfoManager
{
	private static ProductInfoManager instance = new ProductInfoManager();

	public static ProductInfoManager Instance
	{
		get { return instance; }
	}

	public string PriceLocale
	{
		get { return CultureInfo.CurrentCulture.Name; }
	}

	public string getProductPrice(userconfigs.PBMojoPriceConf conf)
	{
		return conf.amount.ToString("0.##", CultureInfo.CurrentCulture);
	}
}
