/*
 * Builds a list of applicant entries under Grid by cloning FriendItemObj, and keeps each clone in
 * ObjInviteUsers keyed by its InviteUserInfo so ClearInviteUsers can destroy them all later. Awake
 * copies Grid and FriendItemObj from a sibling XDataRequestListFrameWrapper when one is present,
 * so those fields must be set before any item is added. Each new item is set up through
 * SendMessage, and the UIGrid is flagged to lay its children out again. InvalidatePanel hides the
 * grid and shows it again shortly after, through Invoke, then marks the UIPanel dirty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using view;
using rpc;
using LittleEmpire2;
using LittleEmpire2.GameLogic;

public class RequestListFrameWrapper : MonoBehaviour {
	public GameObject Grid;
	public GameObject FriendItemObj;

	/// <summary>
	/// Keys are compared by reference, so adding the same InviteUserInfo object twice throws from
	/// Dictionary.Add.
	/// </summary>
	public Dictionary<InviteUserInfo, GameObject> ObjInviteUsers = new Dictionary<InviteUserInfo, GameObject>();

	//清除当前显示的邀请人列表
	private void ClearInviteUsers()
	{
		if(0 == ObjInviteUsers.Count)
			return;

		foreach(var go in ObjInviteUsers.Values)
		{
			Destroy(go);
		}

		// Destroy only schedules removal for the end of the frame, but the dictionary is emptied
		// now so it keeps no references to dying objects.
		ObjInviteUsers.Clear();
	}
	
	//添加一个邀请人
	private void AddInviteUserItem(InviteUserInfo Info)
	{
		GameObject go = Instantiate(FriendItemObj) as GameObject;
		go.SetActive(true);
		go.transform.parent = Grid.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		// RequireReceiver makes Unity log an error if no script on the clone has an
		// InitInviteUserItem method, so FriendItemObj must carry one.
		go.SendMessage("InitInviteUserItem", Info, SendMessageOptions.RequireReceiver);
		UIGrid grid = Grid.GetComponent<UIGrid>();
		grid.repositionNow = true;
		ObjInviteUsers.Add(Info, go);
	}

	private void InvalidatePanel()
	{
		// Grid is disabled now and re-enabled by InvalidatePanelImpl about a millisecond later,
		// which in practice is a later frame.
		Invoke("InvalidatePanelImpl", 0.001f);
		Grid.SetActive(false);
	}

	private void InvalidatePanelImpl()
	{

		Grid.SetActive(true);
		gameObject.GetComponent<UIPanel>().SetDirty();

	}

	private void RefreshAllianceApplyList()
	{
	    DataSysUser user = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);
		var array = user.ViewUser.alliance.applicant;
		foreach (PBViewUserSimple item in array)
		{
		    // Each applicant gets a new InviteUserInfo as its dictionary key, while the item
		    // itself is set up with the raw applicant through InitAllianceApplyItem.
		    InviteUserInfo info = new InviteUserInfo();
		    info.User = item;
		    GameObject go = Instantiate(FriendItemObj) as GameObject;
		    go.SetActive(true);
		    go.transform.parent = Grid.transform;
		    go.transform.localPosition = Vector3.zero;
		    go.transform.localScale = Vector3.one;
		    go.SendMessage("InitAllianceApplyItem", item, SendMessageOptions.RequireReceiver);
		    UIGrid grid = Grid.GetComponent<UIGrid>();
		    grid.repositionNow = true;
		    ObjInviteUsers.Add(info, go);
		    InvalidatePanel();
		}
	}
	#region override function
	void Awake(){
	    XDataRequestListFrameWrapper xBinder = GetComponent<XDataRequestListFrameWrapper>();
	    if (xBinder != null)
	    {
			enabled = xBinder.enabled;
			Grid = xBinder.Grid;
			FriendItemObj = xBinder.FriendItemObj;
		}
	}


	#endregion
}
