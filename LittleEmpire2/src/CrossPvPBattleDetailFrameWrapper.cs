/*
 * Builds one row per forward-battle notification in the user data. InitBattleItems destroys old
 * rows, clones BattleItem under Grid for each notification in reversed order, and makes the Grid's
 * UITable sort rows by descending Logid. Awake copies Grid and BattleItem from a companion XData
 * component when one is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;

public class CrossPvPBattleDetailFrameWrapper:MonoBehaviour
{
	public UnityEngine.GameObject Grid;
	public UnityEngine.GameObject BattleItem;
	/// <summary>
	/// Keys are each row's position in the reversed list, starting again at 0 on every rebuild.
	/// </summary>
	public Dictionary<int, GameObject> ObjBattleItems = new Dictionary<int, GameObject>();
	void Start ()
	{
	}

	void Update()
	{
	}

	void ClearBattleItems()
	{
		if (ObjBattleItems.Count == 0)
		{
			return;
		}
		foreach (var bai in ObjBattleItems.Values)
		{
			UnityEngine.Object.Destroy(bai);
		}
		ObjBattleItems.Clear();
	}

	void InitBattleItems()
	{
		ClearBattleItems();
		
		DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
		// Copying before Reverse leaves the list held by the user data in its own order.
		List<view.PBViewForwardBattleNotification> items = new List<view.PBViewForwardBattleNotification>();
		items.AddRange(dataUser.ViewUser.forwardBattleNote);
		items.Reverse();
		int idx = 0;
		foreach (var data in items)
		{
			GameObject bai = UnityEngine.Object.Instantiate(BattleItem) as GameObject;
			bai.SetActive(true);
			// Setting parent keeps the world transform, so local position and scale are reset to
			// put the row at the grid origin at unit size.
			bai.transform.parent = Grid.transform;
			bai.transform.localPosition = Vector3.zero;
			bai.transform.localScale = Vector3.one;
			CrossPvpBattleDetailItem cpbi = bai.GetComponent<CrossPvpBattleDetailItem>();
			cpbi.InitCrossPvpBattleItem(data, idx);
			ObjBattleItems[idx] = bai;
            idx++;
		}

		UITable table = Grid.GetComponent<UITable>();
		// Higher Logid sorts first: for Logids 9 and 5 the comparer returns -1, placing 9 above 5.
		table.onCustomSort = (Transform lhs, Transform rhs) =>
		{
			return lhs.GetComponent<CrossPvpBattleDetailItem>().Logid > rhs.GetComponent<CrossPvpBattleDetailItem>().Logid ? -1 : 1;
		};
	}

	void OnCloseBattleDetail()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrossPvPBattleDetailFrame);
	}


    private void Awake()
    {
        XDataCrossPvPBattleDetailFrameWrapper dataholder = GetComponent<XDataCrossPvPBattleDetailFrameWrapper>();
        if (dataholder != null)
        {
            this.enabled = dataholder.enabled;
            Grid = dataholder.Grid;
            BattleItem = dataholder.BattleItem;
        }
    }
}
