/*
 * Drives a tabbed hero-list panel with two pooled scroll lists: one shows heroes and soul
 * fragments, the other shows runes. A tab index goes through GetHeroType to a type number, and
 * InitHeroList uses that number to choose the visible scroll view and its loader. LoadHeros and
 * LoadRunes build a list of row data with header rows between sections, then reset, clean and
 * re-initialize the scroll pool. The pool's callback passes each row to a HeroListItemContainer.
 * Awake copies UI references from an XDataHeroListWapper on the same object, and
 * HeroListFrame.eOpenModel changes which entries appear.
 */
using config;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.Network;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using view;

public class HeroListWapper : MonoBehaviour
{
	/// <summary>
	/// Pairs a soul fragment config with the owned fragment count, so unsummonable souls can be
	/// sorted by count.
	/// </summary>
	private class SoulTempSortData
	{
		public int Count;

		public PBSoulFragmentConf Conf;
	}

	/// <summary>
	/// Tab order as received by OnTabItemClick and UpdateTabState; this order differs from the hero
	/// type numbers that GetHeroType returns.
	/// </summary>
	private enum TabIndex
	{
		All,
		Rune,
		RuneChoose,
		Wizard,
		Warrior,
		Healer
	}

	public UIScrollViewPool ScrollHeros;

	public UIScrollViewPool ScrollRunes;

	public UIScrollViewPool ScrollRuneChoose;

	public GameObject GridRunes;

	public GameObject HeroItem;

	public UILabel title;

	public GameObject HeroExpHint;

	public UILabel HeroCount;

	public UITable TableHeros;

	public UITable TableRunes;

	public UITable TableRuneChoose;

	public GameObject[] DownTabs;

	public GameObject[] UpTabs;

	public UIButton BtnRune;

	public UISprite SpRuneIndictor;

	public bool ShowSoul = true;

	private InfiniteListPopulator listPopulator;

	/// <summary>
	/// Type number passed to InitHeroList: 0 shows all heroes, 1 to 3 filter by class, 4 shows
	/// runes and 5 shows the rune choice view.
	/// </summary>
	private int CurrentHeroType;

	private ArrayList cachedHeroDatas;

	private void Awake()
	{
		// When the XData component is present, its references replace the serialized fields and
		// its enabled flag is mirrored onto this component.
		XDataHeroListWapper xDataHeroListWapper = base.GetComponent<XDataHeroListWapper>();
		if (xDataHeroListWapper != null)
		{
			base.enabled = xDataHeroListWapper.enabled;
			this.ScrollHeros = xDataHeroListWapper.ScrollHeros;
			this.ScrollRunes = xDataHeroListWapper.ScrollRunes;
			this.ScrollRuneChoose = xDataHeroListWapper.ScrollRuneChoose;
			this.GridRunes = xDataHeroListWapper.GridRunes;
			this.HeroItem = xDataHeroListWapper.HeroItem;
			this.title = xDataHeroListWapper.title;
			this.HeroExpHint = xDataHeroListWapper.HeroExpHint;
			this.HeroCount = xDataHeroListWapper.HeroCount;
			this.DownTabs = xDataHeroListWapper.DownTabs;
			this.UpTabs = xDataHeroListWapper.UpTabs;
			this.TableHeros = xDataHeroListWapper.TableHeros;
			this.TableRunes = xDataHeroListWapper.TableRunes;
			this.BtnRune = xDataHeroListWapper.BtnRune;
			this.SpRuneIndictor = xDataHeroListWapper.SpRuneIndictor;
		}
	}

