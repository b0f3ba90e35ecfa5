using System;
using UnityEngine;

/// <summary>
/// Stand-in for the bridge to the platform's channel SDK (channel login, its user centre,
/// purchases, sharing to WeChat). There is no platform here: the channel is the setting
/// GAME_CHANNEL (else "default"), the platform's views log that they were asked for, and a
/// purchase is never paid.
/// </summary>
public class ChannelDockingManager
{
	public enum PurchaseType
	{
		Default,
		AppStore,
		GooglePlay,
		Channel,
	}

	/// <summary>
	/// The order being paid for; the platform never pays it here.
	/// </summary>
	public class PurchaseManager
	{
		public string CurrentOrderId;
		public userconfigs.PBMojoPriceConf CurrentItemConf;

		/// <summary>
		/// Unpaid: the platform that would take the payment is not here. As a platform ends a
		/// payment that was not made, it tells the game's receiver (on Main) by name: the diamond
		/// items are enabled again and the wait is hidden; nothing is given.
		/// </summary>
		public void Purchase()
		{
			Debug.Log("Purchase of order " + CurrentOrderId + " not paid: no payment platform");
			GameObject receiver = GameObject.Find("Main");
			if (receiver != null)
			{
				receiver.SendMessage("EnableAllDiamondItems", true, SendMessageOptions.DontRequireReceiver);
				receiver.SendMessage("HideNetWait", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	private static ChannelDockingManager instance = new ChannelDockingManager();
	private PurchaseManager purchaseManager = new PurchaseManager();

	public static ChannelDockingManager Instance
	{
		get { return instance; }
	}

	public PurchaseType LastPurchaseType { get; set; }

	public string GetCurrentChannel()
	{
		return Environment.GetEnvironmentVariable("GAME_CHANNEL") ?? "default";
	}

	public PurchaseManager GetPurchaseManager()
	{
		return purchaseManager;
	}

	public void ShowChannelCenterView()
	{
		Debug.Log("Channel centre asked for: no channel platform");
	}

	public void NotifyServerId(string serverId)
	{
		Debug.Log("Channel told of server " + serverId);
	}

	public void GetProductId(string itemIds)
	{
		Debug.Log("Channel asked for the products of " + itemIds);
	}

	public void SetChannelRegisterInfo(rpc.PBGetServerListMessage.PBRequest request)
	{
	}

	public void LaunchWeiXin(string text)
	{
		Debug.Log("WeChat share asked for: " + text);
	}
}
