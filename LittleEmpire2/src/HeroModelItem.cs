/*
 * Shows a 3D hero model inside a UI panel. InitHeroModelItem releases any previous CharMaker, then
 * builds a new one from the warrior config for the hero's gid, using the player sex from
 * HeroToBattleFrame.Instance, and starts the load. Loading finishes in OnLoadHeroModel, which
 * parents, scales, rotates and layers the model and then asks the panel to redraw. OnDestroy
 * clears the current maker.
 */
using UnityEngine;
using LittleEmpire2.SkillPlayer;
using LittleEmpire2;
using config;
using LittleEmpire2.GameLogic.UI;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.UnityEx;

public class HeroModelItem : MonoBehaviour
{
	public GameObject HeroRoot;
	public GameObject Panel;
	
	private CharMaker heroMaker=null;
	private PBWarriorItemConf heroConf=null;
	
	/// <summary>
	/// Copied from the hero info at init and read in the load callback to pick the render layer.
	/// </summary>
	private int mGUIFrameId;
	
	void OnDestroy ()
	{
		DestroyModel ();
	}

	void DestroyModel()
	{
		if (heroMaker != null)
		{
			heroMaker.Clear();
			heroMaker = null;
		}
	}
	    
	public void InitHeroModelItem(BattleHeroInfo heroInfo)
    {    	
    	DestroyModel();
    	
		heroConf = App.Game.ConfigureMgr.GetWarriorConf(heroInfo.Hero.gid);
		
		// The third argument is true for any HeroPos other than 0; OnLoadHeroModel is the
		// completion callback.
		heroMaker = new CharMaker(heroConf, true, (heroInfo.HeroPos != 0), OnLoadHeroModel);
		heroMaker.Sex = HeroToBattleFrame.Instance.PlayerSex;
		heroMaker.Make();
		
		mGUIFrameId = heroInfo.FrameID;
    }

	private void OnLoadHeroModel(GameObject go, bool hasNormalMap)
	{
		// The load can complete after this component is disabled; the model is then left where the
		// loader put it.
		if (!enabled || go == null)
            return;
		
       	go.transform.parent = HeroRoot.transform;
		go.transform.localPosition = Vector3.zero;
		
		HeroRoot.transform.rotation=Quaternion.Euler(0 , 180, 0);
		
		DataSysWarrior heroDataSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
		PBViewHero viewHero = heroDataSys.GetHeroWithSameGid(heroConf.gid);
		
		Vector3 oldScale = go.transform.localScale;
		// Scale is the loaded scale times uiSize times a factor: 0.9 for gid 20000000 when that
		// hero's sex is 1, otherwise 0.85; with scale 1 and uiSize 2 that gives 1.8 or 1.7.
		if(heroConf.gid == 20000000 && ((PBViewHero) viewHero).GetSex() == 1)
		{//lord_E女性			
			go.transform.localScale = new Vector3(oldScale.x * heroConf.uiSize * 0.9f, oldScale.y * heroConf.uiSize * 0.9f , oldScale.z * heroConf.uiSize * 0.9f);
		}
		else
		{
			go.transform.localScale = new Vector3(oldScale.x * heroConf.uiSize * 0.85f, oldScale.y * heroConf.uiSize * 0.85f , oldScale.z * heroConf.uiSize * 0.85f);
		}
		HeroRoot.transform.rotation=Quaternion.Euler(0 , heroConf.uiDirection, 0);
		InvalidatePanel();
#region 武将技能武器特效  
		LogicObjFactory.SuitWarriorEffect(go, heroConf.effectDetailList);
#endregion
		// Only a model with a normal map inside frame 274 goes on the HeroInfo layer; every other
		// case uses HeroToBattle.
		if(!hasNormalMap)
		{
	    	 go.SetLayerRecursively(LayerMask.NameToLayer("HeroToBattle"));
		}
		else if(mGUIFrameId == 274)
		{
			 go.SetLayerRecursively(LayerMask.NameToLayer("HeroInfo"));
		}
		else
		{
			 go.SetLayerRecursively(LayerMask.NameToLayer("HeroToBattle"));
		}
	}

    void OnClick ()
    {
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new ClkHeroToBattleMsg("ClkHeroToBattleMsg"));
	}
	
	private void InvalidatePanel()
    {
        // SetDirty runs after a short Invoke delay, so the panel rebuilds after the model is
        // attached; Invoke finds the method by its name string, so renaming InvalidatePanelImpl
        // breaks this without a compile error.
        Invoke("InvalidatePanelImpl", 0.001f);
    }
	
	private void InvalidatePanelImpl()
    {
        Panel.GetComponent<UIPanel>().SetDirty();
    }
	void Awake()
	{
		XDataHeroModelItem mXData = GetComponent<XDataHeroModelItem>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.HeroRoot = mXData.HeroRoot;
			this.Panel = mXData.Panel;
		}
	}
}
