/*
 * Drives a tabbed altar panel with a six-slot sacrifice area for heroes and soul fragments, single
 * hero and equipment reset slots, an equipment decomposition grid, and a formation list with a
 * paid refresh. The sacrifice slots are kept in HeroAltarFrame.Instance's DicPosAndItem and
 * DicPosAndNumber, keyed by slot index, and ManualSelectedAltar or AutoSelectAltar redraws objList
 * from them. Decomposition state is the flat selectedIDs list of (id, gid, count) triplets.
 * Auto-select, the selection panel callback and removals edit that list, RefreshUI maps it onto
 * EquipDecomposeItems, and SendEquipDecompose posts it. Start relies on the fields that Awake
 * copies from XDataHeroAltarFrameWrapper.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.UnityEx;
using System.Linq;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using ProtoBuf;
using view;
using config;
using App = LittleEmpire2.App;

public class HeroAltarFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Number of sacrifice slots. Awake fills objList with exactly six objects, and
    /// ResetSacrificeUI and AutoSelectAltar index objList by this value.
    /// </summary>
    private const int maxCount = 6;
	
    public UILabel  LabelHeroResetCost;
	public UILabel  LabelEquipResetCost;
    public GameObject GOHero0;
	public GameObject GOHero1;
	public GameObject GOHero2;
	public GameObject GOHero3;
	public GameObject GOHero4;
	public GameObject GOHero5;
	public GameObject GOHeroReset;
	public GameObject GOEquipReset;
    public GameObject effect;
	public GameObject effectXianJi;

	public GameObject[] closeButtons;
	public UIButton[] EquipSlotButtons;
	public EquipDecomposeItem[] EquipDecomposeItems;

	public GameObject Tab1;
	public GameObject Tab2;
	public GameObject Tab3;
	public GameObject Tab4;

	public GameObject FormationSynthGrid;
	public GameObject FormationSynthItem;
	public UILabel RefreshFormationMojo;

	private List<GameObject> objList = new List<GameObject>();
	/// <summary>
	/// Flat list read in groups of three: entity id, gid, count. Equipment triplets are looked up
	/// by their first entry and fragment triplets by their middle gid entry.
	/// </summary>
	private List<long> selectedIDs = new List<long>();
    private ParticleSystem[] particleSystem;
	private ParticleSystem[] particleSystemXianJi;

    /// <summary>
    /// Equipment currently placed in the reset slot. OnRefreshEquipReset sets it, and OnEquipReset
    /// reads it and clears it on success.
    /// </summary>
    private PBViewEquip mResetEquipView;

	/// <summary>
	/// When a data component is present, its references and enabled flag replace this component's
	/// own. Each non-null decompose item gets an EquipDecomposeItem component, found or added, and
	/// null entries stay null.
	/// </summary>
	void Awake()
    {
		XDataHeroAltarFrameWrapper wrapper = GetComponent<XDataHeroAltarFrameWrapper>();
		if (wrapper != null)
        {
			this.enabled = wrapper.enabled;
	        LabelHeroResetCost = wrapper.LabelHeroResetCost;
		    LabelEquipResetCost = wrapper.LabelEquipResetCost;
	        GOHero0 = wrapper.GOHero0;
		    GOHero1 = wrapper.GOHero1;
		    GOHero2 = wrapper.GOHero2;
		    GOHero3 = wrapper.GOHero3;
		    GOHero4 = wrapper.GOHero4;
		    GOHero5 = wrapper.GOHero5;
		    GOHeroReset = wrapper.GOHeroReset;
		    GOEquipReset = wrapper.GOEquipReset;
		    effect = wrapper.effect;
            effectXianJi = wrapper.effectXianJi;
		    closeButtons = wrapper.closeButtons;
		    EquipSlotButtons = wrapper.EquipSlotButtons;
		    EquipDecomposeItems = new EquipDecomposeItem[wrapper.EquipDecomposeItems.Length];
		    for (int i = 0; i < wrapper.EquipDecomposeItems.Length; i++)
		    {
			    if (wrapper.EquipDecomposeItems[i] != null)
			    {
				    EquipDecomposeItems[i] = wrapper.EquipDecomposeItems[i].gameObject.GetComponent<EquipDecomposeItem>();
				    if (EquipDecomposeItems[i] == null)
				    {
					    EquipDecomposeItems[i] = wrapper.EquipDecomposeItems[i].gameObject.AddComponent<EquipDecomposeItem>();
				    }
			    }
		    }	
		    Tab1 = wrapper.Tab1;
		    Tab2 = wrapper.Tab2;
		    Tab3 = wrapper.Tab3;	
		    Tab4 = wrapper.Tab4;

		    FormationSynthGrid = wrapper.FormationSynthGrid;	
		    FormationSynthItem = wrapper.FormationSynthItem;	
		    RefreshFormationMojo = wrapper.RefreshFormationMojo;
		}
		// List order matches the slot index, so slot i in the altar dictionaries is drawn on
		// GOHero{i}.
		objList.Add(GOHero0);
		objList.Add(GOHero1);
		objList.Add(GOHero2);
		objList.Add(GOHero3);
		objList.Add(GOHero4);
		objList.Add(GOHero5);
		// Clicking any sacrifice slot opens the same chooser through OnIconClick, whichever slot
		// was clicked.
		objList.ForEach((GameObject button) =>
        {
			UIEventListener.Get(button).onClick = OnIconClick;
		});
	}
	
	/// <summary>
	/// Sets the four tab toggles so that only the second is on; Tab3Show and Tab4Show do the same
	/// for their own tab.
	/// </summary>
	public void Tab2Show(){
		UIToggle toggle = Tab1.GetComponent<UIToggle>();
		toggle.value = false;
		toggle = Tab2.GetComponent<UIToggle>();
		toggle.value = true;
		toggle = Tab3.GetComponent<UIToggle>();
		toggle.value = false;
		toggle = Tab4.GetComponent<UIToggle>();
		toggle.value = false;
	}
	
	public void Tab3Show(){
		UIToggle toggle = Tab1.GetComponent<UIToggle>();
		toggle.value = false;
		toggle = Tab2.GetComponent<UIToggle>();
		toggle.value = false;
		toggle = Tab3.GetComponent<UIToggle>();
		toggle.value = true;
		toggle = Tab4.GetComponent<UIToggle>();
		toggle.value = false;
	}
	
	public void Tab4Show(){
		UIToggle toggle = Tab1.GetComponent<UIToggle>();
		toggle.value = false;
		toggle = Tab2.GetComponent<UIToggle>();
		toggle.value = false;
		toggle = Tab3.GetComponent<UIToggle>();
		toggle.value = false;
		toggle = Tab4.GetComponent<UIToggle>();
		toggle.value = true;
	}

    void Start()
    {
	    // All slots start empty, so every remove button is hidden until SetSingleItem shows it.
	    for (int i = 0; i < closeButtons.Length; i++)
	    {
			closeButtons[i].SetActive(false);
		}

        // Particle systems are cached once here, stopped, and later restarted by PlayEffect,
        // PlayFengXianEffect and SendEquipDecompose.
        particleSystem = effect.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particleSystem.Length; i++)
        {
            particleSystem[i].Stop();
        }

		particleSystemXianJi = effectXianJi.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particleSystemXianJi.Length; i++)
        {
            particleSystemXianJi[i].Stop();
        }

        UIEventListener.Get(GOHeroReset).onClick = (go => 
        {
			// 选择武将进行重置
			if (HeroChooseFrame.Instance.HasSatisfyResetHero())
             {
                 HeroChooseFrame.Instance.OpenType = HeroChooseFrame.TypeForHeroReset;
                 App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroChooseFrame);
			}
			else
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_749"));
			}
        });
		
        UIEventListener.Get(GOEquipReset).onClick = (go => 
        {
			// 选择装备进行重置
             DataSysItem ds = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
			 ds.ReBuildBagList();
			 List<UIGameItem> ueList = new List<UIGameItem>();
			 // Keeps only equipment that no hero wears (heroId 0) and that has a non-zero level,
			 // star or legend value. The first check drops unworn items with no such value, and
			 // the second drops worn items.
			 foreach (UIGameItem item in ds.GetEquipList())
			 {
				 if (item.ViewEquip.level == 0 && item.ViewEquip.star == 0 && item.ViewEquip.legend == 0 && item.ViewEquip.heroId == 0)
				 {
					continue;
				 }
				 if (item.ViewEquip.heroId != 0)
				 {
				 	continue;
				 }
				 ueList.Add(item);
			 }
			 if(ueList.Count != 0)
			 {
				// Puts the equipment chooser into its reset-filter mode with this position index
				// before opening it.
				EquipChooseFrame.CurrnetPosIndex = 7;
         		EquipChooseFrame.IsResetFilter = true;
         		App.Game.GUIFrameMgr.Active((int)GUIFrameID.EquipChooseFrame);
			 }
             else
			 {
			 	UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1275"));
			 }
        });
		
		ClearResetHero();
    }

	void QuickMinusHandler(QuickParamMsg msg)
    {
		QuickCloseHero(msg._int);
    }
	
	/// <summary>
	/// Removes one unit from a sacrifice slot. A soul fragment with a checked count above zero is
	/// decremented through SetNumberChange, while a fragment at zero or any non-fragment entry is
	/// taken out of both dictionaries. The slots are redrawn in each case.
	/// </summary>
	void QuickCloseHero(int index)
	{
		view.PBViewSoulFragment soulView = null;
		foreach (KeyValuePair<int, IExtensible> kvp in HeroAltarFrame.Instance.DicPosAndItem)
		{
			if (kvp.Key == index)
			{
				soulView = kvp.Value as view.PBViewSoulFragment;
				break;
			}
		}
		if (soulView != null)
		{
			// 碎片已勾选数量大于0个
			int checkedCount = HeroAltarFrame.Instance.GetSoulNumber(soulView.gid);
			if (checkedCount > 0)
			{
				HeroAltarFrame.Instance.SetNumberChange(soulView, checkedCount - 1);
			}
			// 碎片已勾选数量为0
			else
			{
				HeroAltarFrame.Instance.DicPosAndItem.Remove(index);
				HeroAltarFrame.Instance.DicPosAndNumber.Remove(index);
			}
			ManualSelectedAltar();
		}
		else
		{
			HeroAltarFrame.Instance.DicPosAndItem.Remove(index);
			HeroAltarFrame.Instance.DicPosAndNumber.Remove(index);
			ManualSelectedAltar();
		}
	}

	/// <summary>
	/// Opens the chooser only when the altar offers at least one hero or soul fragment; otherwise
	/// it shows a toast.
	/// </summary>
	void OnIconClick(GameObject go)
	{
		List<PBViewHero> hero = HeroAltarFrame.Instance.GetAltarHeroList();
		List<PBViewSoulFragment> soul = HeroAltarFrame.Instance.GetAltarSoulList();
		if (hero.Count == 0 && soul.Count == 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_750"));
		}
		else
		{
			HeroAltarChooseFrame.Instance.ShowFrame();
		}
	}

	void ShowMysteryShop()
	{
		LaterShowMysteryShop();
	}
	
	void LaterShowMysteryShop()
	{
		MysteryShopFrame.Instance.IsGemShop = false;
		MysteryShopFrame.Instance.ShowMysteryShopFrame();
	}
	
	void SetFrameIconVisible(GameObject gameObject, bool visible)
    {
		LotteryItem lotteryItem = gameObject.GetComponent<LotteryItem>();
        if (lotteryItem != null)
        {
			lotteryItem.IconBackGound.gameObject.SetActive(visible);
			lotteryItem.IconBackGoundTex.gameObject.SetActive(visible);
        }
    }
	
	void SetPlusIconVisible(GameObject gameObject, bool visible)
	{
        gameObject.transform.FindChild("spritePlus").gameObject.SetActive(visible);
	}
	
	/// <summary>
	/// Draws one sacrifice slot and shows its remove button, so index must be a valid position in
	/// both closeButtons and objList. A hero reward carries only its gid; a fragment reward also
	/// carries the count, and the count is shown as text next to the soul flag.
	/// </summary>
	void SetSingleItem(int index, IExtensible pbItem, int count)
	{
		closeButtons[index].SetActive(true);
		GameObject go = objList[index];
		// 加上按钮隐藏
		SetPlusIconVisible(go, false);
		// 边框按钮显示并放置上经将魂或经将魂碎片
		SetFrameIconVisible(go, true);
		
		LotteryItem lotteryItem = go.GetComponent<LotteryItem>();
		PBViewReward pbViewReward = new PBViewReward();
		if (pbItem is PBViewHero)
		{
			pbViewReward.type = (pbItem as PBViewHero).gid;
		}
		else if (pbItem is PBViewSoulFragment)
		{
			var view = pbItem as PBViewSoulFragment;
			pbViewReward.type = view.gid;
			pbViewReward.count = count;
		}
		lotteryItem.RefreshRewardItem(pbViewReward, false);

        // 挂在将魂碎片图标和碎片数量
        if (pbItem is PBViewSoulFragment)
        {
            lotteryItem.IconSoulFlag.gameObject.SetActive(true);
			lotteryItem.NumText.text = count.ToString();
        }
        else if (pbItem is PBViewHero)
        {
			lotteryItem.NumText.text = string.Empty;
        }
	}

	/// <summary>
	/// Simulate(0) rewinds each system to its start before Play, so a second trigger starts the
	/// effect over instead of continuing it.
	/// </summary>
	void PlayEffect()
	{
		for (int i = 0; i < particleSystem.Length; i++)
		{
		    particleSystem[i].Simulate(0);
		    particleSystem[i].Play();
		}
	}
	
	void PlayFengXianEffect()
	{
		for (int i = 0; i < particleSystemXianJi.Length; i++)
		{
		    particleSystemXianJi[i].Simulate(0);
		    particleSystemXianJi[i].Play();
		}	
	}
	
	// 祭坛内武将重置公用处理函数
	void SetResetCost(PBViewHero pbHero)
	{
		if (pbHero == null)
		{
			LabelHeroResetCost.text = "0";
		}
		else
		{
			LabelHeroResetCost.text = (App.Game.ConfigureMgr.Cfg.globalConf.heroResetMojo * pbHero.upgrade).ToString();
		}
	}
	
	/// <summary>
	/// Returns the same figure that SetResetCost shows, or 0 for null, as an int for comparisons.
	/// </summary>
	int GetHeroResetCost(PBViewHero pbHero)
	{
		int cash = 0;
		if (pbHero != null)
		{
			cash = App.Game.ConfigureMgr.Cfg.globalConf.heroResetMojo * pbHero.upgrade;
		}
		return cash;
	}
	
	void ClearResetHero()
	{
        ResetHeroItem(GOHeroReset);
        SetResetCost(null);
	}
	
	void SetResetHero(PBViewHero pbHero)
	{
        ResetHeroItem(GOHeroReset);
		if (pbHero != null)
		{
			LotteryItem lotteryItem = GOHeroReset.GetComponent<LotteryItem>();
			PBViewReward pbViewReward = new PBViewReward();
			pbViewReward.type = pbHero.gid;
			lotteryItem.RefreshRewardItem(pbViewReward, false);
			lotteryItem.NumText.text = string.Empty;
			// The upgrade suffix is added only when it is non-zero; for example, upgrade 2 gives
			// "Name + 2".
			lotteryItem.NameText.text = pbHero.GetName() + (pbHero.upgrade != 0?" + " + pbHero.upgrade:string.Empty);
			SetPlusIconVisible(GOHeroReset, false);
			SetFrameIconVisible(GOHeroReset, true);
            SetResetCost(pbHero);
		}
	}

    /// <summary>
    /// Hides every remove button and empties all six slots before a redraw.
    /// </summary>
    void ResetSacrificeUI()
    {
	    for (int i = 0; i < closeButtons.Length; i++)
	    {
			closeButtons[i].SetActive(false);
		}
		for (int i = 0; i < maxCount; i++)
        {
            GameObject go = objList[i];
            ResetHeroItem(go);
        }
    }

    /// <summary>
    /// Hides both frame images, blanks the icon name, clears the item info and shows the plus sign
    /// again.
    /// </summary>
    void ResetHeroItem(GameObject go)
    {
        LotteryItem lotteryItem = go.GetComponent<LotteryItem>();
        if (lotteryItem != null)
        {
			lotteryItem.IconBackGound.gameObject.SetActive(false);
			lotteryItem.IconBackGoundTex.gameObject.SetActive(false);
			lotteryItem.Icon.name = string.Empty;
			lotteryItem.ClearItemInfoForAltar();
			SetPlusIconVisible(go, true);
        }
    }

    // 将自动选中列表按照品质及 品种来排序
    List<IExtensible> GetAutoSelectedList()
    {
        List<IExtensible> autoSelectedList = new List<IExtensible>();
		
		DataSysWarrior ds = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
		// 将品质不高于4且未培养的武将选中
		Dictionary<long, PBViewHero> heroByID = ds.GetHeroDic();
		foreach (PBViewHero heroData in heroByID.Values)
        {
			PBWarriorItemConf unitConf = App.Game.ConfigureMgr.GetWarriorConf(heroData.gid);
			// A hero qualifies only if it has config quality 4 or less, no upgrade, level or star,
			// heroState 0, and is not the one excluded gid.
			if (unitConf.quality <= 4 && heroData.upgrade == 0 && heroData.level == 0 && heroData.star == 0 && heroData.gid != 20000000 && heroData.heroState == 0)
			{
			   autoSelectedList.Add(heroData);
			}
        }
		
		Dictionary<int, PBViewSoulFragment> soulByID = ds.GetSoulDic();
		foreach (PBViewSoulFragment soulData in soulByID.Values)
        {
			PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(soulData.gid);
			// A fragment without config is skipped here, which keeps GetQuality from later reading
			// a null config during the sort.
			if (soulConf != null && soulConf.quality <= 4 && soulConf.gid != 28000000)
			{
			   autoSelectedList.Add(soulData);
			}
        }
		
	    autoSelectedList.Sort(AutoComparison);

        return autoSelectedList;
    }
	
    List<IExtensible> GetAutoSelectedEquipList()
    {
        List<IExtensible> autoSelectedList = new List<IExtensible>();
        return autoSelectedList;
    }

    /// <summary>
    /// Any element that is not a PBViewHero is treated as a soul fragment and read from the soul
    /// config.
    /// </summary>
    int GetQuality(IExtensible ext)
    {
        int value = -1;
        if (ext is PBViewHero)
        {
            PBViewHero viewHero = ext as PBViewHero;
            PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(viewHero.gid);
			value = heroConf.GetQuality();

        }
        else
        {
            PBViewSoulFragment viewSoul = ext as PBViewSoulFragment;
            PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(viewSoul.gid);
			value = soulConf.quality;
        }
        return value;
    }

    /// <summary>
    /// Orders by ascending quality, then puts soul fragments (order 0) before heroes (order 1). For
    /// example, a quality-2 hero against a quality-2 fragment returns 1, so the fragment comes
    /// first.
    /// </summary>
    int AutoComparison(IExtensible elem1, IExtensible elem2)
    {
        if (elem1 == elem2)
        {
            return 0;
        }
		
		int quality1 = GetQuality(elem1);
		int quality2 = GetQuality(elem2);
		int serverOrder1 = elem1 is PBViewHero ? 1 : 0;
		int serverOrder2 = elem2 is PBViewHero ? 1 : 0;
		
		if (quality1 < quality2)
		{
			return -1;
		}
		else if (quality1 > quality2)
		{
			return 1;
		}
		else if (serverOrder1 > serverOrder2)
		{
			return 1;
		}
		else if (serverOrder1 < serverOrder2)
		{
			return -1;
		}
        else
        {
			return 0;
        }
    }
	
	/// <summary>
	/// Redraws from the dictionaries. Every key in DicPosAndItem must also be present in
	/// DicPosAndNumber and be a valid slot index.
	/// </summary>
	public void ManualSelectedAltar()
	{
		// 清空祭坛内已选择der武将
		ResetSacrificeUI();	
		foreach (KeyValuePair<int, IExtensible> kvp in HeroAltarFrame.Instance.DicPosAndItem)
		{
			SetSingleItem(kvp.Key, kvp.Value, HeroAltarFrame.Instance.DicPosAndNumber[kvp.Key]);
		}
	}

	/// <summary>
	/// Rebuilds the altar from scratch. Item i of the sorted list goes into slot i, up to maxCount
	/// slots. Heroes count as 1, and fragments take the smaller of MaxSetSoulCount and the number
	/// owned.
	/// </summary>
	void AutoSelectAltar()
    {
		// 清空祭坛内已选择的武将
	    ResetSacrificeUI();
		HeroAltarFrame.Instance.DicPosAndItem.Clear();
		HeroAltarFrame.Instance.DicPosAndNumber.Clear();
	    List<IExtensible> autoSelectedList = GetAutoSelectedList();
        if (autoSelectedList.Count == 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_750"));
        }
        else
        {
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            for (int i = 0, max = Mathf.Min(autoSelectedList.Count, maxCount); i < max; ++i)
            {
				IExtensible ext = autoSelectedList[i];
				if (ext is PBViewHero)
				{
					HeroAltarFrame.Instance.DicPosAndItem.Add(i, ext);
					HeroAltarFrame.Instance.DicPosAndNumber.Add(i, 1);
					SetSingleItem(i, autoSelectedList[i], 1);
				}
				else if (ext is PBViewSoulFragment)
				{
					PBViewSoulFragment pbViewSoul = ext as PBViewSoulFragment;
					int minNum = Mathf.Min(HeroAltarFrame.MaxSetSoulCount, dataSysUser.GetSoulNumber(pbViewSoul.gid));
					HeroAltarFrame.Instance.DicPosAndItem.Add(i, ext);
					HeroAltarFrame.Instance.DicPosAndNumber.Add(i, minNum);
					SetSingleItem(i, autoSelectedList[i], minNum);
				}
            }
        }
    }
	
	/// <summary>
	/// 装备进行选择
	/// </summary>
	public void OnEquipSelectButton()
	{
		int index = -1;
		// UIButton.current identifies which slot button fired; the index only confirms that it was
		// one of these buttons.
		for (int i = 0; i < EquipSlotButtons.Length; i++)
		{
			if (UIButton.current == EquipSlotButtons[i])
			{
				index = i;
				break;
			}
		}
		if (index != -1)
		{
			DataSysItem ds = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
			List<UIGameItem> ueList = new List<UIGameItem>();
			ds.ReBuildBagList();
			if(ds.GetEquipList().Count == 0)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1083"));
			}
			else
			{
				selectedIDs.ForEach(sel =>
				{
					Debug.Log("--> selectedIDs: " + sel);
				});
				// The panel receives the current selection and returns its result through
				// OnEquipSelect.
				EquipSelectFrame.ShowPanel(ItemSelectType.EItemSelectEquip, OnEquipSelect, selectedIDs);
			}
			
		}
	}
	
	/// <summary>
	/// 重置祭坛提示
	/// </summary>
	public void OnInfo()
	{
		DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText("text_1023"), string.Empty);
	}

	/// <summary>
	/// 自动选择装备，不包含专属装备以及橙装
	/// </summary>
	public void OnAutoSelect()
	{
		// Builds a fresh selection in which fragments and equipment must both be below quality 4.
		// Equipment must also be unworn, with zero level, star and legend.
		selectedIDs.Clear();
		DataSysItem ds = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
		ds.ReBuildBagList();
		List<UIGameItem> fragList = ds.GetEquipFragList();
		fragList = fragList.FindAll((UIGameItem frag) => { return frag.Quality < 4; });
		fragList.Sort(new CompareChain<UIGameItem>(false)
					  .Add(item => item.Quality, true)
					  .Add(item => item.ViewEquipFrag.gid, true)
					  );
		List<UIGameItem> ueList = ds.GetEquipList();
		ueList = ueList.FindAll((UIGameItem e) => { return e.ViewEquip.level == 0 && e.ViewEquip.star == 0 && e.ViewEquip.legend == 0 && e.ViewEquip.heroId == 0 && e.ViewEquip.GetEquipQuality() < 4; });
		ueList.Sort(new CompareChain<UIGameItem>(false).Add(e => e.ViewEquip.gid, false));
		
		ueList.AddRange(fragList);
		// The merged list is sorted again by quality, so equipment and fragments are mixed in one
		// order.
		ueList.Sort(new CompareChain<UIGameItem>(false).Add(item => item.Quality, false));
		// Each item adds three entries, so stopping at 18 entries caps the selection at six items.
		for (int i = 0; i < ueList.Count && selectedIDs.Count < 18; i++){
			if (ueList[i].ViewEquip != null)
			{
				selectedIDs.Add(ueList[i].ViewEquip.id);
				selectedIDs.Add((long)ueList[i].ViewEquip.gid);
				// Equipment triplets always carry this fixed count value, whereas fragment
				// triplets carry the owned fragment count.
				selectedIDs.Add(10000);
			}
			else
			{
				selectedIDs.Add(ueList[i].ViewEquipFrag.id);
				selectedIDs.Add((long)ueList[i].ViewEquipFrag.gid);
				selectedIDs.Add((long)ueList[i].ViewEquipFrag.count);
			}
		}
		RefreshUI();
		
		if (selectedIDs.Count == 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1275"));
		}
	}

	void QuickEquipRemove(QuickParamMsg msg)
	{
		OnEquipItemRemove(msg._int);
	}

	public void OnEquipRemoveButton()
	{
		int index = -1;
		for (int i = 0; i < EquipDecomposeItems.Length; i++)
		{
			// The slot is found by comparing the button's grandparent object with each decompose
			// item.
			if (UIButton.current.transform.parent.parent.gameObject == EquipDecomposeItems[i].gameObject)
			{
				OnEquipItemRemove(i);
				break;
			}
		}
	}

	/// <summary>
	/// Removes or decrements the item in one decompose slot and edits selectedIDs to match. Indices
	/// out of range are ignored.
	/// </summary>
	void OnEquipItemRemove(int index)
	{
		if (index >= 0 && index < EquipDecomposeItems.Count())
		{
			PBViewEquip equip = EquipDecomposeItems[index].Equip;
			if (equip != null)
			{
				int i = selectedIDs.IndexOf(equip.id);
				// Entries are removed from the highest index down, so removing one does not shift
				// the positions still to be removed.
				selectedIDs.RemoveAt(i + 2);
				selectedIDs.RemoveAt(i + 1);
				selectedIDs.RemoveAt(i);
				EquipDecomposeItems[index].SetData(null);
				EquipDecomposeItems[index].Equip = null;
			}
			PBViewEquipFragment fragment = EquipDecomposeItems[index].EquipFragment;
			if (fragment != null)
			{
				// IndexOf finds the fragment gid, which is the middle entry of its triplet. That
				// makes i+1 the count and i-1 the id.
				int i = selectedIDs.IndexOf(fragment.gid);
				if (EquipDecomposeItems[index].EquipFragmentSelectCount > 1)
				{
					EquipDecomposeItems[index].EquipFragmentSelectCount--;
					EquipDecomposeItems[index].Refresh();
					// A count above 1 is decremented in both the slot and the triplet's count
					// entry; at 1, the whole triplet is removed and the slot cleared.
					selectedIDs[i + 1] = EquipDecomposeItems[index].EquipFragmentSelectCount;
				}
				else
				{
					selectedIDs.RemoveAt(i + 1);
					selectedIDs.RemoveAt(i);
					selectedIDs.RemoveAt(i - 1);
					EquipDecomposeItems[index].SetFragData(null);
					EquipDecomposeItems[index].EquipFragment = null;
				}
			}
		}
	}
	
		public void OnDecompose()
		{
			if (selectedIDs.Count > 0)
            {
                DataSysUser ds = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
                // 拿到的是碎片gid，只留下碎片数量
                for (int i = 0; i < selectedIDs.Count; i++)
                {
                    long gid = selectedIDs[i];
                    // 装备熔炼
                    if (((GlobalType)(int)gid).IsEquip())
                    {
                        selectedIDs[i + 1] = 0;
                    }

                }
				
				// 判断是否需要弹框提示用户（即判断是否捡选到红装碎片或红装)
                bool needNotice = false;
				// Asks for confirmation if any slot holds equipment of quality 4 or above, or a
				// fragment whose target equipment config has quality 4 or above.
				for (int i = 0; i < EquipDecomposeItems.Count(); i++)
				{
					if (EquipDecomposeItems[i].Equip != null && EquipDecomposeItems[i].Equip.GetEquipQuality() >= 4)
					{
						needNotice = true;
						break;
					}
					else if (EquipDecomposeItems[i].EquipFragment != null)
					{
                        PBEquipFragmentConf conf = App.Game.ConfigureMgr.GetEquipFragmentConf(EquipDecomposeItems[i].EquipFragment.gid);
                        PBEquipConf peq = App.Game.ConfigureMgr.GetEquipConf(conf.equipGid);
                        if (peq != null && peq.quality >= 4)
						{
							needNotice = true;
							break;
						}
					}
				}
				if (needNotice)
				{
					UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1689"), (confirm) => {
                        if (confirm)
                        {
                            SendEquipDecompose();
                        }
					}, true);
				}
				else
				{
					SendEquipDecompose();
				}
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1040"));
            }
		}
		
		void SendEquipDecompose()
		{
			// On success, the reward frame is filled and shown 0.5 s later. The this != null check
			// uses Unity's destroyed-object comparison, so the particles, selection and slots are
			// touched only if this component still exists when the response arrives.
			HttpItemSender.SendEquipDecomposeRequset(selectedIDs, (success, rewards) =>
				{
					if(success)
					{
						// 展示统一奖励面板
						ReceiveRewardFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
				        frame.Rewards = rewards;
				        frame.ViewType = ReceiveRewardFrame.ViewTypeForEquipDecompose;
				        Invoke("ShowRewardsUI", 0.5f);

                        if (this != null)
                        {
                            for (int i = 0; i < particleSystem.Length; i++)
                            {
                                particleSystem[i].Play();
                            }

                            selectedIDs.Clear();
                            RefreshUI();
                        }
					}
				});
		}
		
		void ShowRewardsUI()
		{
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
		}
		
		/// <summary>
		/// 刷新UI显示
		/// </summary>
		void RefreshUI()
		{
			DataSysItem ds = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			
			// 去掉已有的物品ID
			List<long> haveIDs = new List<long>();
			for (int i = 0; i < EquipDecomposeItems.Count(); i++)
            {
				if (EquipDecomposeItems[i].Equip != null)
				{
					if (!selectedIDs.Contains(EquipDecomposeItems[i].Equip.id))
					{
						EquipDecomposeItems[i].SetData(null);
					}
					else
					{
						haveIDs.Add(EquipDecomposeItems[i].Equip.id);
					}
				}
				if (EquipDecomposeItems[i].EquipFragment != null)
				{
					if (!selectedIDs.Contains(EquipDecomposeItems[i].EquipFragment.gid))
					{	
						EquipDecomposeItems[i].SetFragData(null);
					}
					else
					{
						haveIDs.Add(EquipDecomposeItems[i].EquipFragment.gid);
					}
				}
            }

			for (int i = 0; i < selectedIDs.Count; i += 3)
            {
				// The middle entry (gid) decides the kind of triplet: fragments are matched by
				// gid, and everything else by the first entry (id).
				if (((GlobalType)(int)selectedIDs[i + 1]).IsEquipFragment())
				{
					// 碎片id不在已选中ID列表
					if (!haveIDs.Contains(selectedIDs[i + 1]))
					{
						for (int j = 0; j < EquipDecomposeItems.Count(); j++)
						{
							if (EquipDecomposeItems[j].EquipFragment == null && EquipDecomposeItems[j].Equip == null)
							{
								EquipDecomposeItems[j].SetFragData(dataSysUser.GetEquipFragView((int)selectedIDs[i + 1]));
								EquipDecomposeItems[j].EquipFragmentSelectCount = (int)selectedIDs[i + 2];
								break;
							}
						}
					}
				}
				else
				{
					if (!haveIDs.Contains(selectedIDs[i]))
					{
						for (int j = 0; j < EquipDecomposeItems.Count(); j++)
						{
							if (EquipDecomposeItems[j].EquipFragment == null && EquipDecomposeItems[j].Equip == null)
							{
								EquipDecomposeItems[j].SetData(ds.GetEquip(selectedIDs[i]));
								break;
							}
						}
					}
				}
            }
		}
		
		private void OnEquipSelect(List<long> selectedIDs)
		{
			// The parameter shadows the field; the entries are copied into the field's own list
			// rather than keeping the caller's list.
			this.selectedIDs.Clear();
			this.selectedIDs.AddRange(selectedIDs);
			RefreshUI();
		}

		void SetEquipResetCost(PBViewEquip viewEquip)
		{
			LabelEquipResetCost.text = GetEquipResetCost(viewEquip).ToString();
		}
		
		/// <summary>
		/// equipQualityResetMojo is read as pairs of quality and cost. For example, with
		/// [1,100,2,200,3,300], quality 3 matches at i=4 and the cost is 300. An unmatched quality
		/// falls back to index 1, the first pair's cost (100), and a null equipment costs 0.
		/// </summary>
		int GetEquipResetCost(PBViewEquip viewEquip)
		{
			int cash = 0;
			if (viewEquip != null)
			{
                int length = App.Game.ConfigureMgr.Cfg.globalConf.equipQualityResetMojo.Count;

                int index = 1;
                for (int i = 0; i < length; i += 2)
				{
					if (viewEquip.GetEquipQuality() == App.Game.ConfigureMgr.Cfg.globalConf.equipQualityResetMojo[i])
					{
                        index = i + 1;
                        break;
					}
				}

                cash = App.Game.ConfigureMgr.Cfg.globalConf.equipQualityResetMojo[index];
			}
			return cash;
		}
		
		/// <summary>
		/// Unlike ResetHeroItem, this also blanks the level and name labels and hides the frame
		/// images through SetFrameIconVisible.
		/// </summary>
		void ResetEquipItem(GameObject go)
        {
            LotteryItem lotteryItem = go.GetComponent<LotteryItem>();
            if (lotteryItem != null)
            {
			    lotteryItem.ClearItemInfoForAltar();
		        lotteryItem.Level.text = string.Empty;
				lotteryItem.NameText.text = string.Empty;
				SetPlusIconVisible(go, true);
                SetFrameIconVisible(go, false);
            }
        }

		/// <summary>
		/// Stores the equipment for OnEquipReset and redraws the slot, or leaves it empty when
		/// given null. The level is shown 1-based, so level 0 reads "Lv1".
		/// </summary>
		public void OnRefreshEquipReset(PBViewEquip viewEquip)
		{
			mResetEquipView = viewEquip;
            ResetEquipItem(GOEquipReset);
		    if (viewEquip != null)
            {
				LotteryItem lotteryItem = GOEquipReset.GetComponent<LotteryItem>();
                SetPlusIconVisible(GOEquipReset, false);
                SetFrameIconVisible(GOEquipReset, true);
                lotteryItem.IconBackGound.spriteName = UIUtils.GetEquipFrameByQuality(viewEquip.GetEquipQuality());
                lotteryItem.IconBackGoundTex.color = UIUtils.GetQualityColor(viewEquip.GetEquipQuality());
                lotteryItem.ViewEquip = viewEquip;
                lotteryItem.RefreshItemByGid(viewEquip.gid);
		        lotteryItem.Level.text = "Lv" + (viewEquip.level + 1).ToString();
                SetEquipResetCost(viewEquip);
            }
        }
		
		public void OnEquipReset()
		{
            DataSysUser du = App.Game.DataSysMgr.DataSysUser;
            // When no equipment is stored, the cost is 0, and the null check below ends the method
            // without sending a request.
            if (du.ViewUser.mojo < GetEquipResetCost(mResetEquipView))
            {
                ShopFrame.Instance.DealInsufficientMojo();
                return;
            }
			if (mResetEquipView != null)
			{
                HttpItemSender.SendEquipResetRequset(mResetEquipView.id, (msgReq, msgRsp) =>
				{
				    // On success, the stored equipment, cost label and slot are cleared before the
				    // reward frame is filled and scheduled.
				    if (msgRsp.equipReset.commonResponse.success)
				    {
				        mResetEquipView = null;
                        SetEquipResetCost(null);
                        ResetEquipItem(GOEquipReset);

					    //[注] 装备重置回滚ui
					    ReceiveRewardFrame receiveFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
					    receiveFrame.Rewards = msgRsp.equipReset.response.rewards;
					    receiveFrame.ViewType = ReceiveRewardFrame.ViewTypeForEquipReset;
                        Invoke("ShowRewardsUI", 0.5f);
				        PlayEffect();
				    }
				});
            }
		}

		/// <summary>
		/// Read from user data on every access, so each read gets the latest formation state.
		/// </summary>
		PBViewUserAdvanceFormation advanceFormation {
			get {
				return App.Game.DataSysMgr.DataSysUser.ViewUser.advanceFormation;
			}
		}

		// 融合攻略
		List<FormationSynthItem> advFormations = new List<FormationSynthItem>();
		/// <summary>
		/// Shows the next refresh cost and rebuilds the grid with one item per formation gid.
		/// repositionNow tells the UIGrid to lay out the new children.
		/// </summary>
		public void FormationTabClick() {
            RefreshFormationMojo.text = advanceFormation.nextMojo.ToString();
			FormationSynthGrid.RemoveAllChildren();
			advFormations.Clear();
            for (int index = 0; index < advanceFormation.advanceFormation.Count; ++index)
            {
				int gid = advanceFormation.advanceFormation[index];
				// Item views are made afresh on each refresh, since the grid's children were just
				// removed.
				FormationSynthItem formationSynth = index < advFormations.Count ? advFormations [index] : null;
				if (formationSynth == null) {
	                GameObject item = NGUITools.AddChild(FormationSynthGrid, FormationSynthItem);
					item.SetActive(true);
                    formationSynth = item.GetComponent<FormationSynthItem>();
					advFormations.Add(formationSynth);
				}
				formationSynth.RefreshUI (gid);
            }
			FormationSynthGrid.GetComponent<UIGrid>().repositionNow = true;
		}
		
		public void OnFormationRefresh() {
            DataSysUser du = App.Game.DataSysMgr.DataSysUser;
            // Refuses to refresh and sends the player to the shop handling when mojo is below the
            // shown cost. Otherwise it requests a shop refresh of this type and redraws the tab
            // when the response arrives.
            if (du.ViewUser.mojo < advanceFormation.nextMojo)
            {
                ShopFrame.Instance.DealInsufficientMojo();
                return;
            }
			int type = 1;
			HttpGeneralSender.SendPBShopRefreshMessage(type, () => {
				FormationTabClick();
			});
		}
		
		public void OnFormationTip() {
			// The localized text holds literal backslash-n sequences, which are turned into real
			// line breaks before display.
			string tip = MultilanguageMgr.GetMutiText("text_2474").Replace("\\n","\n");
			DescriptionDialogFrame.Instance.ShowDescriptionDialog(tip, string.Empty);
		}
}
