/*
 * Builds the task list panel. SetTitle picks the localized title for the current category,
 * AddTaskItem clones the TaskItemObj template under Grid and records it in Objs, and TaskListClear
 * destroys every recorded row. After each added row, the grid is flagged for reposition, the
 * scroll view is reset and the panel is marked dirty after a short delay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Conf.Extension;


public class TaskListFrameWrapper : MonoBehaviour
{
	
	public GameObject Grid;
	public GameObject TaskItemObj;
	public GameObject Desc;
	public GameObject Target;
	public GameObject Link;
	public UILabel Title;
	/// <summary>
	/// Each TaskInfo can be added only once, because Dictionary.Add throws on a repeated key.
	/// </summary>
	public Dictionary<TaskInfo, GameObject> Objs = new Dictionary<TaskInfo, GameObject>();
	
	private void SetTitle()
	{
		if (LittleEmpire2.GameLogic.UI.TaskListFrame.Instance.Category == 1)
		{
			this.Title.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_10");
		}
		else if (LittleEmpire2.GameLogic.UI.TaskListFrame.Instance.Category == 2)
		{
			this.Title.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_511");
		}
	}
	
	private void TaskListClear()
	{
		if (this.Objs.Count != 0)
		{
			// Rows are destroyed while enumerating, and the dictionary is cleared only afterwards,
			// because changing it inside the foreach would throw.
			foreach (GameObject current in this.Objs.Values)
			{
				UnityEngine.Object.Destroy(current);
			}
			this.Objs.Clear();
		}
	}
	
	private void AddTaskItem(TaskInfo Info)
	{
		GameObject row = UnityEngine.Object.Instantiate<GameObject>(this.TaskItemObj);
		row.SetActive(true);
		row.transform.parent = this.Grid.transform;
		row.transform.localPosition = Vector3.zero;
		row.transform.localScale = Vector3.one;
		// With RequireReceiver, Unity logs an error if no script on the row handles
		// InitTaskItemID.
		row.SendMessage("InitTaskItemID", Info, SendMessageOptions.RequireReceiver);
		UIGrid grid = this.Grid.GetComponent<UIGrid>();
		grid.repositionNow = true;
		this.Objs.Add(Info, row);
		// Grid's parent must carry both a UIScrollView and a UIPanel.
		UIScrollView scrollView = this.Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		scrollView.ResetPosition();
		this.InvalidatePanel();
	}
	
	private void InvalidatePanel()
	{
		// Invoked by name, so renaming InvalidatePanelImpl breaks this without any compile error.
		base.Invoke("InvalidatePanelImpl", 0.01f);
	}

	
	private void InvalidatePanelImpl()
	{
		this.Grid.transform.parent.gameObject.GetComponent<UIPanel>().SetDirty();
	}
	
	private void Awake()
	{
		XDataTaskListFrameWrapper component = base.GetComponent<XDataTaskListFrameWrapper>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Grid = component.Grid;
			this.TaskItemObj = component.TaskItemObj;
			this.Desc = component.Desc;
			this.Target = component.Target;
			this.Link = component.Link;
			this.Title = component.Title;
		}
	}
}
