/*
 * Builds the register activity list. Start reads the ACTIVITY_REGISTER config from the user data
 * system and clears TableCtl. It then clones GoSectionPrefab once for each rule whose value1 is a
 * nonzero number, and gives each row's PlayerRegisterActivityModel a PlayerRegisterType taken from
 * value2 plus the rule itself. Refresh, AddAndRefresh and RemoveAndRefresh then update rows,
 * append a Verify row or drop Verify rows in that same table. Each of these methods ends with
 * TableCtl.Reposition so the layout follows the new set of children.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using System;
using LittleEmpire2.GameLogic.DataSystem;

public class PlayerRegisterActivityFrameWrapper : MonoBehaviour 
{
	public UIScrollView ScrollView;
	
	public UITable TableCtl;
	
	public GameObject GoSectionPrefab;
	
	public PlayerRegisterActivityFrameWrapper()
	{

	}
	
	private void Awake() {
		XDataPlayerRegisterActivityFrameWrapper Wrapper = GetComponent<XDataPlayerRegisterActivityFrameWrapper>();
		if (Wrapper != null) {
			enabled = Wrapper.enabled;
			ScrollView = Wrapper.ScrollView;
			TableCtl = Wrapper.TableCtl;
			GoSectionPrefab = Wrapper.GoSectionPrefab;
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
		userconfigs.PBActivityConf dailyUseActivityConf = dataSysUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_REGISTER);
		
		view.PBViewUserActivity 	dailyuseActivity = dataSysUser.GetActivity((int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_REGISTER);
		
		//init
		TableCtl.gameObject.RemoveAllChildren();
		
		foreach(var rule in dailyUseActivityConf.rules)
		{
			// An empty value1 or "0" skips the rule. A non-numeric value1 makes Convert.ToInt32
			// throw FormatException, which stops the build partway through.
			if(!string.IsNullOrEmpty(rule.value1) && Convert.ToInt32(rule.value1) != 0)
			{
				GameObject go = GameObject.Instantiate(GoSectionPrefab) as GameObject;
				
				var dailyActivityModel = go.GetComponent<XDataPlayerRegisterActivityModel>();
				
				dailyActivityModel.gameObject.SetActive(true);
				
				dailyActivityModel.gameObject.AddToParent(TableCtl.gameObject);
				
				// value2 is read as a number and cast straight to PlayerRegisterType, so the
				// config must use that enum's numeric values.
				dailyActivityModel.GetComponent<PlayerRegisterActivityModel>().RegisterType = (PlayerRegisterType)Convert.ToInt32(rule.value2);
				
				dailyActivityModel.GetComponent<PlayerRegisterActivityModel>().RuleConf = rule;
			}
		}

		// Reposition runs once, after all rows have been added.
		TableCtl.Reposition();
		
	}
	
	private void Refresh()
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
		userconfigs.PBActivityConf dailyUseActivityConf = dataSysUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_REGISTER);
		
		if(TableCtl.GetChildList().Count != 0)
		{
			foreach(Transform item in TableCtl.GetChildList())
			{
				if(item.GetComponent<PlayerRegisterActivityModel>().RegisterType == PlayerRegisterType.Mobile)
				{
					// Mobile rows are refreshed only while the table has four children or fewer;
					// with five or more they are left as they are. Rows of every other type are
					// always refreshed.
					if(TableCtl.GetChildList().Count > 4)
					{
						continue;
					}
				}
				
				item.GetComponent<PlayerRegisterActivityModel>().Refresh();
			}
		
			TableCtl.Reposition();
		}
		
		Debug.Log ("===> Refresh");
	}
	
	private void AddAndRefresh()
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
		userconfigs.PBActivityConf dailyUseActivityConf = dataSysUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_REGISTER);
			GameObject go = GameObject.Instantiate(GoSectionPrefab) as GameObject;
				
			var dailyActivityModel = go.GetComponent<XDataPlayerRegisterActivityModel>();
				
			dailyActivityModel.gameObject.SetActive(true);
				
			dailyActivityModel.gameObject.AddToParent(TableCtl.gameObject);
			
			// The added row is always typed Verify, whatever the config says.
			dailyActivityModel.GetComponent<PlayerRegisterActivityModel>().RegisterType = PlayerRegisterType.Verify;
			
			// The Verify row takes the second-to-last rule, so the config needs at least two rules
			// or the index goes out of range.
			dailyActivityModel.GetComponent<PlayerRegisterActivityModel>().RuleConf = dailyUseActivityConf.rules[dailyUseActivityConf.rules.Count -2];
			
		TableCtl.Reposition();
		
		Debug.Log ("===> AddAndRefresh");
	}
	
	private void RemoveAndRefresh()
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
		userconfigs.PBActivityConf dailyUseActivityConf = dataSysUser.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.ACTIVITY_REGISTER);
		
		if(TableCtl.GetChildList().Count != 0)
		{
			foreach(Transform item in TableCtl.GetChildList())
			{
				if(item.GetComponent<PlayerRegisterActivityModel>().RegisterType == PlayerRegisterType.Mobile)
				{
					// Mobile rows are refreshed, Verify rows are removed, and rows of any other
					// type are left untouched.
					item.GetComponent<PlayerRegisterActivityModel>().Refresh();
				}
				
				if(item.GetComponent<PlayerRegisterActivityModel>().RegisterType == PlayerRegisterType.Verify)
				{
					// The row is hidden at once because Destroy only removes the object at the end
					// of the frame.
					item.gameObject.SetActive(false);
					
					GameObject.Destroy(item.gameObject);
				}
			}
		
			TableCtl.Reposition();
		}
		
		Debug.Log ("===> RemoveAndRefresh");
	}
}