	private void Start()
	{
		// Clicking the rune button opens the rune choose frame, and the indicator is then set once
		// from rune data.
		UIEventListener.Get(this.BtnRune.gameObject).onClick = delegate(GameObject go)
		{
			LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.RuneChooseFrame);
		};
		this.RefreshRuneIndicitor();
	}

	private void RefreshRuneIndicitor()
	{
		DataSysRune dataSysRune = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
		// The indicator sprite is visible only while the rune system reports that more runes can
		// be equipped.
		this.SpRuneIndictor.gameObject.SetActive(dataSysRune.CanEquipedMoreRune());
	}

	private void OnEnable()
	{
	}

	private void InitHeroListUI()
	{
		// Opening in rune-tab mode switches to type 4 (runes), but tab 0 is still the one
		// highlighted below.
		if (HeroListFrame.eOpenModel == HeroListFrameOpenModel.eRuneTabAll)
		{
			this.CurrentHeroType = 4;
		}
		this.InitHeroList(this.CurrentHeroType);
		this.UpdateTabState(0);
	}

	private void SetShowSoul(bool show)
	{
		this.ShowSoul = show;
	}

	private void RefreshCurrentList()
	{
		this.LoadHeros(this.CurrentHeroType);
	}

	private void RefreshDataItems()
	{
		if (this.cachedHeroDatas != null)
		{
			bool heroFound = false;
			for (int i = 0; i < this.cachedHeroDatas.Count; i++)
			{
				HeroListItemContainerData heroListItemContainerData = (HeroListItemContainerData)this.cachedHeroDatas[i];
				foreach (HeroListItemData current in heroListItemContainerData.Values)
				{
					if (current.DType == HeroListItemData.Type.Hero)
					{
						heroFound = true;
						PBViewHero hero = (PBViewHero)current.Value;
						DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
						// List.Find returns null when the user no longer has a hero with this gid,
						// so the entry's value becomes null in that case.
						PBViewHero value = dataSysUser.ViewUser.heroes.Find((PBViewHero e) => e.gid == hero.gid);
						current.Value = value;
					}
				}
				// Once the first hero is found, heroFound is never reset, so every later container
				// is refreshed as well.
				if (heroFound)
				{
					// Re-renders the row in place at position i instead of rebuilding the whole
					// list.
					this.listPopulator.RefreshItem(heroListItemContainerData, i);
				}
			}
		}
	}

	private void LoadHeros(int heroType)
	{
		// The whole hero list is rebuilt from scratch. The count label shows every owned hero, not
		// only those matching heroType.
		this.TableHeros.gameObject.RemoveAllChildren();
		List<PoolItemData> rows = new List<PoolItemData>();
		DataSysWarrior dataSysWarrior = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
		rows.Add(new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.SplitOnBattle));
		Dictionary<long, PBViewHero> heroDic = dataSysWarrior.GetHeroDic();
		this.HeroCount.text = heroDic.Count.ToString();
		List<PBViewHero> heroes = (from hero in heroDic.Values
		where heroType == 0 || hero.GetConf().type == heroType
		select hero).ToList<PBViewHero>();
		// Sort keys in turn: main-character flag, battle flag, quality, star, upgrade, level, then
		// gid. Each later key only decides ties left by the earlier ones.
		heroes.Sort(new CompareChain<PBViewHero>(true).Add((PBViewHero data) => (!data.IsMainCharacter()) ? 0 : 1, false).Add((PBViewHero data) => (!data.IsInBattleState()) ? 0 : 1, false).Add((PBViewHero data) => data.GetQuality(), false).Add((PBViewHero data) => data.star, false).Add((PBViewHero data) => data.upgrade, false).Add((PBViewHero data) => data.level, false).Add((PBViewHero data) => data.gid, false));
		List<HeroListItemData> heroDatas = new List<HeroListItemData>();
		// First section, the deployed heroes: the main character (dropped in hero-exp mode) plus
		// the heroes in battle state.
		heroes.ForEach(delegate(PBViewHero e)
		{
			if (e.IsMainCharacter() && HeroListFrame.eOpenModel == HeroListFrameOpenModel.eHeroExp)
			{
				return;
			}
			if (!e.IsMainCharacter() && !e.IsInBattleState())
			{
				return;
			}
			heroDatas.Add(new HeroListItemData(HeroListItemData.Type.Hero, e, -1));
		});
		// Outside hero-exp mode the section always has 4 slots, padded with blanks, and any
		// deployed heroes past the fourth are left out. In hero-exp mode it has exactly as many
		// slots as heroes, so no blanks are added.
		int deployedSlotCount = (HeroListFrame.eOpenModel != HeroListFrameOpenModel.eHeroExp) ? 4 : heroDatas.Count;
		int slotIndex = 0;
		for (int i = 0; i < deployedSlotCount; i += 2)
		{
			HeroListContainerPoolItemData heroListContainerPoolItemData = new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.Normal);
			for (int j = i; j < heroDatas.Count && j < i + 2; j++)
			{
				// slotIndex numbers heroes and blanks alike in display order, e.g. hero 0, blank
				// 1, blank 2, blank 3.
				heroDatas[j].Index = slotIndex;
				heroListContainerPoolItemData.AddValue(heroDatas[j]);
				slotIndex++;
			}
			if (i > heroDatas.Count - 1)
			{
				heroListContainerPoolItemData.AddValue(new HeroListItemData(HeroListItemData.Type.Blank, null, slotIndex));
				slotIndex++;
			}
			// Second slot of the row gets a blank when there is no hero for it but it is still
			// inside the slot count. Example with deployedSlotCount 4 and one hero: row 0 holds the
			// hero plus a blank, and row 2 holds two blanks.
			if (i + 1 > heroDatas.Count - 1 && i + 1 < deployedSlotCount)
			{
				heroListContainerPoolItemData.AddValue(new HeroListItemData(HeroListItemData.Type.Blank, null, slotIndex));
				slotIndex++;
			}
			if (heroListContainerPoolItemData.Values.Count > 0)
			{
				rows.Add(heroListContainerPoolItemData);
			}
		}
		heroDatas.Clear();
		int countUnBattle = 0;
		heroes.ForEach(delegate(PBViewHero e)
		{
			if (!e.IsMainCharacter() && !e.IsInBattleState())
			{
				countUnBattle++;
			}
		});
		// The reserve header goes in here only if reserve heroes exist; otherwise it is added
		// after the soul scan if any summonable soul was found.
		if (countUnBattle != 0)
		{
			rows.Add(new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.SplitUnBatttle));
		}
		heroes.ForEach(delegate(PBViewHero e)
		{
			if (!e.IsMainCharacter() && !e.IsInBattleState())
			{
				heroDatas.Add(new HeroListItemData(HeroListItemData.Type.Hero, e, -1));
			}
		});
		List<HeroListWapper.SoulTempSortData> unsummonableSouls = new List<HeroListWapper.SoulTempSortData>();
		Dictionary<int, PBSoulFragmentConf> soulDic = LittleEmpire2.App.Game.ConfigureMgr.GetSoulDic();
		// A soul is skipped when none are owned and its getType is 0, when showType is 1 and none
		// are owned, or when its recruit hero is already in the filtered hero list.
		foreach (int current in soulDic.Keys)
		{
			PBViewSoulFragment soul = dataSysWarrior.GetSoul(current);
			PBSoulFragmentConf pBSoulFragmentConf = soulDic[current];
			int soulCount = (soul == null) ? 0 : soul.count;
			if (soulCount != 0 || pBSoulFragmentConf.getType != 0)
			{
				if (pBSoulFragmentConf.showType != 1 || soulCount != 0)
				{
					int soulGid = pBSoulFragmentConf.recruitHeroId;
					PBViewHero pBViewHero = heroes.Find((PBViewHero hero) => hero.gid == soulGid);
					if (pBViewHero == null)
					{
						// With a class filter active, souls whose recruit hero is of another class
						// are dropped.
						if (heroType != 0)
						{
							PBWarriorItemConf warriorConf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(pBSoulFragmentConf.recruitHeroId);
							if (warriorConf.type != heroType)
							{
								continue;
							}
						}
						if (soul != null && soul.count >= pBSoulFragmentConf.recruitCost && HeroListFrame.eOpenModel != HeroListFrameOpenModel.eHeroExp)
						{
							// Souls with enough fragments to recruit are inserted at the front,
							// ahead of reserve heroes; this never happens in hero-exp mode.
							heroDatas.Insert(0, new HeroListItemData(HeroListItemData.Type.Soul, pBSoulFragmentConf, -1));
						}
						else if (this.ShowSoul)
						{
							unsummonableSouls.Add(new HeroListWapper.SoulTempSortData
							{
								Conf = pBSoulFragmentConf,
								Count = soulCount
							});
						}
					}
				}
			}
		}
		if (countUnBattle == 0 && heroDatas.Count != 0)
		{
			rows.Add(new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.SplitUnBatttle));
		}
		for (int k = 0; k < heroDatas.Count; k += 2)
		{
			HeroListContainerPoolItemData reserveRow = new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.Normal);
			for (int l = k; l < heroDatas.Count && l < k + 2; l++)
			{
				reserveRow.AddValue(heroDatas[l]);
			}
			if (reserveRow.Values.Count > 0)
			{
				rows.Add(reserveRow);
			}
		}
		if (this.ShowSoul && unsummonableSouls.Count > 0)
		{
			rows.Add(new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.SplitSummonable));
			// Unsummonable souls are sorted by quality, then owned count, then gid, and are shown
			// in rows of two under their own header.
			unsummonableSouls.Sort(new CompareChain<HeroListWapper.SoulTempSortData>(true).Add((HeroListWapper.SoulTempSortData data) => data.Conf.quality, false).Add((HeroListWapper.SoulTempSortData data) => data.Count, false).Add((HeroListWapper.SoulTempSortData data) => data.Conf.gid, false));
			for (int m = 0; m < unsummonableSouls.Count; m += 2)
			{
				HeroListContainerPoolItemData soulRow = new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.Normal);
				for (int n = m; n < unsummonableSouls.Count && n < m + 2; n++)
				{
					HeroListItemData value = new HeroListItemData(HeroListItemData.Type.Soul, unsummonableSouls[n].Conf, -1);
					soulRow.AddValue(value);
				}
				if (soulRow.Values.Count > 0)
				{
					rows.Add(soulRow);
				}
			}
		}
		// The scroll view is reset, cleaned and re-initialized with the new rows in that order.
		// Each row's container gets its data before it is activated.
		this.ScrollHeros.LoopScrollView.ResetPosition();
		this.ScrollHeros.Clean();
		this.ScrollHeros.Init(rows, delegate(PoolItemObject heroItem, PoolItemData heroData)
		{
			HeroListItemContainer container = heroItem.ItemWidget.GetComponent<HeroListItemContainer>();
			container.OnDataInitializing(heroData);
			container.gameObject.SetActive(true);
		});
		this.TableHeros.repositionNow = true;
	}

	private void LoadRunes()
	{
		Debug.Log("---> LoadRunes");
		this.TableRunes.gameObject.RemoveAllChildren();
		DataSysRune dataSysRune = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
		// The rune quality map is rebuilt before the loop below reads GetCurrentQuality.
		dataSysRune.ReBuildRuneQualityMap();
		List<PoolItemData> rows = new List<PoolItemData>();
		List<PBHeroRuneConf> runes = new List<PBHeroRuneConf>();
		List<PBHeroRuneConf> noQualityRunes = new List<PBHeroRuneConf>();
		// Runes with quality -1 go into noQualityRunes and are appended after the runes that have
		// a quality.
		foreach (PBHeroRuneConf current in LittleEmpire2.App.Game.ConfigureMgr.Cfg.heroRuneConf)
		{
			if (current.GetCurrentQuality() == -1)
			{
				noQualityRunes.Add(current);
			}
			else
			{
				runes.Add(current);
			}
		}
		// Both groups are sorted by quality, then gid. The sort uses different CompareChain flags
		// from the hero sort.
		runes.Sort(new CompareChain<PBHeroRuneConf>(false).Add((PBHeroRuneConf item) => item.GetCurrentQuality(), true).Add((PBHeroRuneConf item) => item.gid, true));
		noQualityRunes.Sort(new CompareChain<PBHeroRuneConf>(false).Add((PBHeroRuneConf item) => item.GetCurrentQuality(), true).Add((PBHeroRuneConf item) => item.gid, true));
		runes.AddRange(noQualityRunes);
		// Rows are added from the end of the list, one rune per row, so the display order is
		// reversed. For [A, B, C] the rows are C, B, A, which puts the quality -1 runes on top.
		int i = runes.Count;
		while (i > 0)
		{
			HeroListContainerPoolItemData heroListContainerPoolItemData = new HeroListContainerPoolItemData(HeroListContainerPoolItemData.Type.Normal);
			HeroListItemData value = new HeroListItemData(HeroListItemData.Type.Rune, runes[i - 1].gid, -1);
			heroListContainerPoolItemData.AddValue(value);
			rows.Add(heroListContainerPoolItemData);
			i--;
		}
		this.ScrollRunes.LoopScrollView.ResetPosition();
		this.ScrollRunes.Clean();
		this.ScrollRunes.Init(rows, delegate(PoolItemObject runeItem, PoolItemData runeData)
		{
			HeroListItemContainer container = runeItem.ItemWidget.GetComponent<HeroListItemContainer>();
			container.OnDataInitializing(runeData);
			container.gameObject.SetActive(true);
		});
		this.TableRunes.repositionNow = true;
	}

	private void LoadRuneChoose()
	{
		Debug.Log("---> LoadRuneChoose");
	}

	private void InitHeroList(int herotype)
	{
		Debug.Log("--> InitHeroList: " + herotype);
		// Types 0 to 3 show the hero list, filtered by class for 1 to 3; 4 and 5 show the rune lists.
		switch (herotype)
		{
		case 0:
		case 1:
		case 2:
		case 3:
			// Switching to heroes clears the rune table's children. Case 4 clears the hero table
			// in the same way, and case 5 only toggles visibility.
			this.TableRunes.gameObject.RemoveAllChildren();
			this.ScrollHeros.gameObject.SetActive(true);
			this.ScrollRunes.gameObject.SetActive(false);
			this.ScrollRuneChoose.gameObject.SetActive(false);
			this.LoadHeros(herotype);
			break;
		case 4:
			this.TableHeros.gameObject.RemoveAllChildren();
			this.ScrollHeros.gameObject.SetActive(false);
			this.ScrollRunes.gameObject.SetActive(true);
			this.ScrollRuneChoose.gameObject.SetActive(false);
			this.LoadRunes();
			break;
		case 5:
			this.ScrollHeros.gameObject.SetActive(false);
			this.ScrollRunes.gameObject.SetActive(false);
			this.ScrollRuneChoose.gameObject.SetActive(true);
			this.LoadRuneChoose();
			break;
		}
	}

	private void ShowHeroGrid(bool isChecked)
	{
		if (isChecked)
		{
			this.InitHeroList(0);
		}
	}

	private void RefreshHeroState()
	{
	}

	private void RefreshCurrentUsedItem(long heroId)
	{
		// Every component under the hero table that handles RefreshCurrentUsedItemCount receives
		// the hero id.
		this.TableHeros.BroadcastMessage("RefreshCurrentUsedItemCount", heroId);
	}

	public void OnTabItemClick(int idx)
	{
		this.UpdateTabState(idx);
		// The raw tab index is cast to TabIndex. A value outside the enum falls through
		// GetHeroType to 0, the all-heroes list.
		this.InitHeroList(this.GetHeroType((HeroListWapper.TabIndex)idx));
	}

	private void UpdateTabState(int tab)
	{
		// All up tabs are turned on and all down tabs off, then only the selected index is
		// swapped. An index past either array leaves that array as it is.
		GameObject[] upTabs = this.UpTabs;
		for (int i = 0; i < upTabs.Length; i++)
		{
			upTabs[i].SetActive(true);
		}
		GameObject[] downTabs = this.DownTabs;
		for (int j = 0; j < downTabs.Length; j++)
		{
			downTabs[j].SetActive(false);
		}
		if (tab < this.DownTabs.Count<GameObject>())
		{
			this.DownTabs[tab].SetActive(true);
		}
		if (tab < this.UpTabs.Count<GameObject>())
		{
			this.UpTabs[tab].SetActive(false);
		}
	}

	private int GetHeroType(HeroListWapper.TabIndex idx)
	{
		// Warrior maps to 1, Wizard to 2 and Healer to 3, so the number does not follow the enum
		// order.
		int result = 0;
		switch (idx)
		{
		case HeroListWapper.TabIndex.All:
			result = 0;
			break;
		case HeroListWapper.TabIndex.Wizard:
			result = 2;
			break;
		case HeroListWapper.TabIndex.Warrior:
			result = 1;
			break;
		case HeroListWapper.TabIndex.Healer:
			result = 3;
			break;
		case HeroListWapper.TabIndex.Rune:
			result = 4;
			break;
		case HeroListWapper.TabIndex.RuneChoose:
			result = 5;
			break;
		}
		return result;
	}
}
