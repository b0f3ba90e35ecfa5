/*
 * Runs a seven-day server event frame with a grid of day items, a row of type tabs for the chosen
 * day, and a task list for that day and type, plus two countdowns refreshed once a second. InitUI
 * starts the countdown, builds the day items and selects the current open day. ChooseDay then
 * refreshes the tabs, the task list and the day indicators, and switching a tab changes
 * currentType and rebuilds the task list. Tasks, tab names and indicators are read anew from the
 * task-list data system on each refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using rpc;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.UnityEx;
using config;

public class ServerPartyFrameWrapper : MonoBehaviour 
{
	/// <summary>
	/// Upper bound for the selected day; InitUI clamps the open day to it.
	/// </summary>
	public const int MaxServerPartyDays = 7;
	
	public GameObject DayItem;
	public GameObject TaskItem;
	
	public UIGrid DayItemGrid;
	public UIGrid TaskItemGrid;
	
	public UIToggle[] ToggleTasks;
	
	public GameObject[] Indicators;
	
	public UILabel[] TaskTypeNames;
	public UILabel[] TaskTypeNamesBack;
	
	public UILabel ActivityEndTime;
	public UILabel RewardEndTime;
	
	/// <summary>
	/// Task types are numbered from 1, matching toggle index plus one in ToggleSwitchNotice.
	/// </summary>
	private int currentType = 1;
	/// <summary>
	/// Starts at 0, which no day uses, so the first ChooseDay call gets past its early-return
	/// check.
	/// </summary>
	private int currentDay;
	
	/// <summary>
	/// Set in Start; until then RefreshLeftTime blanks both countdown labels.
	/// </summary>
	private PBViewUserOpenServerAttr serverAtt;
	
	void Start()
	{
		DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		serverAtt = du.ViewUser.userServerAttr;
	}
	
	void OnDisable()
	{
		// Stops the repeating countdown started in InitUI; deactivating the frame from
		// RefreshLeftTime also ends up here.
		CancelInvoke("RefreshLeftTime");
	}

	void RefreshLeftTime () 
	{
		if(serverAtt != null)
		{
			DataSysTaskList dataTasks = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
			long ctime = SysUtil.currentTimeMillis();
			// End times are stored in seconds and multiplied by 1000 to compare with the
			// millisecond clock; for example, 100 s becomes 100000 ms.
			if(dataTasks.NewerTaskActiveEndTime * 1000 < ctime)
			{
				ActivityEndTime.text = MultilanguageMgr.GetMutiText("text_2001");
			}
			else
			{
				ActivityEndTime.text = TimeUtil.GetUniformLeftTimeStringByLocalEndTimeSince1970(dataTasks.NewerTaskActiveEndTime * 1000);
			}
			// Once the reward end time has passed, the frame deactivates itself, which also
			// cancels this repeating call through OnDisable.
			if(dataTasks.NewerTaskGotRewardEndTime * 1000 < ctime)
			{
				RewardEndTime.text = string.Empty;
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ServerPartyFrame);
			}
			else
			{
				RewardEndTime.text = TimeUtil.GetUniformLeftTimeStringByLocalEndTimeSince1970(dataTasks.NewerTaskGotRewardEndTime * 1000);
			}
		}
		else
		{
			ActivityEndTime.text = string.Empty;
			RewardEndTime.text = string.Empty;
		}
	}
	
	void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ServerPartyFrame);
	}
	
	void InitUI()
	{
		// The first refresh runs after 0.02 s and then every second until OnDisable cancels it.
		InvokeRepeating("RefreshLeftTime",0.02f,1);
		
		DataSysTaskList dataTasks = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
		
		// Creates one day item per day key in the task dictionary, in its enumeration order.
		foreach(int day in dataTasks.ServerPartyDayToTasksDic.Keys)
		{
			GameObject goDay = UnityEngine.Object.Instantiate(DayItem) as GameObject;
			goDay.SetActive(true);
			goDay.transform.parent = DayItemGrid.transform;
			goDay.transform.localPosition = Vector3.zero;
			goDay.transform.localScale = Vector3.one;
			goDay.GetComponent<ServerPartyDayItem>().RefreshUI(day);			
		}
		DayItemGrid.GetComponent<UIGrid>().repositionNow = true;
		
		int curDay = 1;
		DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		// The day shown is openDay + 1 capped at 7: openDay 0 selects day 1 and openDay 9 selects
		// day 7; with no server attributes it stays at day 1.
		if(du.ViewUser.userServerAttr != null)
		{
			curDay = Mathf.Min(du.ViewUser.userServerAttr.openDay + 1, MaxServerPartyDays);
		}
		ChooseDay(curDay);
		
	}
	
	void RefreshUI()
	{
		RefreshTable();
		RefreshDayIndicators();
	}
	
	/// <summary>
	/// The i-th type key of the current day fills the i-th name label, back label and indicator, so
	/// those arrays need at least as many entries as the day has types. Indicators are hidden first
	/// and shown only for types that IndicatorForDayTypeDic lists for that day.
	/// </summary>
	private void SetSmallTitleName()
	{
		DataSysTaskList dataTasks = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
		Dictionary<int,List<PBNewerTaskConf>> DayTaskDic = dataTasks.ServerPartyDayToTasksDic[currentDay];
		int i=0;
		foreach(int type in DayTaskDic.Keys)
		{
			TaskTypeNames[i].text = dataTasks.GetTaskDayTypeName(currentDay,type);
			TaskTypeNamesBack[i].text = dataTasks.GetTaskDayTypeName(currentDay,type);
			Indicators[i].SetActive(false);
			if(dataTasks.IndicatorForDayTypeDic.ContainsKey(currentDay) && dataTasks.IndicatorForDayTypeDic[currentDay].Contains(type))
			{
				Indicators[i].SetActive(true);
			}
			i++;
		}
	}
	
	private void RefreshTable()
	{
		SetSmallTitleName();
		
		// Children are deactivated before being destroyed, so the old rows disappear at once.
		Radical.DeactivateChildren(TaskItemGrid.transform);
		NGUITools.DestroyChildren(TaskItemGrid.transform);
		DataSysTaskList dataTasks = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
		Dictionary<int,List<PBNewerTaskConf>> DayTaskDic = dataTasks.ServerPartyDayToTasksDic[currentDay];
		if(DayTaskDic.ContainsKey(currentType))
		{
			// Tasks are sorted in place, first by a status key and then by gid. A task with no
			// view entry gets 0, status 1 gets -1, and any other status gets its own value; for
			// example, status 1, no entry and status 2 give keys -1, 0 and 2.
			List<PBNewerTaskConf> tasks = DayTaskDic[currentType];if (tasks != null) tasks.Sort(new CompareChain<PBNewerTaskConf>(false).
				Add((PBNewerTaskConf item) => {
					return !dataTasks.ServerPartyTaskViewDic.ContainsKey(item.gid) 
						? 0 
						: (dataTasks.ServerPartyTaskViewDic[item.gid].status == 1 ? -1 : dataTasks.ServerPartyTaskViewDic[item.gid].status);
				}, false)
				.Add((PBNewerTaskConf item) => { return item.gid; }, false));
			foreach(PBNewerTaskConf task in tasks)
			{
				GameObject goTask = UnityEngine.Object.Instantiate(TaskItem) as GameObject;
				goTask.SetActive(true);
				goTask.transform.parent = TaskItemGrid.transform;
				goTask.transform.localPosition = Vector3.zero;
				goTask.transform.localScale = Vector3.one;
				goTask.GetComponent<ServerPartyTaskItem>().RefreshUI(task);			
			}
			UIGrid grid = TaskItemGrid.GetComponent<UIGrid>();
			grid.ForceReposition();
			// Resets the scroll panel to its start: the parent goes back to zero, any SpringPanel
			// is removed so it cannot pull the panel elsewhere, and the clip offset is zeroed.
			grid.transform.parent.localPosition = Vector3.zero;
			SpringPanel sp = grid.transform.parent.GetComponent<SpringPanel>();
			if (null != sp) {
				sp.enabled = false;
				Object.Destroy(sp);
			}
			grid.transform.parent.GetComponent<UIPanel>().clipOffset = Vector2.zero;
		}
		else
		{
			Debug.LogError("no task in day:"+currentDay + "  type:"+currentType);
		}
	}

	/// <summary>
	/// Re-enables every toggle collider, then for each toggle that is on, disables its collider so
	/// it can't be clicked again and rebuilds the table for type index plus one. If several toggles
	/// are on, the last one wins. The panel is marked dirty 0.1 s later through Invoke by name.
	/// </summary>
	public void ToggleSwitchNotice()
	{
		RefershBoxColliders();
		for(int i = 0; i < ToggleTasks.Length ; i++)
		{
			UIToggle toggle = ToggleTasks[i];
			if(toggle.value)
			{
				toggle.GetComponent<BoxCollider>().enabled = false;	
				currentType = i + 1;
				RefreshTable();
			}
		}
		Invoke("SetPanelDirty",0.1f);
	}
	
	public void SetPanelDirty()
	{
		this.GetComponent<UIPanel>().SetDirty();
	}
	
	public void RefershBoxColliders()
	{
		for(int i = 0; i < ToggleTasks.Length ; i++)
		{
			ToggleTasks[i].GetComponent<BoxCollider>().enabled = true;
		}
	}

	/// <summary>
	/// Choosing the current day again does nothing. Otherwise the day's tabs, tasks and indicators
	/// are rebuilt and each day item gets the chosen day to set its own mask; currentType is kept,
	/// so the new day opens on the previous type.
	/// </summary>
	void ChooseDay(int day)
	{
		if(currentDay == day)
		{
			return; 
		}
		currentDay = day;
		RefreshUI();
		
		ServerPartyDayItem[] items = DayItemGrid.GetComponentsInChildren<ServerPartyDayItem>(true);
		int i = 0;
		foreach(ServerPartyDayItem item in items)
		{
			item.SetSelectedMask(day);
			i++;
		}
		
	}
	
	/// <summary>
	/// Each task item, including inactive ones, receives the chosen gid and sets its own selection
	/// mask from it.
	/// </summary>
	void ChooseTask(int gid)
	{
		ServerPartyTaskItem[] items = TaskItemGrid.GetComponentsInChildren<ServerPartyTaskItem>(true);
		foreach(ServerPartyTaskItem item in items)
		{
			item.SetSelectedMask(gid);
		}
	}
	
	/// <summary>
	/// Every day item, including inactive ones, rebuilds its indicator from the shared day-and-type
	/// indicator table.
	/// </summary>
	void RefreshDayIndicators()
	{
		DataSysTaskList dataTasks = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
		
		ServerPartyDayItem[] items = DayItemGrid.GetComponentsInChildren<ServerPartyDayItem>(true);
		foreach(ServerPartyDayItem item in items)
		{
			item.RefreshIndicator(dataTasks.IndicatorForDayTypeDic);	
		}
	}
	
	void Awake()
	{
		// When the XDataServerPartyFrameWrapper component is present, its fields replace the
		// inspector values.
		XDataServerPartyFrameWrapper dataWrapper = GetComponent<XDataServerPartyFrameWrapper>();
		
		if (dataWrapper != null)
		{
			this.enabled = dataWrapper.enabled;
            this.DayItem = dataWrapper.DayItem;
            this.TaskItem = dataWrapper.TaskItem;
            this.DayItemGrid = dataWrapper.DayItemGrid;
			this.TaskItemGrid = dataWrapper.TaskItemGrid;
			ToggleTasks = dataWrapper.ToggleTasks;
			Indicators = dataWrapper.Indicators;
			TaskTypeNames = dataWrapper.TaskTypeNames;
			TaskTypeNamesBack = dataWrapper.TaskTypeNamesBack;
			ActivityEndTime = dataWrapper.ActivityEndTime;
			RewardEndTime = dataWrapper.RewardEndTime;
		}
	}
}
