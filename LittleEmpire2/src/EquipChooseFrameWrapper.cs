/*
 * Fills the equipment chooser for one hero slot: a row of suggested equipment and a scrolling
 * table of bag items, three per row. InitAllTables picks the bag list for the slot and its
 * equipment type and passes them to BuildTable. BuildTable filters the list with the static flags
 * of EquipChooseFrame, matches items against suggested config entries for the hero's type, and
 * adds placeholders for suggestions not owned. When an item is picked, ChooseEquip hands it to
 * other frames or sends an equip request, depending on which GUI frames are active. listPopulator
 * is found in OnEnable, so it must have run before any table is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class EquipChooseFrameWrapper : MonoBehaviour {

	public GameObject WeaponGrid;

	public GameObject TemplateItem;

	private InfiniteListPopulator listPopulator;

	public GameObject SuggestGrid;

	public GameObject SuggestItem;

	public GameObject MyEquip;

	public GameObject NoCurrentEquipText;

	public GameObject SuggsetEquipText;

	public GameObject LabDefaultTip;

	private void Awake()
	{
		XDataEquipChooseFrameWrapper data = base.GetComponent<XDataEquipChooseFrameWrapper>();
		if (data != null)
		{
			this.enabled = data.enabled;
			this.WeaponGrid = data.WeaponGrid;
			this.TemplateItem = data.TemplateItem;
			this.SuggestGrid = data.SuggestGrid;
			this.SuggestItem = data.SuggestItem;
			this.MyEquip = data.MyEquip;
			this.NoCurrentEquipText = data.NoCurrentEquipText;
			this.SuggsetEquipText = data.SuggsetEquipText;
			this.LabDefaultTip = data.LabDefaultTip;
		}
	}

	/// <summary>
	/// BroadcastMessage calls UpdateItem on WeaponGrid and every descendant that has such a method.
	/// </summary>
	public void UpdateItem(view.PBViewEquip viewEquip)
	{
		this.WeaponGrid.BroadcastMessage("UpdateItem", new UIGameItem(viewEquip, 0));
	}

	public void RefreshTable()
	{
		// Needs a UIScrollView on the grid's parent.
		this.WeaponGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}

	private void OnEnable()
	{
		this.listPopulator = base.gameObject.GetComponentInChildren<InfiniteListPopulator>();
	}

	public void InitAllTables(int pos)
	{
		DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
		// Rebuilds the bag lists before any of them is read.
		dataSysItem.ReBuildBagList();
		List<UIGameItem> list = null;
		int currentType = 0;
		// Slots 4 and 5 share one decoration list and type; 6 and 7 take the full equipment list
		// with type 0. Any other pos leaves list null and builds nothing.
		switch (pos)
		{
		case 1:
			list = dataSysItem.GetWeaponList();
			currentType = 1;
			break;
		case 2:
			list = dataSysItem.GetArmorList();
			currentType = 2;
			break;
		case 3:
			list = dataSysItem.GetHelmetList();
			currentType = 3;
			break;
		case 4:
		case 5:
			list = dataSysItem.GetDecorationList();
			currentType = 4;
			break;
		case 6:
		case 7:
			list = dataSysItem.GetEquipList();
			break;
		}
		if (list != null)
		{
			this.BuildTable(currentType, list);
		}
	}

	private void BuildTable(int currentType, List<UIGameItem> dataList)
	{
		UnityEngine.Debug.Log("---> currentType:" + currentType);
		view.PBViewHero hero = null;
		if (HeroInformationFrame.Hero != null)
		{
			hero = HeroInformationFrame.Hero;
		}
		// Old suggestion entries are cleared before the new ones are created.
		Radical.DeactivateChildren(this.SuggestGrid.transform);
		NGUITools.DestroyChildren(this.SuggestGrid.transform);
		int currentEquipGid = 0;
		int heroType = -1;
		if (hero != null)
		{
			config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(hero.gid);
			if (warriorConf != null)
			{
				heroType = warriorConf.type;
			}
		}
		List<int> suggestGids = new List<int>();
		// Without a hero or warrior config there are no suggested gids, so no item can be marked
		// as suggested.
		if (heroType != -1)
		{
			foreach (config.PBEquipConf equipConf in App.Game.ConfigureMgr.Cfg.equipConf)
			{
				// Suggestions are quality-1 config entries of the slot's type that list the hero's
				// type.
				if (currentType == equipConf.type && equipConf.heroTypeList.Contains(heroType) && equipConf.quality == 1)
				{
					suggestGids.Add(equipConf.gid);
				}
			}
		}
		DataSysWarrior dataSysWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
		dataList.Sort(new CompareChain<UIGameItem>(true).Add((UIGameItem item) => item.Quality, false).Add((UIGameItem item) => item.ViewEquip.level, false));
		List<UIGameItem> suggestItems = new List<UIGameItem>();
		List<UIGameItem> candidateItems = new List<UIGameItem>();
		foreach (UIGameItem equipItem in dataList)
		{
			if (EquipChooseFrame.IgnoreEquipId != equipItem.ViewEquip.id)
			{
				// Skips items already worn by this hero.
				if (!(hero != null) || equipItem.ViewEquip.heroId != hero.id)
				{
					// With the refine filter on, only a bare unequipped item of CurrentQuality
					// passes: no level, star, legend or legend level.
					if (!EquipChooseFrame.IsRefineFilter || (equipItem.ViewEquip.level <= 0 && equipItem.ViewEquip.GetConfQuality() == EquipChooseFrame.CurrentQuality && equipItem.ViewEquip.GetConfLegend().legendLv <= 0 && equipItem.ViewEquip.star <= 0 && equipItem.ViewEquip.legend <= 0 && equipItem.ViewEquip.heroId == 0L))
					{
						// With the reset filter on, only unequipped items that have some level,
						// star or legend pass.
						if (!EquipChooseFrame.IsResetFilter || (equipItem.ViewEquip.level != 0 || equipItem.ViewEquip.star != 0 || equipItem.ViewEquip.legend != 0 || equipItem.ViewEquip.heroId != 0L) && equipItem.ViewEquip.heroId == 0L)
						{
							bool found = false;
							int matchedGid = 0;
							// Dataset order decides which qualifying item claims a suggestion. The
							// first matching gid is taken and removed, so each suggestion marks at
							// most one item.
							foreach (int suggestGid in suggestGids)
							{
								if (GameLogicUtil.IsEquipBelongsToTheSameUpgradeTree(suggestGid, equipItem.ViewEquip.gid))
								{
									if (!GameLogicUtil.IsEquipBelongsToTheSameUpgradeTree(currentEquipGid, equipItem.ViewEquip.gid) || !GameLogicUtil.IsAEquipBatterThanB(currentEquipGid, equipItem.ViewEquip.gid))
									{
										matchedGid = suggestGid;
										found = true;
										break;
									}
								}
							}
							if (found)
							{
								suggestGids.Remove(matchedGid);
								equipItem.SpParam = 1;
								suggestItems.Add(equipItem);
							}
							// Suggested items stay in the main table as well.
							candidateItems.Add(equipItem);
						}
					}
				}
			}
		}
		candidateItems.Sort(new CompareChain<UIGameItem>(false).Add((UIGameItem item) => item.ViewEquip.GetConfQuality(), true).Add((UIGameItem item) => item.ViewEquip.GetConfLegend().legendLv, true).Add((UIGameItem item) => item.ViewEquip.GetEquipStarLevel(), true).Add((UIGameItem item) => item.ViewEquip.level, true).Add((UIGameItem item) => item.ViewEquip.gid, true));
		// Suggestions left unmatched become placeholder items that carry only a gid, marked with
		// SpParam 2 instead of 1.
		foreach (int suggestGid in suggestGids)
		{
			if (!GameLogicUtil.IsEquipBelongsToTheSameUpgradeTree(currentEquipGid, suggestGid))
			{
				UIGameItem suggestItem = new UIGameItem(new view.PBViewEquip
				{
					gid = suggestGid
				}, 0);
				suggestItem.SpParam = 2;
				suggestItems.Add(suggestItem);
			}
		}
		for (int i = 0; i < suggestItems.Count; i++)
		{
			GameObject itemObject = UnityEngine.Object.Instantiate<GameObject>(this.SuggestItem);
			itemObject.SetActive(true);
			itemObject.GetComponent<EquipChooseItem>().RefreshItem(suggestItems[i]);
			itemObject.transform.parent = this.SuggestGrid.transform;
			itemObject.transform.localScale = Vector3.one;
			itemObject.transform.localPosition = Vector2.zero;
		}
		this.SuggsetEquipText.SetActive(suggestItems.Count > 0);
		this.SuggestGrid.GetComponent<UIGrid>().repositionNow = true;
		ArrayList rows = new ArrayList();
		// Splits candidates into rows of up to three, e.g. 7 items give rows of 3, 3 and 1.
		for (int j = 0; j < candidateItems.Count; j += 3)
		{
			List<UIGameItem> row = new List<UIGameItem>();
			row.Add(candidateItems[j]);
			if (j + 1 < candidateItems.Count)
			{
				row.Add(candidateItems[j + 1]);
			}
			if (j + 2 < candidateItems.Count)
			{
				row.Add(candidateItems[j + 2]);
			}
			rows.Add(row);
		}
		this.listPopulator.InitTableView(rows, 0);
		// Resets the quality used by the refine filter after each build.
		EquipChooseFrame.CurrentQuality = 0;
		if (rows.Count == 0)
		{
			this.LabDefaultTip.gameObject.SetActive(true);
		}
	}

	private void ClearAllTableContent()
	{
		this.ClearTableContent(this.WeaponGrid);
	}

	private void ClearTableContent(GameObject Grid)
	{
		// GetComponentsInChildren includes Grid's own Transform, which is why Grid itself is
		// skipped.
		Transform[] children = Grid.GetComponentsInChildren<Transform>();
		for (int i = 0; i < children.Length; i++)
		{
			Transform child = children[i];
			if (!(child.gameObject == Grid))
			{
				UnityEngine.Object.Destroy(child.gameObject);
			}
		}
		Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}

	/// <summary>
	/// Stores the picked equipment for EquipInformationFrame and then acts on the active frames. It
	/// sends an equip request for HeroInformationFrame.Hero only when frames 225 and 268 are both
	/// inactive.
	/// </summary>
	public void ChooseEquip(UIGameItem item)
	{
		EquipInformationFrame.viewEquip = item.ViewEquip;
		EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeDefault;
		if (!App.Game.GUIFrameMgr.IsActive(225) && !App.Game.GUIFrameMgr.IsActive(268))
		{
			Http_HeroManagemnet_Sender.SendPBEquipHeroMessage(item.ViewEquip.id, EquipInformationFrame.ChangeEquipIndex, HeroInformationFrame.Hero.id);
		}
		if (App.Game.GUIFrameMgr.IsActive(217))
		{
			App.Game.GUIFrameMgr.DeActive(217, false);
		}
		// With frames 225 and 222 both active, the choice goes to the refine frame instead of
		// closing 222.
		if (App.Game.GUIFrameMgr.IsActive(225) && App.Game.GUIFrameMgr.IsActive(222))
		{
			EquipRefineFrame.Instance.CallWapperFunction("RefreshData", item.ViewEquip);
		}
		if (App.Game.GUIFrameMgr.IsActive(222) && !App.Game.GUIFrameMgr.IsActive(225))
		{
			App.Game.GUIFrameMgr.DeActive(222, false);
		}
		// With frame 268 active, this frame is closed and the item is passed to HeroAltarFrame.
		if (App.Game.GUIFrameMgr.IsActive(268))
		{
			App.Game.GUIFrameMgr.DeActive(217, false);
			HeroAltarFrame.Instance.CallWapperFunction("OnRefreshEquipReset", item.ViewEquip);
		}
	}

	public void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive(217, false);
	}
}
