/*
 * Fills an expand-terrain panel with up to five enemy slots. For each slot it looks up the
 * enlarge-instance config for the next city level, ranks the slot against the user's enlarge
 * progress, and sends the result to that slot's item through SendMessage, then sets the
 * description label. Awake copies every UI reference from an XDataExpandTerrainFrameWrapper
 * component on the same object when one is present, so the other methods depend on Awake having
 * run. The count-to-group mappings pick one of three layout groups for 3, 4 or 5 slots.
 */
using System;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using UnityEngine;
using NSpeex;

// XData GameObject Script

public class ExpandTerrainFrameWrapper : MonoBehaviour
{
	public GameObject NeedLevel;
	public GameObject Desc;
	public GameObject Group1;
	public GameObject Group2;
	public GameObject Group3;
	public GameObject BattleBtn;
	public GameObject MonsterItem1;
	public GameObject MonsterItem2;
	public GameObject MonsterItem3;
	public GameObject MonsterItem4;
	public GameObject MonsterItem5;

	// Use this for initialization

	void Start()
	{

	}

	// Update is called once per frame

	void Update()
	{

	}

	/// <summary>
	/// Hides all three groups first so that only one stays visible for a count of 3, 4 or 5; any
	/// other count leaves all of them hidden.
	/// </summary>
	void SetGroupInfo(int Count)
	{
		Group1.SetActive(false);
		Group2.SetActive(false);
		Group3.SetActive(false);
		if (Count == 3)
		{
			Group1.SetActive(true);
		}
		else if (Count == 4)
		{
			Group2.SetActive(true);
		}
		else if (Count == 5)
		{
			Group3.SetActive(true);
		}
	}

	/// <summary>
	/// Fixed at 5, which selects Group3 and all five monster items.
	/// </summary>
	int GetMaxLevelCount()
	{
		return 5;
	}

	/// <summary>
	/// Maps the 1-based slot indexes 1 to 5 to their items; any other index yields null.
	/// </summary>
	GameObject GetCurMonsterItem(int Index)
	{
		GameObject MonsterItem = null;
		if (Index == 1)
		{
			MonsterItem = MonsterItem1;
		}
		else if (Index == 2)
		{
			MonsterItem = MonsterItem2;
		}
		else if (Index == 3)
		{
			MonsterItem = MonsterItem3;
		}
		else if (Index == 4)
		{
			MonsterItem = MonsterItem4;
		}
		else if (Index == 5)
		{
			MonsterItem = MonsterItem5;
		}
		return MonsterItem;
	}

	/// <summary>
	/// Same count-to-group mapping as SetGroupInfo, returning null for counts other than 3, 4 and
	/// 5.
	/// </summary>
	GameObject GetActiveGroup(int MaxLevelCount)
	{
		GameObject GroupObj = null;
		if (MaxLevelCount == 3)
		{
			GroupObj = Group1;
		}
		else if (MaxLevelCount == 4)
		{
			GroupObj = Group2;
		}
		else if (MaxLevelCount == 5)
		{
			GroupObj = Group3;
		}
		return GroupObj;
	}

	void SetExpandTerrainDesc()
	{
		int MaxLevelCount = GetMaxLevelCount();
		DataSysUser User = App.Game.DataSysMgr.GetDataSys(DataSysType.User) as DataSysUser;
		for ( int KIndex = 1; KIndex <= MaxLevelCount; KIndex++)
		{
			// Configs are keyed by the next city level and the 1-based slot, so a city at level 2
			// reads the level 3 entries.
			PBEnlargeInstanceConf EnlargeConf = App.Game.ConfigureMgr.GetEnlargeInstanceConf(User.ViewUser.cityLevel + 1, KIndex);
			GameObject CurMonsterItem = GetCurMonsterItem(KIndex);
			MonsterItemInfo MonsterItemInfo = new MonsterItemInfo();
			if (EnlargeConf == null)
			{
				// A missing config still sends a placeholder, so the item shows as unopened with
				// no monster and an out-of-reach required level.
				UICommon.ShowMessageBox("PBEnlargeInstanceConf is null");
				MonsterItemInfo.Dead = false;
				MonsterItemInfo.MonsterId = -1;
				MonsterItemInfo.UnOpen = true;
				MonsterItemInfo.NeedLevel = 1000;
				CurMonsterItem.SendMessage("InitMonsterModelItem", MonsterItemInfo);
			}
			else
			{
				// Each slot is compared with enlargeProgress: with progress 3, slots 1 and 2 are
				// marked dead, slot 3 is the open target, and slots 4 and 5 stay unopened.
				if (KIndex < User.ViewUser.enlargeProgress)
				{
					MonsterItemInfo.Dead = true;
					MonsterItemInfo.MonsterId = EnlargeConf.uiMasterId;
					MonsterItemInfo.UnOpen = false;
					MonsterItemInfo.NeedLevel = EnlargeConf.minUserLevel;
				}
				else if (KIndex == User.ViewUser.enlargeProgress)
				{
					MonsterItemInfo.Dead = false;
					MonsterItemInfo.MonsterId = EnlargeConf.uiMasterId;
					MonsterItemInfo.UnOpen = false;
					MonsterItemInfo.NeedLevel = EnlargeConf.minUserLevel;
				}
				else
				{
					MonsterItemInfo.Dead = false;
					MonsterItemInfo.MonsterId = EnlargeConf.uiMasterId;
					MonsterItemInfo.UnOpen = true;
					MonsterItemInfo.NeedLevel = EnlargeConf.minUserLevel;
				}
				CurMonsterItem.SendMessage("InitMonsterModelItem", MonsterItemInfo);
			}
		}
		// The description uses the config at enlargeProgress; with none it is left empty.
		PBEnlargeInstanceConf CurEnlargeConf = App.Game.ConfigureMgr.GetEnlargeInstanceConf(User.ViewUser.cityLevel + 1, User.ViewUser.enlargeProgress);
		UILabel DescLab = Desc.GetComponent<UILabel>();
		DescLab.text = CurEnlargeConf == null ? string.Empty : MultilanguageMgr.GetMutiText(CurEnlargeConf.descriptionId);
	}

	// XData GameObject Data Extractor
	// XData代码GameObject数据提取器
	private void Awake()
	{
		XDataExpandTerrainFrameWrapper XData = GetComponent<XDataExpandTerrainFrameWrapper>();
		if (XData != null)
		{
			enabled = XData.enabled;
			NeedLevel = XData.NeedLevel;
			Desc = XData.Desc;
			Group1 = XData.Group1;
			Group2 = XData.Group2;
			Group3 = XData.Group3;
			BattleBtn = XData.BattleBtn;
			MonsterItem1 = XData.MonsterItem1;
			MonsterItem2 = XData.MonsterItem2;
			MonsterItem3 = XData.MonsterItem3;
			MonsterItem4 = XData.MonsterItem4;
			MonsterItem5 = XData.MonsterItem5;
		}
	}
}
