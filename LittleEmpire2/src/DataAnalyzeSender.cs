using UnityEngine;

/// <summary>
/// Stand-in for the game analytics service: each event the game reports is written to the log,
/// since no analytics service is here.
/// </summary>
public static class DataAnalyzeSender
{
	public const int ANA_EVENT_RECRUIT_HERO_FIRST = 5;

	private static void Send(string text)
	{
		Debug.Log("[Analytics] " + text);
	}

	public static void OnRegister(string accountId, string server)
	{
		Send("register " + accountId + " on " + server);
	}

	public static void OnLogin(string accountId, string serverId, int level)
	{
		Send("login " + accountId + " on " + serverId + " at level " + level);
	}

	public static void OnBeginRole()
	{
		Send("role creation begun");
	}

	public static void OnEndRole()
	{
		Send("role created");
	}

	public static void OnLevelUP(int level)
	{
		Send("level " + level);
	}

	public static void OnGuideEnd()
	{
		Send("guide finished");
	}

	public static void OnPay(string userId, string orderId, int priceCents, string itemName, int level)
	{
		Send("pay " + orderId + " by " + userId + ": " + itemName + " for " + priceCents + " at level " + level);
	}

	public static void SendCustEvent(int eventId)
	{
		Send("event " + eventId);
	}
}
