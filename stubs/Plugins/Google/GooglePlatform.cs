// Stand-in for the Google Play services the game reaches through GooglePlatform (sign-in, achievements, leader boards, billing): sign-in is not rebuilt, so Google Plus is off, nobody signs in, scores go nowhere and a purchase answers unpaid.
public static class GooglePlatform
{
	/// <summary>
	/// Where the install came from, as the store reports it; none here.
	/// </summary>
	public static string ReferSource;

	public static bool GooglePlusEnabled
	{
		get { return false; }
	}

	public static bool HasLogin
	{
		get { return false; }
	}

	public static void GoogleLogin()
	{
	}

	public static void ShowGoogleAchievement()
	{
	}

	public static void ShowGoogleLeaderBoard()
	{
	}

	public static void sendGooglePlayerLevel(int level)
	{
	}

	public static void sendGoogleDOJOLevel(int rank)
	{
	}

	public static void sendGoogleTowerLevel(int level)
	{
	}

	/// <summary>
	/// Starts no purchase: the order stays unpaid and no receipt comes back.
	/// </summary>
	public static void pay(string orderId, string itemId)
	{
	}
}
