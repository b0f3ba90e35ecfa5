/*
 * Frame showing the crusade soldiers that came back and the soldiers converted to gold, both read
 * from the CrusadeWarriorReturnFrame singleton. InitUI walks two flat lists of id/count pairs and
 * clones the warrior item template into one of two grids for each pair. It then shows or hides the
 * gold total, the second title and the "none" descriptions depending on whether each list is
 * empty. Awake copies all the widget references from a sibling XData component when one exists.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.UnityEx;

public class  CrusadeWarriorReturnFrameWrapper : MonoBehaviour {
	public UIGrid BackWarriorsGrid;
	public UIGrid ToGoldWarriorsGrid;
	public UILabel GoldNum;
	public GameObject NoReturnSoldiersDesc;
	public GameObject NosoldSoldiersDesc;
	public GameObject SecondTitle;
	public GameObject TempWarriorItem;
	public UILabel MainDesc;
	#region system msg
	void InitUI() {
		// returnSoldiers is read as alternating id and count entries, so the loop steps by 2: a
		// list of [101, 5, 102, 3] yields two items, id 101 with 5 and id 102 with 3.
		for(int i = 0; i < CrusadeWarriorReturnFrame.Instance.returnSoldiers.Count; i += 2) {
			GameObject obj = UnityEngine.Object.Instantiate(TempWarriorItem) as GameObject;
			obj.SetActive(true);
			obj.transform.parent = BackWarriorsGrid.transform;
			obj.transform.ResetLocalTRS();
			BattleResultInfo info = new BattleResultInfo  ();
			info.Gid = CrusadeWarriorReturnFrame.Instance.returnSoldiers[i];
			info.Num = CrusadeWarriorReturnFrame.Instance.returnSoldiers[i + 1];
			obj.GetComponent<BattleResultItem>().InitResultInfo(info);
		}
		// Setting repositionNow asks the NGUI grid to lay out the new children on its next update.
		BackWarriorsGrid.repositionNow = true;
		for(int i = 0; i < CrusadeWarriorReturnFrame.Instance.soldSoldiers.Count; i += 2) {
			GameObject obj = UnityEngine.Object.Instantiate(TempWarriorItem) as GameObject;
			obj.SetActive(true);
			obj.transform.parent = ToGoldWarriorsGrid.transform;
			obj.transform.ResetLocalTRS();
			// Sold entries differ from returned ones only by this enabled "gold" child, which must
			// exist under the template.
			obj.transform.FindChild("gold").gameObject.SetActive(true);
			BattleResultInfo info = new BattleResultInfo  ();
			info.Gid = CrusadeWarriorReturnFrame.Instance.soldSoldiers[i];
			info.Num = CrusadeWarriorReturnFrame.Instance.soldSoldiers[i + 1];
			obj.GetComponent<BattleResultItem>().InitResultInfo(info);
		}
		ToGoldWarriorsGrid.repositionNow = true;
		SecondTitle.SetActive(CrusadeWarriorReturnFrame.Instance.soldRewards.Count > 0);
		GoldNum.gameObject.SetActive(CrusadeWarriorReturnFrame.Instance.soldRewards.Count > 0);
		// Only the first sold reward's count is shown; with no rewards the label reads "0", but
		// the line above has already hidden it.
		GoldNum.text = CrusadeWarriorReturnFrame.Instance.soldRewards.Count == 0 ? "0" : CrusadeWarriorReturnFrame.Instance.soldRewards[0].count.ToString();
		NoReturnSoldiersDesc.SetActive(CrusadeWarriorReturnFrame.Instance.returnSoldiers.Count == 0);
		NosoldSoldiersDesc.SetActive(CrusadeWarriorReturnFrame.Instance.soldSoldiers.Count == 0);
	}
	
	private void Awake()
	{
		XDataCrusadeWarriorReturnFrameWrapper xdataCrusadeWarriorReturnFrameWrapper = base.GetComponent<XDataCrusadeWarriorReturnFrameWrapper>();
		if (xdataCrusadeWarriorReturnFrameWrapper != null)
		{
			enabled = xdataCrusadeWarriorReturnFrameWrapper.enabled;
			BackWarriorsGrid = xdataCrusadeWarriorReturnFrameWrapper.BackWarriorsGrid;
			ToGoldWarriorsGrid = xdataCrusadeWarriorReturnFrameWrapper.ToGoldWarriorsGrid;
			GoldNum = xdataCrusadeWarriorReturnFrameWrapper.GoldNum;
			NoReturnSoldiersDesc = xdataCrusadeWarriorReturnFrameWrapper.NoReturnSoldiersDesc;
			NosoldSoldiersDesc = xdataCrusadeWarriorReturnFrameWrapper.NosoldSoldiersDesc;
			SecondTitle = xdataCrusadeWarriorReturnFrameWrapper.SecondTitle;
			TempWarriorItem = xdataCrusadeWarriorReturnFrameWrapper.TempWarriorItem;
			MainDesc = xdataCrusadeWarriorReturnFrameWrapper.MainDesc;
		}
	}
	#endregion
	
}
