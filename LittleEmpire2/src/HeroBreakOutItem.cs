/*
 * Shows one hero in a break-out display: the hero's icon, a texture tint by upgrade grade, a frame
 * by quality, and a given star count. Awake copies the widget references from an
 * XDataHeroBreakOutItem when one is attached.
 */
using UnityEngine;
using view;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

public class HeroBreakOutItem : MonoBehaviour {
	public UISprite SpHeroIcon; 
	public UISprite SpHeroTexture; 
	public UISprite SpFrame;
	public GameObject GoBreakOut;

	void Awake(){
		XDataHeroBreakOutItem dataComponent = gameObject.GetComponent<XDataHeroBreakOutItem>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			this.SpHeroIcon = dataComponent.SpHeroIcon;
			this.SpHeroTexture = dataComponent.SpHeroTexture;
			this.SpFrame = dataComponent.SpFrame;
			this.GoBreakOut = dataComponent.GoBreakOut;
		}
	}
	
	#region Public Method
	/// <summary>
	/// Looks up the hero by id in the warrior data system, then its warrior config by gid. If
	/// either lookup fails, the item is left unchanged. GoBreakOut must carry a RichIconView.
	/// HeroStar is passed straight to it as the star count.
	/// </summary>
	public void InitHeroBreakItem(long HeroId, int HeroStar)
	{
		DataSysWarrior dataWarrior = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys (DataSysID.DS_WARRIOR));
		view.PBViewHero viewHero =dataWarrior.GetHero(HeroId);
		if(viewHero !=null)
		{
			config.PBWarriorItemConf WarriorItemConf=LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(viewHero.gid);
			if(WarriorItemConf != null)
			{	
				SpHeroIcon.spriteName = viewHero.GetHeroIconName();
				SpHeroTexture.color = UIUtils.GetTextColorByHeroGrade(viewHero.upgrade);
				SpFrame.spriteName = UIUtils.GetHeroFrameByQuality(WarriorItemConf.GetQuality());
				RichIconView RichIconViewObj=GoBreakOut.GetComponent<RichIconView>();
				RichIconViewObj.SetStarCount(HeroStar);
			}
		}
	}
	#endregion
}
