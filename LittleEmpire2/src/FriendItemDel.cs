/*
 * Delete button on a friend row. On click it sends a DelRequestMsg carrying the user id from the
 * linked FriendItem's IInfo, so that row must have an invite or application record set.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class FriendItemDel : MonoBehaviour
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
		DelRequestMsg delRequestMsg = new DelRequestMsg("DelRequestMsg");
		delRequestMsg.Id = this.Item.GetComponent<FriendItem>().IInfo.User.id;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(delRequestMsg);
	}

	private void Awake()
	{
		XDataFriendItemDel component = base.GetComponent<XDataFriendItemDel>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Item = component.Item;
		}
	}
}
