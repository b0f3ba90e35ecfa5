/*
 * Shows an alliance total damage ranking: a header for the first alliance to pass the instance,
 * with name, date and icon, above a scrolling grid of personal rank rows. InitDamageList requests
 * the ranking for instance 1. On success, setFirstPassInfo fills the header and FillDamageList
 * adds one row per entry, each initialized through an InitDamageItem message carrying
 * PersonRankItemArgs. Awake copies the references from
 * XDataAllianceAdventurePersonRankFrameWrapper.
 */
using UnityEngine;
using System.Collections.Generic;
using rpc;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class AllianceAdventurePersonRankFrameWrapper : MonoBehaviour {
	
	public UIGrid Grid;
	public GameObject DamagedItemObj;
	public UILabel AllianceName;
	public UILabel KillTime;
	public LotteryItem Icon;

	void Start () {
	}
	
	void Update () {
	}
	
	public void InitDamageList()
	{
 		int instanceID = 1;
		// A null message or an unsuccessful response changes nothing; otherwise the header is
		// filled before the rows are added.
		HttpAllianceSender.SendPBAllianceInstanceGetTotalRankMessage(instanceID, (PBBaseMessage req, PBBaseMessage msg) => {
			if (msg != null)
			{
				PBAllianceInstanceGetTotalRank response = msg.allianceInstanceGetTotalRank;
				if (response.commonResponse.success)
				{
					setFirstPassInfo(response.response.alliance);
					FillDamageList(response.response.rank);
				}
			}
		});
	}

	/// <summary>
	/// Fills the header with a fixed name and today's date, and adds twenty rows with the int
	/// indices 0 to 19.
	/// </summary>
	public void InitDamageListTest()
	{
		AllianceName.text = "LittleEmpire";
		System.DateTime d = System.DateTime.Now;
		KillTime.text = d.ToString("yyyy.MM.dd");
		for (int i = 0; i < 20; i++) 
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
		// The receiving component must accept an int for InitDamageItem here.
		memberItem.SendMessage("InitDamageItem", idx);
		Grid.repositionNow = true;

		UIScrollView uiscrollView =Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		uiscrollView.ResetPosition();

	}

	void setFirstPassInfo(view.PBViewAllianceInstanceRank info)
	{
		AllianceName.text = info.allianceName;
		// DateTime(long) reads passTime as a count of 100-nanosecond ticks from the start of
		// DateTime's range; the label shows only year, month and day.
		System.DateTime d = new System.DateTime(info.passTime);
		KillTime.text = d.ToString("yyyy.MM.dd");
		Icon.RefreshItemByGid(info.allianceIcon);



	}

	void FillDamageList(List<view.PBViewAllianceInstancePersonRank> rank)
	{
		// A null list adds no rows; new rows are appended to whatever the grid already holds.
		if(rank == null)
			return;

		for (int i = 0; i < rank.Count; i++) 
		{
			AddDamageItem(i, rank[i]);		
		}


	}

	void AddDamageItem(int idx, view.PBViewAllianceInstancePersonRank info)
	{
		GameObject memberItem = (GameObject)GameObject.Instantiate(DamagedItemObj);
		memberItem.SetActive(true);
		memberItem.transform.parent = Grid.transform;
		memberItem.transform.localPosition = Vector3.zero;
		memberItem.transform.localScale = Vector3.one;

		PersonRankItemArgs args = new PersonRankItemArgs(idx, info);

		memberItem.SendMessage("InitDamageItem", args);
		Grid.repositionNow = true;

		// Resets the scroll view on the grid's parent after each row.
		UIScrollView uiscrollView =Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		uiscrollView.ResetPosition();

	}

	void Awake()
	{
		XDataAllianceAdventurePersonRankFrameWrapper baseType = this.GetComponent<XDataAllianceAdventurePersonRankFrameWrapper>();
		if(baseType != null) {
			this.enabled = baseType.enabled;
			Grid = baseType.Grid;
			DamagedItemObj = baseType.DamagedItemObj;
			AllianceName = baseType.AllianceName;
			KillTime = baseType.KillTime;
			this.enabled = baseType.enabled;
			// Adds a LotteryItem to the icon object if it lacks one, because setFirstPassInfo
			// calls RefreshItemByGid on it.
			if(baseType.Icon != null) {
				Icon = baseType.Icon.gameObject.GetComponent<LotteryItem>();
				if(Icon == null) {
					Icon = baseType.Icon.gameObject.AddComponent<LotteryItem>();
				}
			}

		}
	}
}
