/*
 * Drives an artifact-synthesis screen. InitUI pairs each target artifact gid with its materials,
 * using the configs the player's level unlocks plus the fragments the player owns. It sorts that
 * list and feeds one row per target to an InfiniteListPopulator, and indexes the same entries by
 * gid in combineDic and by row in indexToGidDic. artGidStack records the drill-down path of
 * selected gids, and the combiner shows its top. SynthesisArtifact sends the request; on success,
 * after moveToCenterTime, a refresh either steps back one level or rebuilds everything.
 */
using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

using System;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using view;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using System.Linq;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base;
public class ArtifactSynthesisFrameWrapper : MonoBehaviour
{
	public UIGrid ArtifactGrid;
	public GameObject ArtifactItem;
	public GameObject ArtifactCombineItem;
	public Transform ArtifactPanel;
	public Transform CombinePanel;
	public BoxCollider CombineButtonCollider;
	public BoxCollider InfoCollider;

	public GameObject arrowUp0;
	public GameObject arrowDown0;

	public GameObject effect;

	public ArtifactCombiner combiner;
	

	/// <summary>
	/// Row to scroll to and select; InitUI resets it to 0, then sets it to the row whose gid
	/// matches currentCombineGid.
	/// </summary>
	private static int currentCombineIndex = 0;
	/// <summary>
	/// Static, so the selection survives rebuilds; 0 means nothing chosen, and InitUI then takes
	/// the first sorted row's gid.
	/// </summary>
	public static int currentCombineGid = 0;
	
	
	public GameObject NoBattleBtn;
	public GameObject RemainTimeObj;
	public UILabel RemainTimeLabel;

	public UILabel CostLabel;
	public UILabel GrabProtectLabel;

	public static int currentQualityFilter = 0;
	
	/// <summary>
	/// Seconds between starting the combiner's synthesis animation and invoking the post-synthesis
	/// refresh.
	/// </summary>
	private float moveToCenterTime = 1f;
	
	/// <summary>
	/// Filled in Start from the ParticleSystems under effect; PlayEffect needs Start to have run
	/// first.
	/// </summary>
	private ParticleSystem[] particleSystem;
	/// <summary>
	/// Init data for the combiner, per target gid. InitUI rebuilds it, so RefreshCombine ignores
	/// gids that are not in the current list.
	/// </summary>
	private Dictionary<int, ArtifactCombiner.CombinerInfinitInitItem> combineDic = new Dictionary<int, ArtifactCombiner.CombinerInfinitInitItem>();
	/// <summary>
	/// The order of this list is the on-screen row order; EnsureArtComponentList finds keys by a
	/// linear scan.
	/// </summary>
	private List<KeyValuePair<int,List<IExtensible>>> artSynComponentList = new List<KeyValuePair<int, List<IExtensible>>>(); //材料物品列表，键值对组成
	
	private InfiniteListPopulator artListPopulator;
	/// <summary>
	/// Row index to target gid, used to pick the initially selected row.
	/// </summary>
	private Dictionary<int, int> indexToGidDic = new  Dictionary<int, int>();
	/// <summary>
	/// Path of selected gids: the bottom is the row picked in the list, deeper entries are
	/// materials picked in the combiner. AddStackItem refuses duplicates.
	/// </summary>
	public Stack<int> artGidStack = new Stack<int>();
	private int noWarItemGid = 50000008;
	/// <summary>
	/// Holds artGidStack across InitUI, which clears artGidStack; CacheGidStack fills it and
	/// RestoreStack replays it.
	/// </summary>
	public static Stack<int> cachedGidStack = new Stack<int>();
	/// <summary>
	/// Moving entries by popping reverses them: a stack of [A bottom, B, C top] becomes a cache of
	/// [C bottom, B, A top].
	/// </summary>
	public void CacheGidStack()
	{
		cachedGidStack.Clear();
		while(artGidStack.Count > 0)
		{
			cachedGidStack.Push(artGidStack.Pop());
		}
	}
	
	
	/// <summary>
	/// Popping the cache re-pushes A, then B, then C through AddStackItem, which restores the
	/// original order. Each push refreshes the combiner, so it ends on the top gid, which also ends
	/// as currentCombineGid.
	/// </summary>
	public void RestoreStack()
	{
		while(cachedGidStack.Count > 0)
		{
			currentCombineGid = cachedGidStack.Pop();
			AddStackItem(currentCombineGid);
		}
		cachedGidStack.Clear();
	}
	
