/*
 * Shows one rune's localized name and one list row for each of its quality levels.
 */
using UnityEngine;
using System.Collections;
using LittleEmpire2.Base.InfiniteList;
using System.Collections;
using LittleEmpire2.UnityEx;
using rpc;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
public class RuneInfomationFrameWrapper : MonoBehaviour {
	public InfiniteListPopulator listPopulator;
	public UILabel RuneName;

	private void RefreshUI(int gid)
	{
		ArrayList array = new ArrayList();

		PBHeroRuneConf conf = App.Game.ConfigureMgr.GetRuneConf(gid);
		RuneName.text = MultilanguageMgr.GetMutiText(conf.nameId);

		for (int i = 0; i < conf.qualityConf.Count; ++i) 
		{
			// Each row is the string "gid,qualityIndex": rune 1005 with three quality entries
			// gives "1005,0", "1005,1" and "1005,2".
			string str = gid.ToString() + ","+i.ToString();
			
			array.Add(str);
		}

		(listPopulator as InfiniteListPopulator).InitTableView(array);
	}

	#region override function
	void Awake(){
		XDataRuneInfomationFrameWrapper xBinder = GetComponent<XDataRuneInfomationFrameWrapper>();
		if (xBinder != null){
			enabled = xBinder.enabled;
				if (xBinder.listPopulator != null){
					// Reuses an InfiniteListPopulator already on the bound object and adds one
					// only if none exists.
					listPopulator = xBinder.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
					if (listPopulator == null)
						listPopulator = xBinder.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
				}
			RuneName = xBinder.RuneName;
		}
	}
    
	private void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.RuneInfomationFrame,false);
	}
	#endregion
}
