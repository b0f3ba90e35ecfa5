/*
 * A hero or soul-fragment tile used by several choice lists. The type field decides what a click
 * does. Normal tiles send the hero to battle. Hero-battle tiles check the carried-hero limit
 * first. Altar tiles add or remove the hero or soul in HeroAltarFrame and then refresh
 * HeroAltarChooseFrame's count. A soul tile makes a temporary hero view from its soul config and
 * reuses the hero setup, then shows how many fragments are still unplaced. Altar soul tiles also
 * react to a long press.
 */
using UnityEngine;
using view;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem.Extension;

public class HeroChooseItem : MonoBehaviour {
	
	public view.PBViewHero Info;
	public GameObject GOSelected;
	public GameObject GOSoulFlag;
	public UILabel LabelSoulNumber;
	private view.PBViewSoulFragment pbSoul;

	/// <summary>
	/// Starts as TypeForNormal; Awake may replace it with the value from the data component.
	/// </summary>
	public int type = TypeForNormal;
	public static int TypeForNormal =1;
	public static int TypeForAltarHero =2;
	public static int TypeForAltarSoul =3;
	public static int TypeForHeroBattle =4;

	/// <summary>
	/// Start runs after Awake, so a type copied from the data component takes effect here. Only
	/// altar soul tiles register, and the handler acts only on a long press; plain taps go through
	/// OnClick. Such tiles need a UIRepeatButton on the same object.
	/// </summary>
	void Start()
	{
		if(type == TypeForAltarSoul)
		{
			var repeat_btn = gameObject.GetComponent<UIRepeatButton>();
			repeat_btn.RegisterClickEvent((go, longPress) => {
				if(longPress)
				{
					OnAltarSoulClick();
				}
			});
		}
	}
	
	/// <summary>
	/// The label shows the fragments not yet placed. With 10 owned and 3 placed it shows 7. The
	/// tile is marked selected whenever any are placed.
	/// </summary>
	public void SoulNumberSet(int soulGid, int soulTotalCount)
	{
		var number = HeroAltarFrame.Instance.GetSoulNumber(soulGid);
		LabelSoulNumber.text = (soulTotalCount-number).ToString();
		SetSelected(number > 0);
	}

	/// <summary>
	/// pbSoul is stored before the hero overload runs, because that overload checks it to choose
	/// the star and level-icon branch. If the soul config is missing, only pbSoul is stored.
	/// </summary>
	public void InitHeroChooseItem(PBViewSoulFragment pbSoul)
	{
		this.pbSoul = pbSoul;
		
		var conf = App.Game.ConfigureMgr.GetSoulConf (pbSoul.gid);
		if(conf == null) {
			return;
		}
		PBViewHero viewHero = new PBViewHero();
		// Upgrade and level of 0 make the name carry no suffix and the level read "Lv1".
		viewHero.upgrade = 0;
		viewHero.gid = conf.recruitHeroId;
		viewHero.level = 0;
		
		InitHeroChooseItem(viewHero);
		
		//设置显示碎片信息
		GOSoulFlag.SetActive(true);
		LabelSoulNumber.gameObject.SetActive(true);
		SoulNumberSet(pbSoul.gid, pbSoul.count);
	}
	
	public void SetSelected(bool selected)
	{
		GOSelected.SetActive(selected);
	}
	