	/// <summary>
	/// A gid already anywhere on the path is ignored, so the path never contains a loop.
	/// </summary>
	public void AddStackItem(int gid)
	{
		if(artGidStack.Contains(gid) == true)
		{
			return;
		}
		
		artGidStack.Push(gid);
		RefreshCombine(gid);
	}
	
	/// <summary>
	/// Stack.Pop throws InvalidOperationException when empty; TryPopOneStackItem guards against
	/// that.
	/// </summary>
	public void RemoveOneStackItem()
	{
		artGidStack.Pop();
	}

	/// <summary>
	/// Keeps the root selection: it only pops while more than one entry remains.
	/// </summary>
	public void TryPopOneStackItem()
	{
		if(artGidStack.Count <= 1)
			return;
		
		RemoveOneStackItem();
	}
	
	public void ClearStack()
	{
		artGidStack.Clear();
	}

	public void PlayEffect()
	{
		// Simulate(0) resets each system to time zero before Play, so every synthesis restarts the
		// effect from the beginning.
		for (int i = 0; i < particleSystem.Length; ++i)
		{
			particleSystem[i].Simulate(0);
			particleSystem[i].Play();
		}
	}

	private void RefreshUIData()
	{
		InitUI();
	}

	public void ShowInfo()
	{
		// The localized text holds line breaks as a literal backslash followed by n; Replace turns
		// them into real newlines.
		string info = MultilanguageMgr.GetMutiText("text_1112").Replace("\\n", "\n");
		DescriptionDialogFrame.Instance.ShowDescriptionDialog(info, string.Empty);
	}

