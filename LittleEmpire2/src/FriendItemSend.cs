/*
 * Send button on a friend row. On click it stores the row's FInfo.Index as FriendsFrame's Offset,
 * then sends a FriendSentPowerMsg with the friend's user id.
 */
using System;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class FriendItemSend : MonoBehaviour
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
		FriendSentPowerMsg friendSentPowerMsg = new FriendSentPowerMsg("FriendSentPowerMsg");
		friendSentPowerMsg.Id = this.Item.GetComponent<FriendItem>().FInfo.User.id;
		FriendsFrame.Instance.Offset = this.Item.GetComponent<FriendItem>().FInfo.Index;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(friendSentPowerMsg);
	}

	private void Awake()
	{
		XDataFriendItemSend component = base.GetComponent<XDataFriendItemSend>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Item = component.Item;
		}
	}
}
