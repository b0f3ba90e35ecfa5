/*
 * Lists the alliance's pending applicants in a grid. RefreshApplyList clears the grid, adds one
 * cloned ApplyItem row per applicant in the current user's alliance data, then repositions the
 * grid. Each row receives its user through an InitAllianceApplyItem message. Awake copies Grid and
 * ApplyItem from XDataAllianceApplyListFrameWrapper.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;
using UnityEngine;

public class AllianceApplyListFrameWrapper : MonoBehaviour {
	public GameObject Grid;
	public GameObject ApplyItem;

    void RefreshApplyList() {
		Grid.RemoveAllChildren();
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		// Rows are added in the order of the applicant list.
		foreach(var user in dataUser.ViewUser.alliance.applicant) {
		    AddApplyItem(user);
		}
		Grid.GetComponent<UIGrid>().Reposition();
	}

	public void AddApplyItem(view.PBViewUserSimple user) {
		GameObject applyObj = (GameObject)GameObject.Instantiate(ApplyItem);
		XDataAllianceApplyItem applyItem = applyObj.GetComponent<XDataAllianceApplyItem>();
		applyItem.gameObject.SetActive(true);
		applyObj.SendMessage("InitAllianceApplyItem", user);
		applyItem.gameObject.AddToParent(this.Grid.gameObject, true);
	}

	void ClearApplyChildren() {
		// GetComponentsInChildren<Transform>() includes Grid's own transform and, by default, only
		// active objects, so the Grid check skips the grid itself and an inactive template is
		// never returned.
		Transform[] childrenTransform = Grid.GetComponentsInChildren<Transform>();
		foreach (var child in childrenTransform) {
			if (child.gameObject == Grid || child.gameObject == ApplyItem)
				continue;
	
			// Deactivating hides the row at once, because Destroy takes effect only at the end of
			// the frame.
			child.gameObject.SetActive(false);
			GameObject.Destroy(child.gameObject);
		}
	
		Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();  
	}

	void Awake()
	{
		XDataAllianceApplyListFrameWrapper baseType = this.GetComponent<XDataAllianceApplyListFrameWrapper>();
		if(baseType != null) {
			this.enabled = baseType.enabled;
			this.Grid = baseType.Grid;
			this.ApplyItem = baseType.ApplyItem;
		}
	}
}