	/// <summary>
	/// Rebuilds all list state from scratch; RefreshUIData calls it after a failed synthesis, and
	/// RefreshUIAfterCombine calls it when no parent level is left.
	/// </summary>
	private void InitUI()
	{
		//回到神装列表顶端
		currentCombineIndex = 0;
		artGidStack.Clear();

		// The populator lives on the grid's parent object.
		artListPopulator = ArtifactGrid.gameObject.transform.parent.gameObject.GetComponent<InfiniteListPopulator>();
		combineDic.Clear();
		artSynComponentList.Clear(); 
		indexToGidDic.Clear();

		DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;
		
		List<PBArtifactConf> artConflist = App.Game.ConfigureMgr.GetAllArtifactConf();
		
		//gid排序
		artConflist.Sort((PBArtifactConf a, PBArtifactConf b) =>
		                 {
			return a.gid - b.gid; 	
		});
		
		foreach(PBArtifactConf artConf in artConflist)
		{
			// An artifact above the player's level gets no row here, though an owned fragment
			// below can still add one.
			if(artConf.showLevel > dataUser.ViewUser.level)
			{
				continue;
			}
			
			artSynComponentList.Add(new KeyValuePair<int, List<IExtensible>>(artConf.gid, new List<IExtensible>()));
		}
		
		
		// Each fragment with a positive count joins the list of the artifact it synthesises into.
		// EnsureArtComponentList creates that entry if the level filter skipped it.
		foreach(PBViewArtifactFragment fragmentData in dataUser.ViewUser.heroArtFragments)
		{
			//过滤掉数量为0的碎片
			if(fragmentData.count <= 0)
			{
				continue;
			}


			PBArtifactFragmentConf fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(fragmentData.gid);	
			int artGid = fragmentConf.synthesisArtifactGid;
			
			List<IExtensible> gidCountItemList = EnsureArtComponentList(artGid);
			
			gidCountItemList.Add(fragmentData);
		}
		
		int tmpNum = 0;
		
		
		
		// Re-sorts by quality, then type, then gid as the last tie-breaker; this order fixes the
		// row indexes assigned in the loop below.
		artSynComponentList.Sort(new CompareChain<KeyValuePair<int, List<IExtensible>>>(true).Add((item)=>
		{
			return App.Game.ConfigureMgr.GetArtifactConf(item.Key).quality;
		},false).Add((item)=>
		{
			return App.Game.ConfigureMgr.GetArtifactConf(item.Key).type;
		},false).Add(item=>
		{
			return item.Key;
		}, false));

		// A cached path takes priority: its top is the root gid from before the rebuild, so the
		// same row gets selected again.
		if(cachedGidStack.Count > 0)
		{
			currentCombineGid = cachedGidStack.Peek();
		}

		ArrayList artDataList = new ArrayList();
		foreach(KeyValuePair<int, List<IExtensible>> item in artSynComponentList)
		{			
			int artGid = item.Key;
			List<IExtensible> combinArtOrFragmentList = item.Value;
			
			PBArtifactConf artConf = App.Game.ConfigureMgr.GetArtifactConf(artGid);
			
			ArtifactCombiner.CombinerInfinitInitItem combineInitItem = new ArtifactCombiner.CombinerInfinitInitItem();
			
			combineInitItem.index = tmpNum;
			combineInitItem.artifactGid = artGid;
			combineInitItem.artOrfragmentList = combinArtOrFragmentList;
			// Types 3 and 1 give model 2 and type 2 gives model 1; any other type leaves model at
			// its default.
			if (artConf.type == 3||artConf.type ==1)
			{
				combineInitItem.model=2;
			}
            else if (artConf.type ==2)
            {
                combineInitItem.model = 1;
            }
			
			// Dictionary.Add throws on a repeated key, so each gid must appear only once in
			// artSynComponentList.
			combineDic.Add(artGid, combineInitItem);
			//Artifact Data Start
			LootArtifactItem.LootArtInfinitInitItem artInitItem = new LootArtifactItem.LootArtInfinitInitItem();
			
			artInitItem.index = tmpNum;
			artInitItem.maxCount = artSynComponentList.Count;
			artInitItem.gid = artGid;
			artInitItem.level = 0;
			artInitItem.count = dataUser.GetMyArtifactTotalNum(artGid);
			artInitItem.canSyn = GameLogicUtil.CanThisArtifactBeSynthesis(artGid);
			// With no selection yet, the first row after sorting becomes the selection.
			if(currentCombineGid == 0)
			{
				currentCombineGid = artGid;
			}
			
			artDataList.Add(artInitItem);
			
			indexToGidDic.Add(tmpNum, artGid);
			
			// If the selected gid sits on the third row, currentCombineIndex becomes 2; a gid not
			// in the list leaves it at 0.
			if((currentCombineGid != 0) && (artGid == currentCombineGid))
			{
				currentCombineIndex = tmpNum;
			}
			
			//Artifact Data End
			
			tmpNum++;
		}
		
		// An out-of-range index falls back to row 0; an empty list initializes no table.
		if(artDataList.Count > currentCombineIndex)
		{
			artListPopulator.InitTableView(artDataList, currentCombineIndex);
		} else if(artDataList.Count > 0)
		{
			artListPopulator.InitTableView(artDataList, 0);
		}
		
		if(indexToGidDic.Count > 0)
		{
			// The stack was cleared above, so SelectArtifact skips its early return and always
			// pushes this root and refreshes the combiner. The delayed call repeats the highlight
			// broadcast 0.1 seconds later.
			SelectArtifact(indexToGidDic[currentCombineIndex]);
			Invoke("UpdateSelectedMark", 0.1f);
		}
		
		
		int artCount = artDataList.Count;

		// Scroll arrows appear only when there are more than four rows.
		bool arrowActive = artCount > 4;
		arrowUp0.SetActive(arrowActive);
		arrowDown0.SetActive(arrowActive);

		DataSysUser userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		// Config times are in seconds, and integer division gives whole hours; a negative start
		// hour wraps by adding 24, so -7200 becomes -2 and shows as hour 22.
		int protectStartHour = App.Game.ConfigureMgr.Cfg.globalConf.grabProtectStartTime/3600;
		int protectEndHour = App.Game.ConfigureMgr.Cfg.globalConf.grabProtectEndTime/3600;
		string startStr = UIUtils.GetLocalTimeViaHour(protectStartHour < 0 ? protectStartHour+24 : protectStartHour);
		string endStr = UIUtils.GetLocalTimeViaHour(protectEndHour);
		GrabProtectLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_633"),startStr,endStr);
		// Runs after SelectArtifact: the cached root is skipped as a duplicate, and the deeper
		// gids are pushed back on top of it.
		this.RestoreStack();
		this.UpdateWarAvoidItemTime();
		this.RefreshStamina ();
	}


