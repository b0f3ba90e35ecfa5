/*
 * Shows alliance log entries as rows in a table. Awake copies the table and row-template
 * references from an XData component when one exists. InitUI clones the template once per log,
 * fills each row and sets the table's sort. CloseUI deactivates the report frame.
 */
using UnityEngine;
using System.Collections.Generic;
using view;

public class AllianceReportFrameWrapper : MonoBehaviour {
	public GameObject TableObj;
	public GameObject ReportItem;
	
	public void InitUI(List<PBViewAllianceLog> list){
		foreach(var log in list){
			GameObject go = NGUITools.AddChild(TableObj, ReportItem);
			go.SetActive(true);
			go.GetComponent<AllianceReportItem>().InitItem(log);
		}
		UITable table = TableObj.GetComponent<UITable>();
		// Sorts by log ID in descending order, newest first; the comparer never returns 0.
		table.onCustomSort = delegate (Transform lhs, Transform rhs) {
			return lhs.GetComponent<AllianceReportItem>().Logid.CompareTo(rhs.GetComponent<AllianceReportItem>().Logid) > 0 ? -1:1;		
		};
	}
	
	public void CloseUI(){
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceReportFrame, false);
	}
	
	void Awake() {
	    XDataAllianceReportFrameWrapper temp = GetComponent<XDataAllianceReportFrameWrapper>();
		if (temp != null)
		{
			// The wrapper takes the XData component's enabled state, so a disabled XData also
			// leaves this wrapper disabled.
			base.enabled = temp.enabled;
			TableObj = temp.TableObj;
			ReportItem = temp.ReportItem;
		}
	}
}
