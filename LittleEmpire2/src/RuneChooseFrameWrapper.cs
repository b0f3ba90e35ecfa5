/*
 * Lets the player choose which owned runes to equip. Owned runes are shown three to a row in an
 * infinite list, with slot widgets for the chosen runes and lock icons for slots the player's
 * level has not opened. The choice lives in the rune data system's EquipedRune list: ChooseRune
 * toggles a gid in it, and RefreshSelectedRunes redraws the slots and asks the list rows to update
 * their selection mask. ConfirmRunChoose sends the list to the server and closes the frame on
 * success, while CloseUI rolls the list back before closing. Awake binds fields from a sibling
 * XData component, numbers the slots from 1 and hides them until InitUI shows them.
 */
using UnityEngine;
using System.Collections;
using System.Collections;
using LittleEmpire2.Base.InfiniteList;
using System.Collections.Generic;
using System.Collections;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
public class RuneChooseFrameWrapper : MonoBehaviour {
	public InfiniteListPopulator listPopulator;

	//三个选择的符文
	public RuneChooseItem[] SelectedRunes;

	/// <summary>
	/// Indexed by rune count minus one, so Locks[0] belongs to the first slot.
	/// </summary>
	public GameObject[] Locks;

	public UIToggle ToggleAtk;
	public UIToggle ToggleDef;
	public UIToggle ToggleAp;
	public UIToggle ToggleMagicArmor;
	public UIToggle ToggleHp;
	public UIToggle ToggleAll;

	public UILabel LabDefaultAlert;

	private PBAbilityType currentAblityType;
	/// <summary>
	/// Number of rune gids grouped into each list row.
	/// </summary>
	private int itemPerLine = 3;




	//初始化 UI
	private void InitUI()
	{
		ToggleSwitchNotice();
		RefreshSelectedRunes();

		// Maps each positive rune count to the user level that unlocks it. When a count appears
		// more than once, only its first config entry is kept.
		Dictionary<int,int> runeCntLvlConf = new Dictionary<int,int>();
		foreach (var runeCntToLvl in App.Game.ConfigureMgr.Cfg.levelConf) 
		{
			if( ! runeCntLvlConf.ContainsKey(runeCntToLvl.runeCount) 
				&& runeCntToLvl.runeCount > 0)
				runeCntLvlConf.Add(runeCntToLvl.runeCount,runeCntToLvl.userLevel);
		}

		DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		foreach (int runeCnt in runeCntLvlConf.Keys) 
		{
			// Example: if the config gives runeCount 3 at userLevel 10, a level 8 player sees
			// Locks[2] shown. Every configured count must be at most Locks.Length.
			Locks[runeCnt-1].SetActive(user.ViewUser.level < runeCntLvlConf[runeCnt]);
		}
	}

	public void ToggleSwitchNotice()
	{
		RefershBoxColliders();
		// RefershBoxColliders has just enabled this collider, so ToggleAll ends with its collider
		// off.
		ToggleAll.GetComponent<BoxCollider>().enabled = false;
		RefreshAllTable();

	}

	public void RefershBoxColliders()
	{
		ToggleAll.GetComponent<BoxCollider>().enabled = true;
	}

	//刷新列表
	public void RefreshAllTable()
	{
		var dsRune = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune);


		var dsUser = App.Game.DataSysMgr.DataSysUser;

		ArrayList array = new ArrayList();

		List<PBHeroRuneConf> runeConfs = new List<PBHeroRuneConf>();
		foreach (PBHeroRuneConf conf in App.Game.ConfigureMgr.Cfg.heroRuneConf) 
		{
			// Keeps only configs whose gid is in the user's rune list; FindIndex gives -1 for a
			// rune the user does not have.
			int index = dsUser.ViewUser.userAllRunes.FindIndex(e => e == conf.gid);
			if(index == -1)
				continue;

			runeConfs.Add(conf);
		}
		//按照符文星级奖符文排序
		var chain = new CompareChain<PBHeroRuneConf>()
			.Add(item => item.GetCurrentQuality(), true)
				.Add(item => item.gid);
		// Orders by current quality, with the flag given to that key, then by gid so runes of
		// equal quality keep a fixed order.
		runeConfs.Sort(chain);

		// Splits the sorted gids into rows of itemPerLine. With 7 runes and 3 per row, the rows
		// hold 3, 3 and 1 gids.
		for (int i = 0; i < runeConfs.Count; i+=itemPerLine) 
		{
			List<int> runeGids = new List<int>();
			for(int j= i; j < runeConfs.Count && j< i + itemPerLine; j++)
			{
				runeGids.Add(runeConfs[j].gid);
			}
			array.Add(runeGids);
		}


		// The empty-list alert shows only when no row was built.
		LabDefaultAlert.gameObject.SetActive(array.Count == 0? true : false);

