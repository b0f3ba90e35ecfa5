/*
 * Summary frame that lists crusade history rewards. InitFrame clears the grid, then clones the
 * item template once for each reward in the user's crusade view data and hands each clone its
 * index and reward record. Awake first pulls the grid, template and title references from a
 * sibling XData component if one is present. SetTitle only sets the title label.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

public class CrusadeSummaryFrameWrapper : MonoBehaviour {
	public GameObject GridObj;
	public GameObject ItemObj;
	public UILabel Title;

	#region system msg
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void Awake()
	{
		XDataCrusadeSummaryFrameWrapper xdataCrusadeSummaryFrameWrapper = base.GetComponent<XDataCrusadeSummaryFrameWrapper>();
		if (xdataCrusadeSummaryFrameWrapper != null)
		{
			enabled = xdataCrusadeSummaryFrameWrapper.enabled;
			GridObj = xdataCrusadeSummaryFrameWrapper.GridObj;
			ItemObj = xdataCrusadeSummaryFrameWrapper.ItemObj;
			Title = xdataCrusadeSummaryFrameWrapper.Title;
		}
	}
	#endregion
	
	public void InitFrame() {
		// Clearing first keeps repeated calls from stacking rows; with 3 history rewards the grid
		// ends up with exactly 3 children.
		GridObj.RemoveAllChildren();
		view.PBViewCrusade viewCrusade = App.Game.DataSysMgr.DataSysUser.ViewUser.crusade;
		List<view.PBViewCrusade.PBHistoryReward> rewards = viewCrusade.historyRewards;
		for(int i = 0; i < rewards.Count; i++) {
			view.PBViewCrusade.PBHistoryReward his = rewards[i];
			GameObject obj = NGUITools.AddChild(GridObj, ItemObj); 
			// The clone is activated explicitly so it shows even when the template itself is kept
			// inactive.
			obj.SetActive(true);
			CrusadeSummaryItem item = obj.GetComponent<CrusadeSummaryItem>();
			item.InitItem(i, his);
		}
	}
	
	public void SetTitle(string str) {
		Title.text = str;
	}
}
