// Stand-in for the marketing plug-in that opens the app store's review page and reports screen
// times to analytics. Neither the store nor the analytics service is rebuilt: both calls do nothing.
namespace ZenmeRa.Plugins
{
	public enum MarketingStores
	{
		GooglePlay
	}

	public class MarketingDesc
	{
		public string Editor_URL;
		public string UWP_PackageFamilyName;
		public string UWP_AppID;
		public string iOS_AppID;
		public MarketingStores Android_MarketingStore;
		public string Android_GooglePlay_BundleID;
		public string Android_Amazon_BundleID;
	}

	public static class MarketingManager
	{
		public static void OpenStoreForReview(MarketingDesc desc)
		{
		}

		public static void LogScreen(UnityEngine.GameObject go, string name, bool isEnter)
		{
		}
	}
}
