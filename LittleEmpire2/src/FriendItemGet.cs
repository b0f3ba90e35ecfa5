/*
 * Get button on a power gift row. On click it sends a FriendGetPowerMsg with the friend id and
 * gift id from the linked FriendItem's BInfo, so that row must have been filled with a power gift.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class FriendItemGet : MonoBehaviour
{
	public GameObject Item;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnClick()
	{
		FriendGetPowerMsg friendGetPowerMsg = new FriendGetPowerMsg("FriendGetPowerMsg");
		friendGetPowerMsg.Id = this.Item.GetComponent<FriendItem>().BInfo.Gift.friendId;
		friendGetPowerMsg.GiftId = this.Item.GetComponent<FriendItem>().BInfo.Gift.giftId;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(friendGetPowerMsg);
	}

	private void Awake()
	{
		XDataFriendItemGet component = base.GetComponent<XDataFriendItemGet>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Item = component.Item;
		}
	}
}