	public void InitHeroChooseItem(PBViewHero In)
	{
		Info = In;

		// In a crusade, a hero whose gid is in deadHeros gets the dead mask and no bars. A living
		// hero shows a full HP bar and an empty energy bar. Outside a crusade, the mask and bars
		// are hidden where assigned.
		if(HeroToBattleFrame.isOpenInCrusade)
		{
			DataSysUser dataUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER));
			var currCrusade = dataUser.ViewUser.crusade;
			if(currCrusade.deadHeros.Contains(In.gid))
			{
				DeadMask.SetActive(true);
				hpProgress.gameObject.SetActive(false);
				energyProgress.gameObject.SetActive(false);
			}else
			{
				DeadMask.SetActive(false);
				hpProgress.gameObject.SetActive(true);
				energyProgress.gameObject.SetActive(true);
				
				hpProgress.SetProgress(1, 0);
				energyProgress.SetProgress(0, 0);
			}
		}else
		{
			if(null != DeadMask)
			{
				DeadMask.SetActive(false);
			}
			if(null != hpProgress)
			{
				hpProgress.gameObject.SetActive(false);
			}
			if(null != energyProgress)
			{
				energyProgress.gameObject.SetActive(false);
			}
		}
		
		//设置主角图片
		config.PBWarriorItemConf warriorConf=App.Game.ConfigureMgr.GetWarriorConf(In.gid);
		// The main character's icon comes from the user's sex, not from the warrior config.
		if(warriorConf.IsMainCharacter())
		{
			DataSysUser dataUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER));
			HeadIcon.spriteName=UIUtils.GetUserHeroIconName(dataUser.ViewUser.userInfo.sex);
		}
		else
		{
			HeadIcon.spriteName = warriorConf.icon;	
		}
		
		var quality = warriorConf.GetQuality();
		BackIcon.color = UIUtils.GetBackgroundTextureByQuality(quality);
		
		// The level is shown 1-based, so level 4 reads "Lv5". An upgrade of 2 makes the name read
		// "name + 2".
		Level.text="Lv"+ (In.level+1).ToString();
		
		Name.text=In.GetName()+ (In.upgrade != 0 ? " + " + In.upgrade.ToString() : string.Empty);
		
		Name.color=UIUtils.GetTextColorByHeroQuality(quality);
		RichIconView RichIconViewObj=IconView.GetComponent<RichIconView>();
		//level icon - 突破等级
		if(pbSoul == null)
		{
			// Normal and altar tiles show star + 1 stars. Hero-battle tiles get no star call here.
			if(type == TypeForNormal)
			{
				RichIconViewObj.SetStarCount(In.star + 1);
			}
			else if (type == TypeForAltarHero || type == TypeForAltarSoul){
				RichIconViewObj.SetStarCount(In.star + 1);				
			}
			
			if(LevelIcon != null)
			{
				LevelIcon.spriteName = UIUtils.GetSpriteCardNameByHeroGrade (In.upgrade);
			}
		}
		else
		{
			// Soul tiles show no stars, and their level icon follows quality instead of upgrade
			// grade.
			RichIconViewObj.SetStarCount(0);
			
			if(LevelIcon != null)
			{
				LevelIcon.spriteName = UIUtils.GetSpriteCardNameByQuality(warriorConf.GetQuality());
			}
		}
		
		if(Border != null)
		{
			Border.spriteName = UIUtils.GetHeroFrameByQuality(quality);
		}
	}
	
	public UISprite HeadIcon;
	public UISprite LevelIcon;
	public UISprite BackIcon;
	public UISprite Border;
	public UILabel Level;
	public UILabel Name;
	public GameObject IconView;
	public GameObject DeadMask;
	public ProgressBarView hpProgress;
	public ProgressBarView energyProgress;
	
	private UnityEngine.Color GetQualityColor(int Quality)
	{
		return UIUtils.GetQualityColor(Quality);
	}
	
	/// <summary>
	/// Maps quality to a color. Qualities 0 and 1 are white, and 4 and 5 share one color. Any other
	/// value keeps the default white.
	/// </summary>
	private UnityEngine.Color GetLvQualityColor(int Quality)
	{
		UnityEngine.Color BorderColor=UnityEngine.Color.white;
		switch(Quality)
		{
		case 0:
		case 1:
			BorderColor = new Color(1.0f, 1.0f, 1.0f);
			break;
		case 2:
			BorderColor = new Color(0.3411765f, 0.7215686f, 0.0f);
			break;
		case 3:
			BorderColor = new Color(0.0627451f, 0.34901962f, 0.6f);
			break;
		case 4:
		case 5:
			BorderColor = new Color(0.7176471f, 0.0f, 0.8784314f);
			break;
		}
		
		return BorderColor;
	}

	void OnClick() {

		Debug.Log("---> type:"+type);
		// In a crusade, clicks on a dead hero's tile are ignored.
		if(HeroToBattleFrame.isOpenInCrusade && DeadMask.activeSelf)
		{
			return;
		}

		if(type == TypeForNormal)
		{
			HeroToFightMsg message = new HeroToFightMsg ("HeroToFightMsg");
			message.Info = Info;
			( App.Game.GUIFrameMgr.GUIMsgMgr).SendMsg (message);
		}else if(type == TypeForHeroBattle)
		{
			DataSysWarrior dataWarrior = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys (DataSysID.DS_WARRIOR)); 
			// When the carried heroes are full, nothing is sent; a toast built with the user's
			// battle count appears on the next frame. Otherwise the hero is sent and a confirming
			// toast follows on the next frame.
			if(dataWarrior.IsCarriedHerosFull())
			{
				this.ExecuteNextFrame(() => {
					LittleEmpire2.GameLogic.UI.UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1553"), App.Game.DataSysMgr.DataSysUser.GetBattleCount()),0.0f);	
				});
			}else
			{
				HeroToFightMsg message = new HeroToFightMsg ("HeroToFightMsg");
				message.Info = Info;
				( App.Game.GUIFrameMgr.GUIMsgMgr).SendMsg (message);
				this.ExecuteNextFrame(() => {
					LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1552"),0.0f);	
				});
			}

		}
		else if(type == TypeForAltarHero)
		{
			// Toggles the hero on the altar. An already placed hero is set to 0 and deselected.
			// Otherwise the hero is added with count 1, unless the placed count has reached
			// MaxUIPosition.
			var contains = HeroAltarFrame.Instance.ContainsItem(Info);
			if(contains) {
				HeroAltarFrame.Instance.SetNumberChange(Info, 0);
				SetSelected(false);
			}else {
				var total = HeroAltarFrame.Instance.GetAlreadyCount();
				if(total >= HeroAltarFrame.MaxUIPosition) {
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_818"),0.0f);
				}else {
					HeroAltarFrame.Instance.SetNumberChange(Info, 1);
					SetSelected(true);
				}
			}
			// Runs after every altar hero click, including the full-altar case.
			HeroAltarChooseFrame.Instance.SetSelectedNumber();
		}else if(type == TypeForAltarSoul)
		{
			OnAltarSoulClick();
		}
	}
	
	/// <summary>
	/// A soul not yet placed gets the whole owned count, if a position is free. A placed soul goes
	/// up by one per click until it reaches the lower of the owned count and MaxSetSoulCount; the
	/// next click then removes it. For example, with 3 owned and a limit of 5, the first click
	/// places 3 and the second removes them.
	/// </summary>
	private void OnAltarSoulClick()
	{
		var dataUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
		var contains = HeroAltarFrame.Instance.ContainsItem(pbSoul);
		var hasCount = dataUser.GetSoulNumber(pbSoul.gid);
		
		if(contains) {
			var putUpCount = HeroAltarFrame.Instance.GetSoulNumber(pbSoul.gid);
			if(putUpCount == Mathf.Min(hasCount, HeroAltarFrame.MaxSetSoulCount)) {
				HeroAltarFrame.Instance.SetNumberChange(pbSoul, 0);
				SetSelected(false);
			}else {
				HeroAltarFrame.Instance.SetNumberChange(pbSoul, putUpCount + 1);
			}

			// Refreshes the remaining count and the selection mark from the new placed count.
			SoulNumberSet(pbSoul.gid, hasCount);
		}else {
			var total = HeroAltarFrame.Instance.GetAlreadyCount();
			if(total >= HeroAltarFrame.MaxUIPosition) {
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_818"),0.0f);
				// A full altar returns before HeroAltarChooseFrame is refreshed.
				return;
			}else {
				HeroAltarFrame.Instance.SetNumberChange(pbSoul, hasCount);
				SoulNumberSet(pbSoul.gid, hasCount);
			}
		}
		HeroAltarChooseFrame.Instance.SetSelectedNumber();
	}
	/// <summary>
	/// Copies the serialized references from an XDataHeroChooseItem when one is attached. If the
	/// referenced progress objects have no ProgressBarView, one is added to each, so the bars are
	/// non-null whenever they are referenced.
	/// </summary>
	void Awake(){
		XDataHeroChooseItem dataComponent = gameObject.GetComponent<XDataHeroChooseItem>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			this.Info = dataComponent.Info;
			this.GOSelected = dataComponent.GOSelected;
			this.GOSoulFlag = dataComponent.GOSoulFlag;
			this.LabelSoulNumber = dataComponent.LabelSoulNumber;
			this.type = dataComponent.type;
			this.HeadIcon = dataComponent.HeadIcon;
			this.LevelIcon = dataComponent.LevelIcon;
			this.Border = dataComponent.Border;
			this.Level = dataComponent.Level;
			this.Name = dataComponent.Name;
			this.BackIcon = dataComponent.BackIcon;
			this.IconView = dataComponent.IconView;
			this.DeadMask = dataComponent.DeadMask;
			if(dataComponent.hpProgress != null)
			{
				this.hpProgress = dataComponent.hpProgress.gameObject.GetComponent<ProgressBarView>();
				if(this.hpProgress == null)
				{
					this.hpProgress = dataComponent.hpProgress.gameObject.AddComponent<ProgressBarView>();
				}
			}
			if(dataComponent.energyProgress != null)
			{
				this.energyProgress = dataComponent.energyProgress.gameObject.GetComponent<ProgressBarView>();
				if(this.energyProgress == null)
				{
					this.energyProgress = dataComponent.energyProgress.gameObject.AddComponent<ProgressBarView>();
				}
			}
		}
	}
}
