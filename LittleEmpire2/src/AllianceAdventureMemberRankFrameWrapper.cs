/*
 * Fills a scrolling grid with member damage rank rows for an alliance instance. InitDamageList
 * requests the member ranking for instance 1. On a successful response, FillDamageList clones the
 * DamagedItemObj template once per entry and passes each clone its position and data through an
 * InitDamageItem message. Awake copies the grid and template from
 * XDataAllianceAdventureMemberRankFrameWrapper when present.
 */
using UnityEngine;
using System.Collections.Generic;
using rpc;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class AllianceAdventureMemberRankFrameWrapper : MonoBehaviour {
	
	public UIGrid Grid;
	public GameObject DamagedItemObj;
	
	void Start () {
	}
	
	void Update () {
	}
	
	public void InitDamageList()
	{
  
  		int instanceID = 1;
		// A null message or an unsuccessful response adds nothing and leaves existing rows in
		// place.
		HttpAllianceSender.SendPBAllianceInstanceGetMemberRankMessage(instanceID, (PBBaseMessage req, PBBaseMessage msg) => {
			if (msg != null)
			{
				PBAllianceInstanceGetMemberRank response = msg.allianceInstanceGetMemberRank;
				if (response.commonResponse.success)
				{
					FillDamageList(response.response.memberRank);
				}
			}
		});
	}
	
	/// <summary>
	/// Adds ten rows, passing the plain int indices 30 to 39 as the message argument.
	/// </summary>
	public void InitDamageListTest()
	{
		for (int i = 30; i < 40; i++) 
		{
			AddDamageItemTest(i);
		}
	}

  
	void AddDamageItemTest(int idx)
	{
		GameObject memberItem = (GameObject)GameObject.Instantiate(DamagedItemObj);
		memberItem.SetActive(true);
		memberItem.transform.parent = Grid.transform;
		memberItem.transform.localPosition = Vector3.zero;
		memberItem.transform.localScale = Vector3.one;
		// The receiving component on the clone must accept an int for InitDamageItem here.
		memberItem.SendMessage("InitDamageItem", idx);
		Grid.repositionNow = true;
		
		UIScrollView uiscrollView =Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		uiscrollView.ResetPosition();
		
	}
	
	void FillDamageList(List<view.PBViewAllianceInstanceMemberRank> rank)
	{
		// A null list adds no rows; new rows are appended and earlier rows are not cleared.
		if(rank == null)
			return;
		
		for (int i = 0; i < rank.Count; i++) 
		{
			AddDamageItem(i, rank[i]);		
		}
		
		
	}
	
	void AddDamageItem(int idx, view.PBViewAllianceInstanceMemberRank info)
	{
		GameObject memberItem = (GameObject)GameObject.Instantiate(DamagedItemObj);
		memberItem.SetActive(true);
		memberItem.transform.parent = Grid.transform;
		memberItem.transform.localPosition = Vector3.zero;
		memberItem.transform.localScale = Vector3.one;
		
		// idx is the zero-based position of the entry in the server list.
		MemberRankItemArgs args = new MemberRankItemArgs(idx, info);
		
		memberItem.SendMessage("InitDamageItem", args);
		Grid.repositionNow = true;
		
		// The scroll view must sit on the grid's parent; it is reset after each row.
		UIScrollView uiscrollView =Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		uiscrollView.ResetPosition();
		
	}
	
	
	void Awake()
	{
		XDataAllianceAdventureMemberRankFrameWrapper baseType = this.GetComponent<XDataAllianceAdventureMemberRankFrameWrapper>();
		if(baseType != null) {
			this.enabled = baseType.enabled;
			Grid = baseType.Grid;
			DamagedItemObj = baseType.DamagedItemObj;
		}
	}
}
