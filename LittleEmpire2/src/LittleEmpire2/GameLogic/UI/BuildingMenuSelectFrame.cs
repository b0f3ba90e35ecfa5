/*
 * Drives the pop-up action menu shown over a selected building: it fills a name label, lays out up
 * to eight buttons in a centred row and turns each button's GUI message into the matching game
 * action. A caller sets SelectObj, activates the frame and then calls one of the Show*Select
 * methods, each of which first hides every button and then shows the ones that fit the building's
 * type and upgrade state. The four feature buttons mean different things per building type, so
 * each feature handler switches on the same type again to choose a frame, shop or toast. The Clked
 * flag lets at most one button press act per activation. Every handler deselects the building
 * before doing its work.
 */
using System;

using LittleEmpire2.Base.Network;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.GameEvent;

namespace LittleEmpire2.GameLogic.UI
{
	/// <summary>
	/// Menu frame for the building under selection; the static Instance points at the most recently
	/// constructed menu so other code can reach it without going through the frame manager.
	/// </summary>
	class BuildingMenuSelectFrame: GUIFrame
	{
		/// <summary>
		/// Set in the constructor, so it refers to the last BuildingMenuSelectFrame created.
		/// </summary>
		public static BuildingMenuSelectFrame Instance;
		/// <summary>
		/// Building the menu acts on. Active, the Show*Select methods and every handler read its
		/// SampleBuildingDataComp, so it must be set before any of them runs.
		/// </summary>
		public LogicObj SelectObj =null;
    /// <summary>
    /// Set by the first button handler and cleared again only by Active, so a second tap or message
    /// during one activation is ignored.
    /// </summary>
    private bool Clked = false;
	
