/*
 * Builds the list of power-rank reward rows. InitRankRewards reads the ACTIVITY_RANK_POWER_REWARD
 * config and first adds the row for the rule whose rank range holds
 * ActivityFrameWrapper.MyActivityRank, marked as the player's own. It then adds one row for every
 * rule. Each row is a clone of RankReward under RankGrid, stored in ObjRanks by its position.
 * ClearRankRewards destroys those rows and empties the map. LeftTime shows the static StrLeftTime,
 * which all instances share.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using System.Collections.Generic;
using UnityEngine;

public class RankActivityRewardUIFrameWrapper : MonoBehaviour
{
	public GameObject RankGrid;
	public GameObject RankReward;
	public UILabel LeftTime;
	public static string StrLeftTime;
	/// <summary>
	/// Keys are insertion indices starting at 0. Dictionary.Add throws on a repeated key, so a
	/// second InitRankRewards needs ClearRankRewards to run first.
	/// </summary>
	public Dictionary<int,GameObject> ObjRanks = new Dictionary<int, GameObject>();

	//=======================PRIVATE
	void ClearRankRewards()
	{
		if(ObjRanks.Count == 0)
			return;
		foreach(GameObject obj in ObjRanks.Values)
			GameObject.Destroy(obj);
		ObjRanks.Clear();		
	}
	userconfigs.PBActivityRuleConf GetRuleConfByRank(int Rank)
	{
		userconfigs.PBActivityRuleConf retConf = null;
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		int HSKey = (int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_RANK_POWER_REWARD;
		userconfigs.PBActivityConf HSConf = dataSysUser.GetActivityConf(HSKey);
		foreach	(userconfigs.PBActivityRuleConf rule in HSConf.rules)
		{
			// This check tests the config's type, not the rule, so it admits either all rules or
			// none.
			if (HSConf.type ==(int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_RANK_POWER_REWARD)
			{
				// value2 and value3 form an inclusive rank range, and the first rule containing
				// Rank wins. For example, with rules 1-3 and 4-10, rank 7 gets the second rule.
				// int.Parse throws on non-numeric bounds, and when no range matches the method
				// returns null.
				int Lower = int.Parse(rule.value2);
				int Upper = int.Parse(rule.value3);
				if ( Rank >= Lower && Rank <= Upper)
				{
					retConf = rule;
					break;
				}
			}
		}
		return retConf;
	}
	void InitRankRewards()
	{
		LeftTime.text = StrLeftTime;
		
		int HSKey = (int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_RANK_POWER_REWARD;
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		userconfigs.PBActivityConf HSConf = dataSysUser.GetActivityConf(HSKey);
		if (HSConf == null) return;
		int Idx = 0;
		//加入我的排名奖励
		userconfigs.PBActivityRuleConf curConf = GetRuleConfByRank(ActivityFrameWrapper.MyActivityRank);
		// The player's rule takes index 0, so it appears a second time within the full list added
		// below.
		if (curConf != null)
		{
			AddRankRewardItem(Idx,curConf,true);
			Idx++;
		}
		//加入其它排名奖励
		view.PBViewUserActivity HSAct = dataSysUser.GetActivity(HSKey);
		foreach	(userconfigs.PBActivityRuleConf rule in HSConf.rules)
		{
			if (HSConf.type ==(int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_RANK_POWER_REWARD)
			{
				AddRankRewardItem(Idx,rule,false);
				Idx++;
			}
		}
		// The grid is told to lay its children out again. The scroll view on RankGrid's parent is
		// then reset, so that parent must have a UIScrollView.
		UIGrid GridRoot = RankGrid.GetComponent<UIGrid>();
		GridRoot.repositionNow = true;
		UIScrollView ScrollView = RankGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
		ScrollView.ResetPosition();
	}
	void AddRankRewardItem(int Idx,userconfigs.PBActivityRuleConf RConf,bool IsMyRewards)
	{
		//begin UI Def
		GameObject GoRankReward = GameObject.Instantiate(RankReward) as GameObject;
		GoRankReward.SetActive(true);
		GoRankReward.transform.parent = RankGrid.transform;
		// The position is set to zero because the UIGrid places the row when it repositions.
		GoRankReward.transform.localPosition = Vector3.zero;
		GoRankReward.transform.localScale = Vector3.one;
		RankRewardItem RRItem = GoRankReward.GetComponent<RankRewardItem>();
		RRItem.InitRankRewardItem(RConf, IsMyRewards);
		UIGrid GridRoot = RankGrid.GetComponent<UIGrid>();
		GridRoot.repositionNow = true;
		ObjRanks.Add(Idx,GoRankReward);
	}
	
	void CloseRankRewardFrm()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.RankActivityRewardUIFrame);		
	}

	void Awake() {
		XDataRankActivityRewardUIFrameWrapper Wrapper = GetComponent<XDataRankActivityRewardUIFrameWrapper>();
		if (Wrapper != null) {
			enabled = Wrapper.enabled;
			RankGrid = Wrapper.RankGrid;
			RankReward = Wrapper.RankReward;
			LeftTime = Wrapper.LeftTime;
		}
	}
}