		(listPopulator as InfiniteListPopulator).InitTableView(array);

	}

	//刷新列表
	public void RefreshTable(PBAbilityType abilityType)
	{
		// Skips the rebuild when the ability matches the last one filtered here; only this method
		// changes currentAblityType.
		if(currentAblityType == abilityType)
			return;

		currentAblityType = abilityType;

		var dsRune = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune);

		ArrayList resultArray = new ArrayList();
		List<PBHeroRuneConf> runeConfs = new List<PBHeroRuneConf>();
		foreach (PBHeroRuneConf conf in App.Game.ConfigureMgr.Cfg.heroRuneConf) 
		{
			// Here ownership comes from the rune data system: a current quality of -1 marks a rune
			// the player does not have.
			if(dsRune.GetCurrentRuneQuality(conf.gid) == -1)
				continue;

			if(conf.ability.Contains(abilityType) == false)
				continue;
			
			runeConfs.Add(conf);
		}

		//按照符文等级排序
		var chain = new CompareChain<PBHeroRuneConf>()
			.Add(item => item.GetCurrentAddAtt(abilityType), true)
				.Add(item => item.GetCurrentQuality(), true)
					.Add(item => item.gid);

		// Orders by the rune's current bonus for the chosen ability, then by quality, then by gid.
		runeConfs.Sort(chain);
        for (int i = 0; i < runeConfs.Count; i += itemPerLine)
        {
            List<int> runeGids = new List<int>();
            for (int j = i; j < runeConfs.Count && j < i + itemPerLine; j++)
            {
                runeGids.Add(runeConfs[j].gid);
            }
            resultArray.Add(runeGids);
        }
		
		LabDefaultAlert.gameObject.SetActive(resultArray.Count == 0? true : false);
		
		(listPopulator as InfiniteListPopulator).InitTableView(resultArray);
	}

	//当符文选择时
	private void ChooseRune(int gid)
	{
		DataSysRune dataRune = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;

		// Clicking an equipped rune removes it and clicking any other rune appends it. No count
		// limit is applied here, and RefreshSelectedRunes draws only the first
		// SelectedRunes.Length entries.
		if(dataRune.EquipedRune.Contains(gid))
		{
			dataRune.EquipedRune.Remove(gid);
		}
		else
		{
			dataRune.EquipedRune.Add(gid);
		}

		RefreshSelectedRunes();

	}

	private void RefreshSelectedRunes()
	{
		DataSysRune dataRune = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
		
		for (int i = 0; i< SelectedRunes.Length; ++i) 
		{
			// Each slot is first reset to its default, unselected look, then unlocked if its index
			// is below CanEquipedRuneCount, then filled if a rune is equipped at that index. With
			// 3 slots, an allowance of 2 and 1 rune equipped, slot 0 shows the rune, slot 1 is
			// empty but unlocked, and slot 2 keeps its lock state.
			SelectedRunes[i].gameObject.SetActive(true);

			SelectedRunes[i].RefreshRuneStatus(false);
			SelectedRunes[i].RefreshRuneDefault();
			if(i < dataRune.CanEquipedRuneCount())
			{
				SelectedRunes[i].RefreshRuneLockStatus(false);
			}
			if(i < dataRune.EquipedRune.Count)
			{
				SelectedRunes[i].RefreshChooseItem(dataRune.EquipedRune[i]);
				SelectedRunes[i].RefreshRuneStatus(true);
				SelectedRunes[i].RefreshRuneLockStatus(false);
			}

		}

		(listPopulator as InfiniteListPopulator).BroadcastMessage("RefreshSelectedMask",SendMessageOptions.DontRequireReceiver);
	}

	private void CloseUI()
	{
		// Runs RuneChooseFrame's roll-back of the equipped runes before closing; ConfirmRunChoose
		// closes without it.
		RuneChooseFrame.Instance.RollBackEquipedRunes();
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.RuneChooseFrame,false);
	}
	
	private void ConfirmRunChoose()
	{
		DataSysRune dataRune = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;

		HttpRuneSender.SendRuneChooseMessage(dataRune.EquipedRune,delegate(PBBaseMessage msgReq, PBBaseMessage msgRep) 
		{ 
			// Rune state is refreshed from the view user whether or not the server accepted the
			// choice. The frame closes, and the battle frame redraws its rune slots, only on
			// success.
			dataRune.RefreshCarruedRuneByViewUser();

			if(msgRep.equipRune.commonResponse.success)
			{
				App.Game.GUIFrameMgr.DeActive(GUIFrameID.RuneChooseFrame,false);
				if(App.Game.GUIFrameMgr.IsActive(GUIFrameID.BattleMainFrame))
					BattleMainFrame.Instance.CallWapperFunction("RefreshSelectedRunes",null);
			}
		});
	}
	#region override function
	void Awake(){
		XDataRuneChooseFrameWrapper xBinder = GetComponent<XDataRuneChooseFrameWrapper>();
		if (xBinder != null){
			enabled = xBinder.enabled;
				if (xBinder.listPopulator != null){
					listPopulator = xBinder.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
					if (listPopulator == null)
						listPopulator = xBinder.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
				}

				// Rebuilds the slot array at the binder's length, reusing or adding a
				// RuneChooseItem on each bound object; null binder entries stay null.
				this.SelectedRunes = new RuneChooseItem[xBinder.SelectedRunes.Length];
				for (int i = 0 ; i < xBinder.SelectedRunes.Length ; i++)
				{
					if (xBinder.SelectedRunes[i] != null)
					{
						SelectedRunes[i] = xBinder.SelectedRunes[i].gameObject.GetComponent<RuneChooseItem>();
			
						if (SelectedRunes[i] == null)
							SelectedRunes[i] = xBinder.SelectedRunes[i].gameObject.AddComponent<RuneChooseItem>();
					}
				}
			ToggleAll = xBinder.ToggleAll;

		    Locks = xBinder.Locks;
		    LabDefaultAlert = xBinder.LabDefaultAlert;
		}

		// Runs even when there is no binder, using the serialized SelectedRunes. Slots are
		// numbered from 1 and hidden until RefreshSelectedRunes shows them.
		for (int i = 0; i < SelectedRunes.Length; ++i)
		{
			SelectedRunes[i].Index = i + 1;
			SelectedRunes[i].gameObject.SetActive(false);
		}
	}
	#endregion
}
