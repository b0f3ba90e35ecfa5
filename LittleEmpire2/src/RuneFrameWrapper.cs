/*
 * Shows every rune configured for one ability in an infinite list, with unlocked runes first and
 * locked ones after. Awake copies the list populator and the toggles from an XData binder when one
 * is present. InitUI calls ToggleSwitchNotice, which finds the first toggle that is on and passes
 * its ability to RefreshTable. RefreshTable keeps the last ability in currentAblityType and
 * rebuilds the list of gids only when the ability changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using config;

/// <summary>
/// Browses every rune configured for one ability, including runes that are not unlocked.
/// </summary>
public class RuneFrameWrapper : MonoBehaviour {

	public InfiniteListPopulator listPopulator;

	public UIToggle ToggleAtk;
	public UIToggle ToggleDef;
	public UIToggle ToggleAp;
	public UIToggle ToggleMagicArmor;
	public UIToggle ToggleHp;

	private PBAbilityType currentAblityType;


	//初始化 UI
	private void InitUI()
	{
		ToggleSwitchNotice();
	}

	//当接受的开关值改变时
	public void ToggleSwitchNotice()
	{
		// Every collider is switched back on first, so only the newly chosen toggle ends up
		// blocked. When no toggle is on, all stay clickable and the list keeps its current
		// content.
		RefershBoxColliders();

		// Only the first toggle that is on is used; its collider is turned off so it cannot be
		// clicked again.
		if(ToggleAtk.value)
		{
			ToggleAtk.GetComponent<BoxCollider>().enabled = false;
			RefreshTable(PBAbilityType.ATT);
		}
		else if(ToggleDef.value)
		{
			ToggleDef.GetComponent<BoxCollider>().enabled = false;
			RefreshTable(PBAbilityType.DEF);
		}
		else if(ToggleAp.value)
		{
			ToggleAp.GetComponent<BoxCollider>().enabled = false;
			RefreshTable(PBAbilityType.MAG);
		}
	    else if(ToggleMagicArmor.value)
	    {
	       
	        ToggleMagicArmor.GetComponent<BoxCollider>().enabled = false;
	        RefreshTable(PBAbilityType.MDEF);
	    }
		else if(ToggleHp.value)
		{
			ToggleHp.GetComponent<BoxCollider>().enabled = false;
			RefreshTable(PBAbilityType.HP);
		}
	}

	public void RefershBoxColliders()
	{
		ToggleAtk.GetComponent<BoxCollider>().enabled = true;
		ToggleDef.GetComponent<BoxCollider>().enabled = true;
		ToggleAp.GetComponent<BoxCollider>().enabled = true;
		ToggleMagicArmor.GetComponent<BoxCollider>().enabled = true;
		ToggleHp.GetComponent<BoxCollider>().enabled = true;
	}

	//刷新列表
	public void RefreshTable(PBAbilityType abilityType)
	{
		// Repeating the current ability is ignored, including the enum default on the first call.
		if(currentAblityType == abilityType)
			return;

		currentAblityType = abilityType;

		ArrayList resultArray = new ArrayList();
		List<PBHeroRuneConf> unlockedRuneConfs = new List<PBHeroRuneConf>();
		List<PBHeroRuneConf> lockedRuneConfs = new List<PBHeroRuneConf>();
		foreach (PBHeroRuneConf conf in App.Game.ConfigureMgr.Cfg.heroRuneConf) 
		{
			//跳过不是当前类型的符文
			if(conf.ability.Contains(abilityType) == false)
				continue;

			//分开存放 激活的符文和未激活的符文
			if(conf.GetCurrentQuality() == -1)
			{
				lockedRuneConfs.Add(conf);
				continue;
			}
			// A rune counts as unlocked when its current quality is anything other than -1.
			unlockedRuneConfs.Add(conf);
		}

		//已激活的符文有按照符文等级 递减排序 
		var chain = new CompareChain<PBHeroRuneConf>()
			.Add(item => item.GetCurrentAddAtt(abilityType), true)
				.Add(item => item.GetCurrentQuality(), true)
					.Add(item => item.gid);

		// Sorted by added attribute, then quality, then gid. For example, two runes adding 30 with
		// qualities 2 and 1 and one adding 20 come out as the quality-2 rune, the quality-1 rune,
		// then the 20.
		unlockedRuneConfs.Sort(chain);

		//未激活的符文按照 符文等级 ID 递减而已 
		chain = new CompareChain<PBHeroRuneConf>()
			.Add(item => item.GetCurrentAddAtt(abilityType), true)
					.Add(item => item.gid);
		// Locked runes all share quality -1, so only added attribute and gid decide their order.
		lockedRuneConfs.Sort(chain);

		
		//将未激活的放到激活的符文之后
		unlockedRuneConfs.AddRange(lockedRuneConfs);


		// Each entry is a single gid rather than a row of gids, so the populator gets one rune per
		// item.
		foreach (PBHeroRuneConf conf in unlockedRuneConfs) 
		{
			resultArray.Add(conf.gid);
		}
		
		(listPopulator as InfiniteListPopulator).InitTableView(resultArray);
	}


	private void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.RuneFrame,false);
	}
	#region override function
	void Awake(){
		XDataRuneFrameWrapper xBinder = GetComponent<XDataRuneFrameWrapper>();
		if (xBinder != null){
			enabled = xBinder.enabled;
				if (xBinder.listPopulator != null){
					listPopulator = xBinder.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
					if (listPopulator == null)
						listPopulator = xBinder.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
				}
			// All five toggles come from the binder because RefershBoxColliders and
			// ToggleSwitchNotice read each of them.
			ToggleAtk = xBinder.ToggleAtk;
			ToggleDef = xBinder.ToggleDef;
			ToggleAp = xBinder.ToggleAp;
			ToggleHp = xBinder.ToggleHp;
		    ToggleMagicArmor = xBinder.ToggleMagicArmor;
		}
	}
	#endregion
}