		/// <summary>
		/// Horizontal distance between neighbouring button centres in the menu row; the Show*
		/// helpers multiply button slots by it.
		/// </summary>
		private int MenuOffset=146;
		/// <summary>
		/// Configures the frame as non-modal, with no scene blur and no show animation, so the menu
		/// pops up over the city view without dimming it.
		/// </summary>
		public BuildingMenuSelectFrame (int id) : base (id)
		{
			Instance=this;
			isModal=false;
			needBlurScene=false;
			haveShowAnimation=false;
		}
  	public static bool NeedShowRedMark_Hero = false;
		/// <summary>
		/// Binds each button's message name, hashed with SysUtil.StringToHash, to its handler;
		/// UnRegisterHandlers must remove the same eight pairs with the same delegates.
		/// </summary>
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("SellBuildingMsg"), HandleSellBuildingMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("TransformBuildingMsg"), HandleTransformBuildingMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("UpgradeBuildingMsg"), HandleUpgradeBuildingMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("SpeedupMsg"), HandleSpeedupMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("BuildingFeatureMsg"), HandleBuildingFeatureMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("BuildingFeature2Msg"), HandleBuildingFeature2Msg);
			mgr.RegisterHandler(SysUtil.StringToHash("BuildingFeature3Msg"), HandleBuildingFeature3Msg);
			mgr.RegisterHandler(SysUtil.StringToHash("BuildingFeature4Msg"), HandleBuildingFeature4Msg);
		}
		
		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("SellBuildingMsg"), HandleSellBuildingMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("TransformBuildingMsg"), HandleTransformBuildingMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("UpgradeBuildingMsg"), HandleUpgradeBuildingMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("SpeedupMsg"), HandleSpeedupMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingFeatureMsg"), HandleBuildingFeatureMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingFeature2Msg"), HandleBuildingFeature2Msg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingFeature3Msg"), HandleBuildingFeature3Msg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingFeature4Msg"), HandleBuildingFeature4Msg);
		}
		
		/// <summary>
		/// Re-arms the one-press guard, then writes the building's localized name into NameLabel.
		/// For the listed building types a level suffix is added, shown as stored level + 1, so a
		/// level of 0 reads "Lv1".
		/// </summary>
		public override void Active ()
		{
   	  Clked=false;
			base.Active ();
			if(SelectObj!=null)
			{
				Transform txt=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/NameLabel");
				UILabel label=txt.gameObject.GetComponent<UILabel>();
				// The building's type chosen here also picks the configuration row that supplies
				// nameId.
				SampleBuildingDataComp buildingCom=SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp)as SampleBuildingDataComp;
				config.PBBuildingConf conf=App.Game.ConfigureMgr.GetBuildingConf(buildingCom.BuildingData.type);
				if(buildingCom.BuildingData.type==10000002||buildingCom.BuildingData.type==10000003|| buildingCom.BuildingData.type==10000004||
				   buildingCom.BuildingData.type==10000011||buildingCom.BuildingData.type==10000013||buildingCom.BuildingData.type==10000008
				   ||buildingCom.BuildingData.type==10000010||buildingCom.BuildingData.type==10100003||buildingCom.BuildingData.type==10100004||
				   buildingCom.BuildingData.type==10100013||buildingCom.BuildingData.type== 10100016||
				   buildingCom.BuildingData.type==10100009)
					label.text=MultilanguageMgr.GetMutiText(conf.nameId)+"   Lv"+(buildingCom.BuildingData.level+1).ToString();
				else
					label.text=MultilanguageMgr.GetMutiText(conf.nameId);
			}
		}
		/// <summary>
		/// Returns true when any equipment fragment the user owns has reached the synthesisCount
		/// from its configuration; an empty fragment list gives false.
		/// </summary>
		public bool NeedShowRedMarkEquipFragment()
		{
			DataSysUser userSys=(DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);	
			foreach (var item in userSys.ViewUser.equipFragments)
			{
				config.PBEquipFragmentConf equipFragmentConf=App.Game.ConfigureMgr.GetEquipFragmentConf(item.gid);
				if(item.count>=equipFragmentConf.synthesisCount)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true when the small recruit cooldown has run out and today's custom recruit
		/// count is still under maxDailyCount from tavern configuration 0, or when the middle
		/// recruit cooldown has run out. A small recruit that has used up its daily count still
		/// falls through to the middle check.
		/// </summary>
		public bool NeedShowRedMarkRecruit()
		{
			if(DataSysHeroRecruit.smallRecruitCDLeftSeconds<=0)
			{
				config.PBTavernConf cfg = App.Game.ConfigureMgr.GetTavernConf(0);
				if(DataSysHeroRecruit.DailyCustomRecuritNum<cfg.maxDailyCount)
					return true;
			}
			if(DataSysHeroRecruit.middleRecruitCDLeftSeconds<=0)
				return true;
			return false;
			
		}
		/// <summary>
		/// Changes the sprite on the first feature button's Icon child; the call does nothing if
		/// the child is missing. The three sibling setters below follow the same pattern for the
		/// other feature buttons.
		/// </summary>
		private void SetFeatureIcon(string strF)
		{
			Transform icon=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature/Icon");
			
			if(icon!=null)
			{
				UISprite sp=icon.gameObject.GetComponent<UISprite>();
				sp.spriteName=strF;
			}
		}
		private void SetFeature2Icon(string strF)
		{
			Transform icon=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature2/Icon");
			
			if(icon!=null)
			{
				UISprite sp=icon.gameObject.GetComponent<UISprite>();
				sp.spriteName=strF;
			}
		}
		private void SetFeature3Icon(string strF)
		{
			Transform icon=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature3/Icon");
			
			if(icon!=null)
			{
				UISprite sp=icon.gameObject.GetComponent<UISprite>();
				sp.spriteName=strF;
			}
		}
		private void SetFeature4Icon(string strF)
		{
			Transform icon=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature4/Icon");
			
			if(icon!=null)
			{
				UISprite sp=icon.gameObject.GetComponent<UISprite>();
				sp.spriteName=strF;
			}
		}
		/// <summary>
		/// Sets the caption of the first feature button; used right after ShowBuildingFeature so
		/// the button's meaning fits the building type.
		/// </summary>
		private void SetFeatureText(string str)
		{
			Transform txt=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature/Label");
			
			if(txt!=null)
			{
				UILabel label=txt.gameObject.GetComponent<UILabel>();
				label.text=str;
			}
			
		}
		private void SetFeature2Text(string str)
		{
			Transform txt=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature2/Label");
			
			if(txt!=null)
			{
				UILabel label=txt.gameObject.GetComponent<UILabel>();
				label.text=str;
			}
			
		}
		private void SetFeature3Text(string str)
		{
			Transform txt=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature3/Label");
			
			if(txt!=null)
			{
				UILabel label=txt.gameObject.GetComponent<UILabel>();
				label.text=str;
			}
			
		}
		private void SetFeature4Text(string str)
		{
			Transform txt=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature4/Label");
			
			if(txt!=null)
			{
				UILabel label=txt.gameObject.GetComponent<UILabel>();
				label.text=str;
			}
			
		}
		/// <summary>
		/// Deactivates all eight menu buttons so each Show*Select starts from an empty row. Every
		/// child path is looked up directly, so each of the eight buttons must exist under MenuPos.
		/// </summary>
		private void HideAll()
		{
			if(this.root!=null)
			{
				Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonSellBuilding");
				menu.gameObject.SetActive(false);
				menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonSpeedup");
				menu.gameObject.SetActive(false);
				menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonTransform");
				menu.gameObject.SetActive(false);
				menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonUpgrade");
				menu.gameObject.SetActive(false);
				menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature");
				menu.gameObject.SetActive(false);	
				menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature2");
				menu.gameObject.SetActive(false);	
				menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature3");
				menu.gameObject.SetActive(false);	
				menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature4");
				menu.gameObject.SetActive(false);			
			}	
		}
		/// <summary>
		/// Places the upgrade button at slot Index of Max and shows it. For even Max, x = (Index -
		/// Max/2) * 146 - 73: with Max 4, slots 1..4 land at -219, -73, 73, 219. For odd Max, x =
		/// (Index - (Max/2 + 0.5)) * 146: with Max 3 the slots land at -146, 0, 146, and with Max 1
		/// at 0. The row is centred on MenuPos only when Max equals the number of buttons actually
		/// shown. The other Show* helpers use the same placement.
		/// </summary>
		private void ShowUpgrade(int Index,int Max)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonUpgrade");
			Vector3 pos=menu.localPosition;
			// Even counts need a half-offset because no button sits on the centre line; odd counts
			// put the middle button at x = 0.
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		private void ShowSell(int Index,int Max)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonSellBuilding");
			Vector3 pos=menu.localPosition;
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		private void ShowTransform(int Index,int Max)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonTransform");
			Vector3 pos=menu.localPosition;
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		private void ShowSpeedUp(int Index,int Max)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonSpeedup");
			Vector3 pos=menu.localPosition;
			
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		
		/// <summary>
		/// Places and shows the first feature button like ShowUpgrade, and first sets its Indicator
		/// sprite alpha to 1 or 0, so the badge is either fully shown or hidden. The Indicator
		/// child must exist, because its sprite is used without a null check.
		/// </summary>
		private void ShowBuildingFeature(int Index,int Max,bool showIndicator=false)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature");
			Transform indicator=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature/Indicator");
			indicator.GetComponent<UISprite>().alpha=showIndicator?1:0;
			
			Vector3 pos=menu.localPosition;
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		
		private void ShowBuildingFeature2(int Index,int Max,bool showIndicator=false)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature2");
			Transform indicator=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature2/Indicator");
			indicator.GetComponent<UISprite>().alpha=showIndicator?1:0;
			
			Vector3 pos=menu.localPosition;
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		
		private void ShowBuildingFeature3(int Index,int Max,bool showIndicator=false)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature3");
			Transform indicator=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature3/Indicator");
			indicator.GetComponent<UISprite>().alpha=showIndicator?1:0;
			
			Vector3 pos=menu.localPosition;
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		
		private void ShowBuildingFeature4(int Index,int Max,bool showIndicator=false)
		{
			Transform menu=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature4");
			Transform indicator=root.transform.FindChild("Camera/Anchor/Panel/MenuPos/ButtonFeature4/Indicator");
			indicator.GetComponent<UISprite>().alpha=showIndicator?1:0;
			
			Vector3 pos=menu.localPosition;
			if(Max%2==0)
			{
				pos.x=(Index-((int)Max/2))*MenuOffset-MenuOffset/2;
				menu.localPosition=pos;
			}
			else
			{
				pos.x=(Index-(Max/2f+0.5f))*MenuOffset;
				menu.localPosition=pos;
			}
			menu.gameObject.SetActive(true);
		}
		
		/// <summary>
		/// Builds the menu for an idle building. A building counts as maxed when no upgrade
		/// configuration exists for level + 1, and then the Upgrade button is dropped and the rest
		/// shift down one slot with a smaller Max. Some types open a full frame straight away
		/// instead of showing buttons, and types not listed leave every button hidden.
		/// </summary>
		public void ShowNormalSelect()
		{
			
            HideAll();
			SampleBuildingDataComp buildingCom=(SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp)as SampleBuildingDataComp);
         
			bool bMax=false;
			config.PBBuildingUpgradeConf levelUpConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(buildingCom.BuildingData.type, buildingCom.BuildingData.level+1);
			if (levelUpConf==null)
			{
				bMax=true;
			}
			
			GlobalType type=(GlobalType)buildingCom.BuildingData.type;
			// Decoration buildings share one layout regardless of their exact type: Upgrade, Sell
			// and an info feature button, or Sell and info once maxed.
			if(type.IsDecoBuilding())
			{
				if(bMax==false)
				{
					ShowUpgrade(1,3);
					ShowSell (2,3);
					ShowBuildingFeature(3,3,false);
					SetFeatureIcon("icon_info");
					SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
				}
				else
				{
					ShowSell (1,2);
					ShowBuildingFeature(2,2,false);
					SetFeatureIcon("icon_info");
					SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
				}
				
			}
			else
			{
				switch(type)
				{
				// For this type and the others that call GUIFrameMgr.Active here, no buttons are
				// shown at all; selecting the building goes straight to its frame.
				case GlobalType.Castle:
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.CastleFrame);
					break;
				}
				case GlobalType.Goldmine:
				{
					// The info feature button here maps to index 0 in HandleBuildingFeatureMsg,
					// which opens the info frame for this type.
					if(bMax==false)
					{
						ShowUpgrade(1,2);
						ShowBuildingFeature(2,2,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
					}
					else
					{
						ShowBuildingFeature(1,1,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
					}
					break;
				}
				case GlobalType.Residence:
				{
					if(bMax==false)
					{
						ShowUpgrade(1,3);
						ShowSell (2,3);
						ShowBuildingFeature(3,3,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
					}
					else
					{
						ShowSell (1,2);
						ShowBuildingFeature(2,2,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
					}
					break;
				}
				// This case shows no feature button, so only Upgrade and Sell appear, or Sell
				// alone once maxed.
				case GlobalType.Warehouse:
				{
					if(bMax==false)
					{
						ShowUpgrade(1,2);
						ShowSell (2,2);
					}
					else
					{
						ShowSell (1,1);
					}
					break;
				}
				// Feature and Feature2 here both need their icon and caption set after the button
				// is shown, because the same buttons carry other meanings for other types.
				case GlobalType.Forgingshop:	// 装备升级
				{
					ShowBuildingFeature(1,2,false);
					SetFeatureIcon("icon_equipup");
					SetFeatureText(MultilanguageMgr.GetMutiText("text_535"));
					ShowBuildingFeature2(2,2,false);
					SetFeature2Icon("icon_equipfragment");
					SetFeature2Text(MultilanguageMgr.GetMutiText("text_1027"));
					break;
				}
				case GlobalType.HeroTavern:		// 英雄酒馆
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroFrame);
					break;
				}
				case GlobalType.TrainingInstitute:
				{
					// The Feature2 badge is driven by IndicatorMgr only while the building can
					// still be upgraded; the maxed layout always passes false.
					if(bMax==false)
					{
						ShowUpgrade(1,4);
						ShowSell (2,4);
						ShowBuildingFeature(3,4,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						// Asks IndicatorMgr whether button slot 3 of this building type should
						// carry a badge; slot 3 is the Feature2 button in the four-button layout.
						bool showIndicator=App.Game.IndicatorMgr.GetBuildingButtonFlag((int)GlobalType.TrainingInstitute,3);
						ShowBuildingFeature2(4,4,showIndicator);
						SetFeature2Icon("icon_soldierup");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_568"));
					}
					else
					{
						ShowSell (1,3);
						ShowBuildingFeature(2,3,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						ShowBuildingFeature2(3,3,false);
						SetFeature2Icon("icon_soldierup");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_568"));
					}
					break;
				}
				case GlobalType.Knowledgetrees:
				{
					if(bMax==false)
					{
						ShowUpgrade(1,4);
						ShowSell (2,4);
						ShowBuildingFeature(3,4,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						bool showIndicator=App.Game.IndicatorMgr.GetBuildingButtonFlag((int)GlobalType.Knowledgetrees,3);
						ShowBuildingFeature2(4,4,showIndicator);
						SetFeature2Icon("icon_soldierup");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_568"));
					}
					else
					{
						ShowSell (1,3);
						ShowBuildingFeature(2,3,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						ShowBuildingFeature2(3,3,false);
						SetFeature2Icon("icon_soldierup");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_568"));
					}
					break;
				}
				case GlobalType.HeroAltar: // 英雄祭坛
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroAltarFrame);
					break;
				}
				case GlobalType.GemFactory:		// 宝石工坊
				{
					ShowBuildingFeature(1,2,false);
					SetFeatureIcon("icon_gemreback");
					SetFeatureText(MultilanguageMgr.GetMutiText("text_1029"));
					// Slot 1 is the index passed for the gem shop button in this two-button
					// layout.
					bool showIndicator=App.Game.IndicatorMgr.GetBuildingButtonFlag((int)GlobalType.GemFactory,1);
					ShowBuildingFeature2(2,2,showIndicator);
					SetFeature2Icon("icon_gemshop");
					SetFeature2Text(MultilanguageMgr.GetMutiText("text_1031"));
					break;
				}
				case GlobalType.AllianceTown:	// 联盟城堡
				{
					DataSysUser sys=App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER)as DataSysUser;
					// The three-button layout needs both an alliance with allianceSimple data and
					// the guildwarOpen global switch; otherwise only the first feature button is
					// shown.
					if(sys.ViewUser.alliance!=null && sys.ViewUser.alliance.allianceSimple!=null && App.Game.ConfigureMgr.Cfg.globalConf.guildwarOpen)
					{
						ShowBuildingFeature(1,3,false);
						SetFeatureIcon("icon_item_15");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_161"));
						ShowBuildingFeature2(2,3,false);
						SetFeature2Icon("icon_battlr_lianmeng");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_1160"));
						ShowBuildingFeature3(3,3,false);
						SetFeature3Icon("icon_shop_lianmeng");
						SetFeature3Text(MultilanguageMgr.GetMutiText("text_1161"));
					}
					else
					{
						ShowBuildingFeature(1,1,false);
						SetFeatureIcon("icon_item_15");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_161"));
					}
					break;
				}
				case GlobalType.Barracks:
				{
					if(bMax==false)
					{
						ShowUpgrade(1,4);
						ShowSell (2,4);
						ShowBuildingFeature(3,4,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						ShowBuildingFeature2(4,4,false);
						SetFeature2Icon("icon_population");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_566"));
					}
					else
					{
						ShowSell (1,3);
						ShowBuildingFeature(2,3,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						ShowBuildingFeature2(3,3,false);
						SetFeature2Icon("icon_population");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_566"));
					}
					break;
				}
				case GlobalType.ElfTreeHouse:
				{
					if(bMax==false)
					{
						ShowUpgrade(1,4);
						ShowSell (2,4);
						ShowBuildingFeature(3,4,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						ShowBuildingFeature2(4,4,false);
						SetFeature2Icon("icon_population");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_566"));
					}
					else
					{
						ShowSell (1,3);
						ShowBuildingFeature(2,3,false);
						SetFeatureIcon("icon_info");
						SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
						ShowBuildingFeature2(3,3,false);
						SetFeature2Icon("icon_population");
						SetFeature2Text(MultilanguageMgr.GetMutiText("text_566"));
					}
					break;
				}
				case GlobalType.ArtFact:	// 圣遗物祭坛
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSynthesisFrame);
					break;
				}
				case GlobalType.ExpeditionCamp:	// 冒险营地
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.ExpeditionMainFrame);
					break;
				}
				case GlobalType.Warmill:		// 磨坊：竞技场
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.BattleListFrame);
					break;
				}
				// Sets BelongType to 1 on the event adventure frame before activating it, so the
				// frame knows which entry point opened it; HandleBuildingFeature2Msg uses 2 for
				// the same frame.
				case GlobalType.AncientBattleG:
				{
					LogicFrame.EventAdventureFrame frame=(LogicFrame.EventAdventureFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EventAdventureFrame);
					frame.BelongType=1;
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.EventAdventureFrame);
					break;
				}
				case GlobalType.MysteryLand:	// 神秘商店
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.MysteryShopFrame);
					break;
				}
				}
			}
		}
		
		/// <summary>
		/// Menu for a building under construction: only the speed-up button, centred at x = 0.
		/// </summary>
		public void ShowConstructSelect()
		{
			HideAll();
			SampleBuildingDataComp buildingCom=(SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp)as SampleBuildingDataComp);
			ShowSpeedUp(1,1);
		}
		
		/// <summary>
		/// Menu for a producing building. The four listed types also get an info button beside
		/// speed-up; all others show speed-up alone.
		/// </summary>
		public void ShowProduceSelect()
		{
			HideAll();
			SampleBuildingDataComp buildingCom=(SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp)as SampleBuildingDataComp);
			if(buildingCom.BuildingData.type==10000011||buildingCom.BuildingData.type==10000013||
			   buildingCom.BuildingData.type==10000008||buildingCom.BuildingData.type==10000010)
			{
				ShowSpeedUp(1,2);
				ShowBuildingFeature(2,2,false);
				SetFeatureIcon("icon_info");
				SetFeatureText(MultilanguageMgr.GetMutiText("text_755"));
			}
			else
			{
				ShowSpeedUp(1,1);
			}
		}
		
		/// <summary>
		/// Menu for a building that is being upgraded: only the speed-up button, centred.
		/// </summary>
		public void ShowUpgradeSelect()
		{
			HideAll();
			SampleBuildingDataComp buildingCom=(SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp)as SampleBuildingDataComp);
			ShowSpeedUp(1,1);
		}
		
		/// <summary>
		/// Puts the selected object back into logic state 1 and clears the building operation
		/// manager's selection. Every button handler calls this before its own work, so the
		/// building is deselected even when the action is then refused.
		/// </summary>
		private void SetUnSelected()
		{
			SelectObj.LogicObjStateMgr.ChangeToState(1);
			BuildingOperationMgr.Unselect();
		}
		
		/// <summary>
		/// Asks for confirmation before selling. Below the rookie protection end level the sale is
		/// refused with a toast after the building has already been deselected. Otherwise the
		/// dialog text gets the building name in {0} and the sell gold for the current level in
		/// {1}, and Sell is attached to the dialog's confirm event.
		/// </summary>
		private void HandleSellBuildingMsg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;
			
			DataSysUser sysUser=App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER)as DataSysUser;
			int protectLevel=App.Game.ConfigureMgr.Cfg.globalConf.rookieProtectEndLevel;
			
			SetUnSelected();
			
			if(sysUser.ViewUser.level<protectLevel)
			{
				string toast=MultilanguageMgr.GetMutiText("text_953");
				UICommon.ShowToast(toast);
				return;
			}
			
			BuildingSellInfoFrame frame=App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BuildingSellInfoFrame) as BuildingSellInfoFrame;
			string str=MultilanguageMgr.GetMutiText("text_522");
			SampleBuildingDataComp buildingCom=(SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp)as SampleBuildingDataComp);
			// This lookup uses CreateType from the data component, not BuildingData.type as the
			// other handlers do.
			config.PBBuildingConf conf=App.Game.ConfigureMgr.GetBuildingConf(buildingCom.CreateType);
			string name=MultilanguageMgr.GetMutiText(conf.nameId);
			str=str.Replace("{0}",name);
			// upgradeConf is indexed by the stored level, so a level-0 building reads the first
			// entry's sellGold.
			string gold=conf.upgradeConf[buildingCom.BuildingData.level].sellGold.ToString();
			str=str.Replace("{1}",gold);
			
			CommonDialogFrame.Instance.OnDialogConfirm+=Sell;
			CommonDialogFrame.Instance.ShowText=str;
			CommonDialogFrame.Instance.NormalShow=true;
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);
		}
		
		/// <summary>
		/// Dialog callback for selling: when confirmed, puts the object in state 1 and sends the
		/// sell request; a cancel changes nothing.
		/// </summary>
		public void Sell(bool confirm)
		{
			if(confirm)
			{
				SelectObj.LogicObjStateMgr.ChangeToState(1);
				Http_Building_Sender.SellBuildingRequest(SelectObj);
			}
		}
		
		/// <summary>
		/// Starts moving the building: the active game state, which must be a BuildingState,
		/// switches into its translate operation for this object, and the city camera changes its
		/// view for placement.
		/// </summary>
		private void HandleTransformBuildingMsg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;
			
			SetUnSelected();
			
			BuildingState state=App.Game.GameStateMgr.ActiveState as BuildingState;
			state.ToTranslateOperation(SelectObj);
			
			NormalCamAI camAI=App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
			camAI.ChangeView();
		}

		/// <summary>
		/// Opens the upgrade info frame for the building. The frame receives both the selected
		/// object and a fresh data object holding the type and current level, and both must be
		/// assigned before Active so the frame can read them when it opens.
		/// </summary>
		private void HandleUpgradeBuildingMsg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;
			
			SetUnSelected();
			
            var buildingCom = (SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp);
			DataSysUser sysUser=App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER)as DataSysUser;

			var levelUpConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(buildingCom.BuildingData.type, buildingCom.BuildingData.level + 1);
		
			BuildingUpgradeInfoFrame frame=(BuildingUpgradeInfoFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BuildingUpgradeInfoFrame);
			BuildingUpgradeInfoData data=new BuildingUpgradeInfoData();
			data.Type=buildingCom.BuildingData.type;
			data.CurLevel=buildingCom.BuildingData.level;
			
			frame.SelectObj=SelectObj;
			frame.Data=data;
			
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.BuildingUpgradeInfoFrame);
		}
		
		/// <summary>
		/// Works out the magic-stone cost of finishing the remaining time, then either starts the
		/// not-enough-stones flow in ShopFrame or asks for confirmation with the cost in {0},
		/// attaching SpeedUp to the confirm event.
		/// </summary>
		private void HandleSpeedupMsg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;
			
			SetUnSelected();
			
			//加速需要的魔法石计算公式：0.5小时以下的，6石每小时；0.5--2小时的，4石每小时+1；2--12小时的，3石每小时+3；12--24小时的；2石每小时+15，24小时以上的，1石每小时+19
			
            var buildingCom = (SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp);
			float mojo=0;
			// Remaining seconds converted to hours; for example timeLeft 5400 gives 1.5.
			float hour=(float)(buildingCom.BuildingData.timeLeft/3600.0);
			// Band edges: exactly 0.5 h falls in the second band, and exactly 2, 12 and 24 h stay
			// in the lower band. For 1800 s (0.5 h) the cost is 4 * 0.5 + 1 = 3; for 10800 s (3 h)
			// it is 3 * 3 + 3 = 12.
			if(hour<0.5)
			{
				mojo=6.0f*hour;
			}
			else if(hour<=2)
			{
				mojo=4.0f*hour+1;
			}
			else if(hour<=12)
			{
				mojo=3.0f*hour+3;
			}
			else if(hour<=24)
			{
				mojo=2.0f*hour+15;
			}
			else if(hour>24)
			{
				mojo=1.0f*hour+19;
			}
			
			// Truncates and adds one, so a non-negative cost always rounds up to at least one
			// stone: 0 h costs 1, 3.0 costs 4 and 12.0 costs 13.
			int cons=(int)(mojo+1);
			
			DataSysUser data=App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			if(data.ViewUser.mojo<cons)
			{
				ShopFrame.Instance.DealInsufficientMojo();
			}
			else
			{
				string str=MultilanguageMgr.GetMutiText("text_613");
				str=str.Replace("{0}",cons.ToString());
				CommonDialogFrame.Instance.OnDialogConfirm+=SpeedUp;
				CommonDialogFrame.Instance.NormalShow=true;
				CommonDialogFrame.Instance.ShowText=str;
				App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);
			}
		}

    /// <summary>
    /// Dialog callback for speed-up. When confirmed, it plays the finish sound, sends the speed-up
    /// request and raises a HarvestSoldierEvent for each production entry with productionType 1.
    /// The event carries the production id, count and building key, and has waitStart set.
    /// </summary>
    public void SpeedUp(bool confirm)
    {
	if (confirm)
	    {
	    	App.SoundMgr.Play(AudioResources.training_finished, false, false, 1.0f);
	    	Http_Building_Sender.SpeedUpBuildingRequest(SelectObj);
                SampleBuildingDataComp BuildingDataComp = (SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp);
				foreach(var production in BuildingDataComp.BuildingData.productions)
				{
					if(production.productionType==1)
					{
		    		    HarvestSoldierEvent harvestEvent=new HarvestSoldierEvent(production.production,production.productionCount,BuildingDataComp.BuildingData.key);
						harvestEvent.waitStart=true;
		    			App.Game.EventMgr.SendEvent(harvestEvent);
					}
				}
	    }
    }
    // here you can check to handle function availability
    private bool HandleBuildingFunctionAvailability(int gid, int index)
    {
        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
        bool enabled=true;

        config.PBBuildingConf conf = App.Game.ConfigureMgr.GetBuildingConf(gid);
        if(conf != null)
            if(index < conf.menuLevelLimit.Count && index < conf.menuLevelToast.Count && user.ViewUser.level < conf.menuLevelLimit[index])
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText(conf.menuLevelToast[index]));
                enabled=false;
            }

        return enabled;
    }
		
		/// <summary>
		/// Handles the first feature button. After the level gate for slot 0, decoration buildings
		/// open the info frame, and other types go to the frame that their layout in
		/// ShowNormalSelect gave this button; types without a case do nothing.
		/// </summary>
		private void HandleBuildingFeatureMsg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;
			
			SetUnSelected();
			
            SampleBuildingDataComp BuildingDataComp = (SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp);

            if(HandleBuildingFunctionAvailability(BuildingDataComp.BuildingData.type, 0))
            {
                GlobalType type=(GlobalType)BuildingDataComp.BuildingData.type;
					if(type.IsDecoBuilding())
						ShowInfo();
					else
					{
            switch(type)	// 建筑特有
			{
			case GlobalType.Castle:
			{
				App.Game.GUIFrameMgr.Active((int)GUIFrameID.CastleFrame);
				break;
			}
			case GlobalType.Goldmine:
			case GlobalType.Residence:
			case GlobalType.Barracks:
			case GlobalType.ElfTreeHouse:
			case GlobalType.TrainingInstitute:
			case GlobalType.Knowledgetrees:
				{
					ShowInfo();
					break;
				}
                case GlobalType.Forgingshop:	// 装备升级
                {
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.EquipUpgradeFrame);

                    break;
                }
                case GlobalType.HeroTavern:		// 英雄酒馆
                {
                    // Finds the first building of the given type in the scene and hides any
                    // IndicatorButton under its object before opening the tavern frame. That
                    // lookup must succeed, because its result is used without a null check.
                    LogicObj btavern = App.Game.LogicSceneMgr.GetFirstBuildingByType(10000006);
                    IndicatorButton but = btavern.Go.transform.GetComponentInChildren<IndicatorButton>();
                    if (but != null)
                        but.gameObject.SetActive(false);
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroFrame);
                    break;
                }

                case GlobalType.HeroAltar: // 英雄祭坛
                {
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroAltarFrame);
						
                    break;
                }

                case GlobalType.GemFactory:		// 宝石工坊
                {
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.GemManFrame);
                    break;
                }
			case GlobalType.ExpeditionCamp:	// 冒险营地
			{
				LogicFrame.EventAdventureFrame frame=(LogicFrame.EventAdventureFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EventAdventureFrame);
				frame.BelongType=1;
				App.Game.GUIFrameMgr.Active((int)GUIFrameID.EventAdventureFrame);
				break;
			}
			case GlobalType.Warmill:		// 磨坊：竞技场
			{
				ArenaShopFrame.Instance.ShopType=1;
				App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArenaShopFrame);
				break;
			}
			// Players with an alliance and allianceSimple data open the alliance main frame;
			// everyone else gets the entrance frame.
			case GlobalType.AllianceTown:	// 联盟城堡
			{
				DataSysUser sys=App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER)as DataSysUser;
				if(sys.ViewUser.alliance!=null && sys.ViewUser.alliance.allianceSimple!=null)
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceMainFrame);
				}
				else
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceEntranceFrame);
				}
				break;
			}
                case GlobalType.ArtFact:	// 圣遗物祭坛
                {
					DataSysUser sys=App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER)as DataSysUser;
					var LevelOpen = App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel;
					// The frame opens at grabOpenLevel or above. The toast shows grabOpenLevel +
					// 1, in line with the +1 that Active adds to stored levels for display.
					if(sys.ViewUser.level >= LevelOpen)
						App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSingleListFrame);
					else
					{
						string str=MultilanguageMgr.GetMutiText("text_724");
						str=str.Replace("{0}",(LevelOpen+1).ToString());
						UICommon.ShowToast(str);
					}
                    break;
                }
				}
			}
            }
		}

		/// <summary>
		/// Passes the selected building to the decoration info frame and activates it;
		/// non-decoration types listed in the feature handler also reuse this frame for their info
		/// button.
		/// </summary>
		private void ShowInfo()
		{
			LogicFrame.DecoBuildingInfoFrame frame=(LogicFrame.DecoBuildingInfoFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.DecoBuildingInfoFrame);
			frame.SelBuilding=this.SelectObj;
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.DecoBuildingInfoFrame);

		}
		
		/// <summary>
		/// Handles the second feature button after the level gate for slot 1. The AllianceTown case
		/// deliberately does nothing, and types without a case also do nothing.
		/// </summary>
		private void HandleBuildingFeature2Msg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;
			
			
			SetUnSelected();
			
            SampleBuildingDataComp BuildingDataComp = (SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp);

            if(HandleBuildingFunctionAvailability(BuildingDataComp.BuildingData.type, 1))
            {
                GlobalType type=(GlobalType)BuildingDataComp.BuildingData.type;
			
                switch(type)	// 建筑特有
				{
                    case GlobalType.Forgingshop:	// 合成 
                    {
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.EquipFrame);
                        break;
                    }
				case GlobalType.AllianceTown:	// 联盟任务
				{
					break;
				}
				case GlobalType.HeroTavern:		// 英雄碎片
					{
						// Sets the static flag before activating the tavern frame so that it opens
						// in its mystery lottery mode, which the plain tavern activation in
						// ShowNormalSelect does not do.
						BistroFrame.IsMysteryLottery = true;
						App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroFrame);
					break;
				}
				case GlobalType.MysteryLand:	// 神秘商店
				{
					// The same shop frame serves two purposes: IsGemShop false shows the mystery
					// shop through its own method, while the GemFactory case below sets it true
					// and activates the frame directly.
					MysteryShopFrame.Instance.IsGemShop=false;
					MysteryShopFrame.Instance.ShowMysteryShopFrame();
					break;
				}
				case GlobalType.GemFactory:		// 宝石购物
				{
					MysteryShopFrame.Instance.IsGemShop=true;
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.MysteryShopFrame);
					break;
				}
				case GlobalType.Barracks:
				case GlobalType.ElfTreeHouse://每类士兵的补兵
				{
					// Soldier recruitment needs both the frame's SelectObj and the recruitment
					// data system's CurrentId, set from the object's server id, before the frame
					// is activated.
					SoldierRecruitmentFrame frame=(SoldierRecruitmentFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.SoldierRecruitmentFrame);
					frame.SelectObj=SelectObj;
					
					DataSysSoldierRecruitment sys=(DataSysSoldierRecruitment)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SOLDIERRECRUITMENT);
					sys.CurrentId=SelectObj.ServerId;
					
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.SoldierRecruitmentFrame);
					break;
				}
				case GlobalType.TrainingInstitute:
				case GlobalType.Knowledgetrees://每类士兵的升级
				{
					SoldierUpgradeFrame frame=(SoldierUpgradeFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.SoldierUpgradeFrame);
					frame.SelectObj=SelectObj;
					
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.SoldierUpgradeFrame);
					break;
				}
                    case GlobalType.Warmill:		// 磨坊：竞技场
                    {
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.BattleListFrame);
                        break;
                    }
				case GlobalType.ArtFact:	// 圣遗物祭坛
				{
					// Opens the artifact list with every tab shown and TargetHeroID 0, so no hero
					// is preselected.
					ArtifactSingleListFrame frame=(ArtifactSingleListFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactSingleListFrame);
					frame.ShowOneTab=false;
					frame.TargetHeroID=0L;
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSingleListFrame);
                    break;
				}
				case GlobalType.AncientBattleG:
				{
					DataSysUser sys=(DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
					var raidLevel=App.Game.ConfigureMgr.Cfg.globalConf.raidInstanceLevel;
					// Gated by raidInstanceLevel; the toast formats raidLevel + 1 into the text,
					// in the same way as the other level toasts.
					if(sys.ViewUser.level >= raidLevel)
					{
						LogicFrame.EventAdventureFrame frameNew=(LogicFrame.EventAdventureFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EventAdventureFrame);
						frameNew.BelongType=2;
						App.Game.GUIFrameMgr.Active((int)GUIFrameID.EventAdventureFrame);
					}
					else
					{
						string str=string.Format(MultilanguageMgr.GetMutiText("text_1475"),raidLevel+1);
						UICommon.ShowToast(str);
					}
					break;
				}
			}
        }
	            
		}
		
		/// <summary>
		/// Handles the third feature button after the level gate for slot 2; the frame it opens
		/// depends on the building type.
		/// </summary>
		private void HandleBuildingFeature3Msg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;
			
			SetUnSelected();
			
            SampleBuildingDataComp BuildingDataComp = (SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp);

            if(HandleBuildingFunctionAvailability(BuildingDataComp.BuildingData.type, 2))
            {
                GlobalType type=(GlobalType)BuildingDataComp.BuildingData.type;


                switch(type)	// 建筑特有
				{
                    case GlobalType.Forgingshop:	// 装备分解
                    {
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.EquipFrame);
                        break;
                    }
				case GlobalType.ArtFact:	// 圣遗物合成
				{
					DataSysUser sys=App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER)as DataSysUser;
					var LevelOpen = App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel;
					if(sys.ViewUser.level >= LevelOpen)
					{
						// While a newbie guide is active, the synthesis frame is pointed at a
						// fixed artifact gid before it opens; outside the guide, currentCombineGid
						// keeps whatever value it had.
						if(App.Game.NewbieGuideMgr.ActiveNewbieGuide!=null)
							ArtifactSynthesisFrameWrapper.currentCombineGid = 31100010;
			            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSynthesisFrame);
					}
					else
					{
						string str=MultilanguageMgr.GetMutiText("text_724");
						str=str.Replace("{0}",(LevelOpen+1).ToString());
						UICommon.ShowToast(str);
					}
                    break;
				}
				case GlobalType.AllianceTown:	// 联盟商店
				{
					//直接是联军商店的
					ArenaShopFrame.Instance.ShopType=2;
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArenaShopFrame);
					break;
				}
				case GlobalType.HeroAltar:	// 召唤宝典
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroAltarFrame);
					break;
				}
				case GlobalType.GemFactory:	// 吞噬宝石
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.GemSynthesisFrame);
					break;
				}
            }
        }
	            
		}
		
		/// <summary>
		/// Handles the fourth feature button after the level gate for slot 3. ShowNormalSelect
		/// never shows this button in the layouts written here, so it only acts if something else
		/// shows it.
		/// </summary>
		private void HandleBuildingFeature4Msg(GUIMsg msg)
		{
			if(Clked)
				return;
			Clked=true;

			SetUnSelected();
			
            SampleBuildingDataComp BuildingDataComp = (SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp);

            if(HandleBuildingFunctionAvailability(BuildingDataComp.BuildingData.type, 3))
            {
                GlobalType type=(GlobalType)BuildingDataComp.BuildingData.type;

                switch(type)	// 建筑特有
				{
				case GlobalType.HeroAltar:	// 英雄祭坛
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroAltarFrame);
					break;
				}
				case GlobalType.GemFactory:	// 吞噬宝石
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.GemSynthesisFrame);
					break;
				}
                    case GlobalType.ArtFact:	// 圣遗物商店
                    {
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArenaShopFrame);
                        break;
                    }
				case GlobalType.AllianceTown:	// 联盟地图
				{
					DataSysUser sys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
					// Only players with an alliance and allianceSimple data are sent into the
					// alliance adventure field. The active state must be a BuildingState, and
					// without an alliance nothing happens beyond the deselect.
					if (sys.ViewUser.alliance != null && sys.ViewUser.alliance.allianceSimple != null)
					{
						GameState.BuildingState state = App.Game.GameStateMgr.ActiveState as GameState.BuildingState;
						state.PushToAllianceAdventureField();
					}
					break;
				}

            }
        }
		}
    }
}
