/*
 * Lists newly activated runes in an infinite list and offers a jump to the full rune list. InitUI
 * copies the rune ids into an ArrayList, the type InitTableView takes. ShowAllRunes closes this
 * frame, rebuilds the rune quality map, sets the hero list to open in its all-runes mode, and
 * activates it. On the next frame it asks that frame's wrapper to run OnTabItemClick with 1, after
 * activation has been processed.
 */
using UnityEngine;
using System.Collections;
using LittleEmpire2.Base.InfiniteList;
using System.Collections.Generic;
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;

public class RuneActiveFrameWrapper : MonoBehaviour {
	public InfiniteListPopulator listPopulator;

	private	void InitUI(List<int> newRunes)
	{
		ArrayList array = new ArrayList();
		array.AddRange(newRunes);
		(listPopulator as InfiniteListPopulator).InitTableView(array);
	}

	#region override function
	void Awake(){
		XDataRuneActiveFrameWrapper xBinder = GetComponent<XDataRuneActiveFrameWrapper>();
		if (xBinder != null){
			enabled = xBinder.enabled;
				if (xBinder.listPopulator != null){
					// Reuses an InfiniteListPopulator already on the bound object and adds one
					// only if none exists.
					listPopulator = xBinder.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
					if (listPopulator == null)
						listPopulator = xBinder.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
				}
		}
	}
	#endregion
	
	private void CloseUI()
	{
	    App.Game.GUIFrameMgr.DeActive(GUIFrameID.RuneActiveFrame,false);
	}

	private void ShowAllRunes()
	{
	    CloseUI();

		var dsRune = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune);
		dsRune.ReBuildRuneQualityMap();

		HeroListFrame.eOpenModel = HeroListFrameOpenModel.eRuneTabAll;

		App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
	    this.ExecuteNextFrame(() => HeroListFrame.Instance.CallWapperFunction("OnTabItemClick", 1));
	}
}