	private void RefreshStamina()
	{
		DataSysUser userData = App.Game.DataSysMgr.DataSysUser;
		CostLabel.text = (App.Game.ConfigureMgr.Cfg.globalConf.grabCostPower).ToString() + " / " + (userData.ViewUser.power).ToString();
	}

	private void UpdateWarAvoidItemTime()
	{
		
		// CancelInvoke comes first so that running InitUI again never leaves two repeating
		// countdowns active.
		if(DataSysUser.WarAvoidLeftTimeSeconds > 0)
		{
			CancelInvoke("MinusOneSecond_WarAvoid");
			InvokeRepeating("MinusOneSecond_WarAvoid", 0.01f, 1f);
			RemainTimeObj.SetActive(true);
		} else{
			CancelInvoke("MinusOneSecond_WarAvoid");
			RemainTimeLabel.text = string.Empty;
			RemainTimeObj.SetActive(false);
		}
	}
	
	
	private void MinusOneSecond_WarAvoid()
	{
		if(DataSysUser.WarAvoidLeftTimeSeconds <= 0)
		{
			CancelInvoke("MinusOneSecond_WarAvoid");
			RemainTimeLabel.text = string.Empty;
			RemainTimeObj.SetActive(false);
			return ;
		}
		
		// Subtracts the real seconds since the last tick, truncated to int with a minimum of 1. A
		// 3.7 s gap after a pause subtracts 3; a 0.4 s gap subtracts 1.
		float currentTime =  Time.realtimeSinceStartup;	
		float timeDelta = currentTime - DataSysUser.WarAvoidPreviousSyncTime;
		DataSysUser.WarAvoidPreviousSyncTime = currentTime;
		int minusTime = (int)timeDelta;
		DataSysUser.WarAvoidLeftTimeSeconds = DataSysUser.WarAvoidLeftTimeSeconds - ((minusTime < 1) ? 1 : minusTime);
		RemainTimeLabel.text = SysUtil.ParseSecondsToTime(DataSysUser.WarAvoidLeftTimeSeconds);
	}
	
	public void ShowNoWar()
	{
		DataSysUser user = App.Game.DataSysMgr.DataSysUser;
		DataSysItem item = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);
		
		PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(noWarItemGid);
		string leftBtn = MultilanguageMgr.GetMutiText("text_452");
		string rightBtn = MultilanguageMgr.GetMutiText("text_453");
		DataSysShop shopDataSys = (DataSysShop)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP);
		PBStoreConf storeConf = App.Game.ConfigureMgr.GetStoreItemConf(noWarItemGid, 0);
		int price = shopDataSys.CalSingleShopItemMojo(noWarItemGid);
		// The price turns red when mojo is at or below it, so an exact match also shows red. The
		// second value is the unused item count, and the two buy/use methods are the dialog's
		// callbacks.
		UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_627"),
		                       false,
		                       "ui_common_icon_mojo",
		                       itemConf.icon,
		                       user.ViewUser.mojo <= price?"[ff0000]"+price.ToString():"[ffffff]"+price.ToString(),
		                       item.GetUnUsedItemCount(noWarItemGid).ToString(),
		                       leftBtn,
		                       rightBtn,
		                       string.Empty, null, BuyNoWarItem, UserNoWarItem);
	}
	
	public void OpenArtifactDict()
	{
		App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactDictFrame);
	}
	
	/// <summary>
	/// If the shop reports nothing left to buy, shows a toast and keeps the dialog open. Otherwise
	/// buys one unit when mojo suffices and closes the dialog without waiting for the reply. On
	/// success the callback writes the new unused count into the dialog and shows a toast.
	/// </summary>
	public void BuyNoWarItem()
	{
		DataSysUser user = App.Game.DataSysMgr.DataSysUser;
		int gid = noWarItemGid;
		
		PBStoreConf storeConf = App.Game.ConfigureMgr.GetStoreItemConf(gid, 0);
		int exChange = storeConf.dailyQuantity;
		if (ShopFrame.Instance.GetMaxBuyNumber(gid) <= 0)//该物品已购完
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1474"));
			return;
		}
		else
		{
			DataSysShop shopDataSys = (DataSysShop)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP);
			int price = shopDataSys.CalSingleShopItemMojo(gid);
			
			if (ShopFrame.Instance.HasEnoughMojo(price))
			{
				HttpItemSender.SendBuyItemRequsetWithCallback(gid, 0, 1, 
				                                              (PBBaseMessage req, PBBaseMessage msg)=>
				                                              {
					PBItemBuyMessage response = msg.itemBuy;
					if(response.commonResponse.success)
					{
						DataSysItem dataSystem = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);

						CommonDialogFrame.Instance.CallWapperFunction("SetValue2",dataSystem.GetUnUsedItemCount(gid).ToString());
						
						UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_820"));
					}
				});
			}
		}
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
	}
	
	/// <summary>
	/// Needs at least one unused copy; uses it through the bag's item-use path, then closes the
	/// dialog.
	/// </summary>
	public void UserNoWarItem()
	{
		DataSysUser user = App.Game.DataSysMgr.DataSysUser;
		PBViewItem item = user.GetUnUsedItem(noWarItemGid);
		if(null == item || item.count <= 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655"));
			return;
		}
		
		BagFrame.BagUseItem(item);
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
	}

	/// <summary>
	/// Returns the existing list for gid or appends a new empty entry, so callers always get a list
	/// they can add to.
	/// </summary>
	private List<IExtensible> EnsureArtComponentList(int gid)
	{
		List<IExtensible> gidCountItemList = null;
		
		foreach (KeyValuePair<int,List<IExtensible>> item in artSynComponentList)
		{
			if (item.Key == gid)
			{
				gidCountItemList = item.Value;
				break;
			}
		}
		
		if (gidCountItemList == null)
		{
			gidCountItemList = new List<IExtensible>();
			artSynComponentList.Add(new KeyValuePair<int, List<IExtensible>>(gid, gidCountItemList));
		}
		
		return gidCountItemList;
	}

	/// <summary>
	/// Gids with no combineDic entry are ignored.
	/// </summary>
	public void RefreshCombine(int gid)
	{
		if(combineDic.ContainsKey(gid))
		{
			combiner.InitiateByData(combineDic[gid]);
		}
	}
	
	/// <summary>
	/// Set by SynthesisArtifactOver just before the delayed scroll refresh reads it.
	/// </summary>
	int needToRefreshScrollGid;
	/// <summary>
	/// After a scroll is synthesised, empties that gid's material list and rebuilds its combiner
	/// fragmentList. The rebuilt list holds fragments with a nonzero count that synthesise into the
	/// scroll. It then steps back one level.
	/// </summary>
	void RefreshCombineUIAndDataAfterCombineScroll()
	{
		DataSysUser userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		foreach (KeyValuePair<int, List<IExtensible>> item in artSynComponentList)
		{
			if (item.Key == needToRefreshScrollGid)
			{	
				item.Value.Clear();
				break;
			}
		}

		List<PBViewArtifactFragment> gidCountItemList = new List<PBViewArtifactFragment>();
		foreach(PBViewArtifactFragment fragment in userData.ViewUser.heroArtFragments)
		{
			if (fragment.count == 0)
			{
				continue;
			}
			
			PBArtifactFragmentConf fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(fragment.gid);	
			int artGid = fragmentConf.synthesisArtifactGid;
			if (needToRefreshScrollGid != artGid)
			{
				continue;
			}
			
			gidCountItemList.Add(fragment);
		}
		// The indexer throws KeyNotFoundException if the scroll gid has no entry in combineDic.
		combineDic[needToRefreshScrollGid].fragmentList = gidCountItemList;

		PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(needToRefreshScrollGid);
		if (combineDic.ContainsKey(scrollConf.synthesisArt))
		{
			int scrollSynthesizedIndex = userData.ViewUser.scrolls.FindIndex(scroll =>
			{
				return scroll.gid == needToRefreshScrollGid;
			});
			foreach (IExtensible artifactItem in combineDic[scrollConf.synthesisArt].artOrfragmentList)
			{
				PBViewHeroArtifact tmpData = artifactItem as PBViewHeroArtifact;
				if (tmpData != null && ((GlobalType)tmpData.gid).IsScroll())
				{
					break;
				}
			}
		}
		
		TryPopOneStackItem();
		
		// Re-enables the input that SynthesisArtifact disabled.
		CombineButtonCollider.enabled = true;
		InfoCollider.enabled = true;
	}
	
	//合成神装后的界面刷新
	private void RefreshUIAfterCombine()
	{
		if(artGidStack.Count > 1)    //当装备合成完成之后需要弹出底部的标签
		{
			// Drops the finished material and rebuilds the parent's materials from current
			// ownership: scrolls matched by gid, and other materials by the first owned artifact
			// with that gid. A recipe that lists one gid twice adds that same first match twice.
			RemoveOneStackItem();
			int curGid = artGidStack.Peek();
			
			DataSysUser userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			List<IExtensible> gidCountItemList = new List<IExtensible>();
			PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(curGid);
			Dictionary<int, int> tmpMaterGidCout = new Dictionary<int, int>();
			foreach(PBArtifactSynthesisConf synConf in artifactConf.synConf)
			{
				int materialGid = synConf.gid;
				
				if(((GlobalType)materialGid).IsScroll() == true)
				{
					int index = userData.ViewUser.scrolls.FindIndex(scroll =>
					                                                {
						return scroll.gid == materialGid;
					});
					if (index != -1)
					{
						gidCountItemList.Add(userData.ViewUser.scrolls[index]);
					}
				}
				else 
				{
					PBViewHeroArtifact artifact = userData.ViewUser.artifacts.Find(artifactItem =>
					                                                               {
						return artifactItem.gid == materialGid;
					});
					if(null != artifact)
					{
						// tmpMaterGidCout gets the owned count of each material gid the first time
						// that gid is seen.
						if(tmpMaterGidCout.ContainsKey(artifact.gid) == false)
						{
							tmpMaterGidCout[artifact.gid] = userData.ViewUser.artifacts.Count(a => a.gid == artifact.gid);
						}
						if(tmpMaterGidCout[artifact.gid] > 0)
						{
							tmpMaterGidCout[artifact.gid]--;
						}
						
						gidCountItemList.Add(artifact);
					}
				}
				
			}
			// Changed in place, so the list object shared with artSynComponentList stays the same.
			combineDic[curGid].artOrfragmentList.Clear();
			combineDic[curGid].artOrfragmentList.AddRange(gidCountItemList);

		} else {
			
			// At the root there is no parent level to return to, so the whole list is rebuilt to
			// show the new counts.
			InitUI();
		
		}
		
		CombineButtonCollider.enabled = true;
		InfoCollider.enabled = true;
	}

	void Start()
	{
		particleSystem = effect.GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < particleSystem.Length; ++i)
		{
			// Leaves the effect idle until PlayEffect runs.
			particleSystem[i].Stop();
		}
	}

	public void SelectArtifact(int gid)
	{
		// Re-selecting the current gid is ignored only when just the root is on the stack. After
		// drilling into a material, tapping the root row resets the path to that root.
		if (currentCombineGid == gid)
		{
			if(artGidStack.Count == 1)
				return;
		}
		
		App.SoundMgr.Play("clickbutton");
		
		this.ClearStack();
		currentCombineGid = gid;
		UpdateSelectedMark();
		
		AddStackItem(gid);
		
	}
	
	//displayer用于关闭本界面点击
	void CloseLootUI()
	{
		currentCombineGid = 0;
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.LootFrame, false);
	}
	
	private void UpdateSelectedMark()
	{
		// Every row under the grid receives the selected gid; rows without a SelectArtifact method
		// are skipped.
		ArtifactGrid.BroadcastMessage("SelectArtifact", currentCombineGid, SendMessageOptions.DontRequireReceiver);
	}
	
	//合成确认按钮点击
	public void SynthesisArtifact()
	{
		// Both colliders stay disabled until a refresh re-enables them. The callback reads
		// currentCombineGid when the reply arrives, not when the request was sent. On a null
		// response the list is rebuilt and the combine button is re-enabled.
		if (GameLogicUtil.CanThisArtifactBeSynthesis(currentCombineGid))
		{
			CombineButtonCollider.enabled = false;
			InfoCollider.enabled = false;
			
			HttpLootListSender.SendPBSynthesisArtifactRequest(currentCombineGid, response =>
			                                                  {
				if(response != null)
				{
					SynthesisArtifactOver(currentCombineGid);
				} else {
					RefreshUIData();
					CombineButtonCollider.enabled = true;
				}			
			}			
			                                                  );
			
		} else {
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_638"));
			return;
		}

	}
	
	private void SynthesisArtifactOver(int gid)
	{
		combiner.SynthesisArtifact(gid);
		// Scroll gids take the scroll refresh and other gids the step-back refresh, both run
		// moveToCenterTime seconds after combiner.SynthesisArtifact starts.
		if(((GlobalType)gid).IsScroll() == true)
		{
			needToRefreshScrollGid = gid;
			Invoke("RefreshCombineUIAndDataAfterCombineScroll", moveToCenterTime);
		}
		else 
		{
			Invoke("RefreshUIAfterCombine", moveToCenterTime);
		}
		PlayEffect();
		
		App.SoundMgr.Play(AudioResources.levelup);
		
		
		// Advances the newbie guide only when its arrow targets the confirm button.
		if ((App.Game.NewbieGuideMgr.ActiveNewbieGuide != null) && 
		    (App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "ConfirmButton"))
		{
			App.Game.NewbieGuideMgr.NextStep();
		}
		
		if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroInformationFrame))
		{
			HeroInformationFrame.Instance.Refresh();
		}

		if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ArtifactSingleListFrame))
		{
			ArtifactSingleListFrame.Instance.RefreshList();
		}

		
	}
	
	private void SelectSubArtComponent(int artifactGid)
	{
		// currentCombineGid changes even when AddStackItem ignores a gid already on the path.
		currentCombineGid = artifactGid;
		AddStackItem(artifactGid);
	}
	
	private void JumpToScrollPage(int artifactGid)
	{
		// Passes the gid to the static field on LootFrameWrapper, then activates the loot frame.
		LootFrameWrapper.currentCombineGid = artifactGid;
		App.Game.GUIFrameMgr.Active(GUIFrameID.LootFrame);
	}
	
	private void ShowGameDetail()
	{
		string info = MultilanguageMgr.GetMutiText("text_1000").Replace("\\n", "\n");
		DescriptionDialogFrame.Instance.ShowDescriptionDialog(info, string.Empty);
	}
	
	void Awake()
	{
		// If a companion XData component exists, copies its enabled state and references. The
		// combiner reuses or adds an ArtifactCombiner on the referenced object, and artGidStack
		// becomes the companion's own stack object.
		XDataArtifactSynthesisFrameWrapper xData = GetComponent<XDataArtifactSynthesisFrameWrapper>();
		if (xData != null)
		{
			this.enabled = xData.enabled;
			
			this.ArtifactGrid = xData.ArtifactGrid;
			this.ArtifactItem = xData.ArtifactItem;
			this.ArtifactCombineItem = xData.ArtifactCombineItem;
			this.ArtifactPanel = xData.ArtifactPanel;
			this.CombinePanel = xData.CombinePanel;
			this.CombineButtonCollider = xData.CombineButtonCollider;
			this.InfoCollider = xData.InfoCollider;
			this.arrowUp0 = xData.arrowUp0;
			this.arrowDown0 = xData.arrowDown0;
			this.effect = xData.effect;
			
			if(null != xData.combiner)
			{
				this.combiner = xData.combiner.gameObject.GetComponent<ArtifactCombiner>();
				if(null == this.combiner)
					this.combiner = xData.combiner.gameObject.AddComponent<ArtifactCombiner>();
			}
			
			this.artGidStack = xData.artGidStack;
			this.NoBattleBtn = xData.NoBattleBtn;
			this.RemainTimeObj = xData.RemainTimeObj;
			this.RemainTimeLabel = xData.RemainTimeLabel;

			this.CostLabel = xData.CostLabel;
			this.GrabProtectLabel = xData.GrabProtectLabel;
		}
	}
}
