/*
 * Building info panel for a selected LogicObj. SetData stores the building, fills the shared
 * title, description and icon, hides every optional section, then picks at most one section based
 * on the building's type and status. Decorations list their per-level attribute bonuses,
 * residences their population bonus, gold mines their output and collection text, production
 * buildings their recruiting list, and academies the soldier level being upgraded. Every Refresh
 * method reads the SampleBuildingDataComp from SelBuilding and looks up configs by its type and
 * level, so SelBuilding must be set before any of them runs.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.Base;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.LogicObjs;
using config;

public class DecoBuildingInfoFrameWrapper : MonoBehaviour {
	public UILabel TitleLabel;
	public UILabel DescriptionLabel;
	public DecoAttrItem Item;
	public GameObject Idle;
	public GameObject GoldItem;
	public UILabel GoldSpeed;
	public UILabel GoldTime;
	public GameObject SoldierItem;
	public UILabel SSpace;
	public GameObject IconGrid;
	public GameObject IconItem;
	public GameObject SoldierUpgradeItem;
	public UILabel Name;
	public UILabel Level;
	public UILabel NextLevel;
	public UISprite Icon;
	public UISprite BuildingIcon;
	public UIGrid Grid;
	public LogicObj SelBuilding;

	/// <summary>
	/// Builds one attribute row per ability at the building's current level. decoDisplayConf is
	/// indexed by level, and abilities and abilityValues are parallel lists read at the same index,
	/// so an ability with value 5 becomes a row showing its localized attribute name and "+5".
	/// Nothing is drawn when the building config is missing.
	/// </summary>
	void RefreshDecoUI()
	{
		SampleBuildingDataComp comp = SelBuilding.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		Grid.gameObject.SetActive(true);
		PBBuildingConf bconf = App.Game.ConfigureMgr.GetBuildingConf(comp.BuildingData.type);
		if(bconf != null)
		{
			// Old rows are removed before rebuilding, so switching buildings never mixes their
			// attributes.
			Grid.gameObject.RemoveAllChildren();
			if(bconf.decoDisplayConf != null)
			{
				for(int i = 0; i < bconf.decoDisplayConf[comp.BuildingData.level].abilities.Count; i++)
				{
					string ability = bconf.decoDisplayConf[comp.BuildingData.level].abilities[i];
					float val = bconf.decoDisplayConf[comp.BuildingData.level].abilityValues[i];
					GameObject go = NGUITools.AddChild(Grid.gameObject, Item.gameObject);
					go.SetActive(true);
					DecoAttrItem di = go.GetComponent<DecoAttrItem>();
					di.AttrNameLabel.text = MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetAttributeConf(ability).nameId);
					di.AttrValueLabel.text = "+" + val;
				}
				Grid.repositionNow = true;
				// The grid's parent must carry a UIScrollView; resetting it moves the rebuilt list
				// back to its start.
				Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
			}
		}
		else {
			
		}
	}	
	
	/// <summary>
	/// The icon comes from the upgrade config for the building's type and level, and the title and
	/// summary come from the type's building config. Each part is skipped when its config lookup
	/// returns null.
	/// </summary>
	public void RefreshCommonUI()
	{
		SampleBuildingDataComp comp = SelBuilding.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		PBBuildingUpgradeConf buconf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(comp.BuildingData.type,comp.BuildingData.level);
		if(buconf != null)
		{
			BuildingIcon.spriteName = buconf.icon;
		}
		PBBuildingConf bconf = App.Game.ConfigureMgr.GetBuildingConf(comp.BuildingData.type);
		if(bconf != null)
		{
			TitleLabel.text = MultilanguageMgr.GetMutiText(bconf.nameId);
			DescriptionLabel.text = MultilanguageMgr.GetMutiText(bconf.summaryId);
		}
	}

	/// <summary>
	/// Shows a single row with the population the building adds at its current level, taken from
	/// poplationConf indexed by level.
	/// </summary>
	void RefreshResidenceUI()
	{
		SampleBuildingDataComp comp = SelBuilding.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		Grid.gameObject.SetActive(true);
		PBBuildingConf bconf = App.Game.ConfigureMgr.GetBuildingConf(comp.BuildingData.type);
		if(bconf != null)
		{
			Grid.gameObject.RemoveAllChildren();
			GameObject go = NGUITools.AddChild(Grid.gameObject, Item.gameObject);
			go.SetActive(true);	
			DecoAttrItem di = go.GetComponent<DecoAttrItem>();
			di.AttrNameLabel.text = MultilanguageMgr.GetMutiText("text_539");//住宅人口+
			di.AttrValueLabel.text = "+" + bconf.poplationConf[comp.BuildingData.level].popCount;
			Grid.repositionNow = true;
			Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
		else {
			
		}
	}

	/// <summary>
	/// Fills two localized templates by plain string replacement. In text_733, {0} gets the hourly
	/// production, so a production of 120 turns "{0}" into "120". In text_734, {0} gets the
	/// building's timeLeft formatted by SysUtil.SecToStr and {1} gets the mine's storage.
	/// </summary>
	void RefreshGoldUI()
	{		
		GoldItem.SetActive(true);
		SampleBuildingDataComp comp = SelBuilding.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		PBBuildingConf bconf = App.Game.ConfigureMgr.GetBuildingConf(comp.BuildingData.type);
		string text = MultilanguageMgr.GetMutiText("text_733");
		int speed = bconf.goldenMineConf[comp.BuildingData.level].productionPerHour;
		text = text.Replace("{0}", speed.ToString());
		GoldSpeed.text = text;
		int max = bconf.goldenMineConf[comp.BuildingData.level].storage;
		text = MultilanguageMgr.GetMutiText("text_734");//text_734="每{0}小时可以采集{1}金币"
		long hour = comp.BuildingData.timeLeft;
		text = text.Replace("{0}", SysUtil.SecToStr(hour));
		text = text.Replace("{1}", max.ToString());
		GoldTime.text = text;
	}

	/// <summary>
	/// The count label takes produceSoldierCount from the upgrade config. The recruitment unit is
	/// looked up by the building's ServerId, so that unit must exist in the recruitment data
	/// system. Each produce info becomes an icon showing name, count, sprite and level.
	/// </summary>
	void RefreshSoldierUI()
	{
		SoldierItem.SetActive(true);
		SampleBuildingDataComp comp = SelBuilding.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		PBBuildingUpgradeConf buconf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(comp.BuildingData.type,comp.BuildingData.level);
		SSpace.text = buconf.produceSoldierCount.ToString();
		SoldierRecruitmentUnit unit = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment)
			.Units[SelBuilding.ServerId];
		IconGrid.RemoveAllChildren();
		foreach(var info in unit.SoldierProduceInfos)
		{
			GameObject go = NGUITools.AddChild(IconGrid, IconItem);
			go.SetActive(true);
			SoldierIconItem it = go.GetComponent<SoldierIconItem>();
			it.SName.text = info.Name;
			// Stored levels start at 0, so a level of 2 displays as "Lv.3".
			it.SLevel.text = "Lv." + (info.Level + 1);
			it.SCount.text = info.ProduceNum.ToString();
			PBWarriorItemConf wi = App.Game.ConfigureMgr.GetWarriorConf(info.Type);
			it.SIcon.spriteName = wi.icon;
		}
		IconGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Reads the soldier type from the building's first production entry and shows its current and
	/// next level; a stored level of 2 gives "Lv.3" and "Lv.4". The building needs at least one
	/// production entry for the index to succeed.
	/// </summary>
	void RefreshSoldierUpgradeUI()
	{
		SoldierUpgradeItem.SetActive(true);
		SampleBuildingDataComp comp = SelBuilding.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		DataSysWarrior warrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
		int pId = comp.BuildingData.productions[0].production;
		Level.text = "Lv."+(warrior.GetSoldierProductLevel(pId) + 1);
		NextLevel.text = "Lv."+(warrior.GetSoldierProductLevel(pId) + 2);
		PBWarriorItemConf wi = App.Game.ConfigureMgr.GetWarriorConf(pId);
		Icon.spriteName = wi.icon;
		Name.text = MultilanguageMgr.GetMutiText(wi.nameId);
	}

	void RefreshIdleUI()
	{
		Idle.SetActive(true);
	}

	/// <summary>
	/// The header is refreshed first, and every optional section is then hidden, so the branch
	/// chosen below leaves visible only the section it activates.
	/// </summary>
	public void SetData(LogicObj SelBuilding)
	{
		this.SelBuilding = SelBuilding;
		RefreshCommonUI();
		Grid.gameObject.SetActive(false);
		Idle.SetActive(false);
		GoldItem.SetActive(false);
		SoldierItem.SetActive(false);
		SoldierUpgradeItem.SetActive(false);
		SampleBuildingDataComp comp = SelBuilding.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
		// The decoration test comes first, so any type that counts as a decoration never reaches
		// the type comparisons below.
		if(((GlobalType)comp.BuildingData.type).IsDecoBuilding())
		{
			RefreshDecoUI();
		}
		else if(comp.BuildingData.type == (int)GlobalType.GoldMine) {
			if(comp.BuildingData.status == (int)LogicObjBuildingStatus.OK)
				RefreshGoldUI();
		}
		else if(comp.BuildingData.type == (int)GlobalType.ResidenceBuilding) {
			if(comp.BuildingData.status == (int)LogicObjBuildingStatus.OK)
				RefreshResidenceUI();
		}
		else if(comp.BuildingData.type == (int)GlobalType.InfantryProductionBuilding
			|| comp.BuildingData.type == (int)GlobalType.ShootingRangeBuilding) {
			// OK status shows the idle section, SoldierRecruiting shows the recruiting list, and
			// any other status leaves every optional section hidden.
			if(comp.BuildingData.status == (int)LogicObjBuildingStatus.OK)
				RefreshIdleUI();
			else if(comp.BuildingData.status == (int)LogicObjBuildingStatus.SoldierRecruiting)
				RefreshSoldierUI();
		}
		else if(comp.BuildingData.type == (int)GlobalType.InfantryAcademyBuilding
			|| comp.BuildingData.type == (int)GlobalType.RangersAcademyBuilding) {
			// Academies follow the same status split, except that a recruiting status shows the
			// upgrade view instead of the recruiting list.
			if(comp.BuildingData.status == (int)LogicObjBuildingStatus.OK)
				RefreshIdleUI();
			else if(comp.BuildingData.status == (int)LogicObjBuildingStatus.SoldierRecruiting)
				RefreshSoldierUpgradeUI();
		}
	}

	private void Awake()
	{
		XDataDecoBuildingInfoFrameWrapper xdataDecoBuildingInfoFrameWrapper = base.GetComponent<XDataDecoBuildingInfoFrameWrapper>();
		if (xdataDecoBuildingInfoFrameWrapper != null)
		{
			enabled = xdataDecoBuildingInfoFrameWrapper.enabled;
			TitleLabel = xdataDecoBuildingInfoFrameWrapper.TitleLabel;
			DescriptionLabel = xdataDecoBuildingInfoFrameWrapper.DescriptionLabel;
			if (xdataDecoBuildingInfoFrameWrapper.Item != null)
			{
				// For Item and SelBuilding, the reference is resolved to the component of the
				// right type on the referenced GameObject, and one is added when that object lacks
				// it.
				Item = xdataDecoBuildingInfoFrameWrapper.Item.gameObject.GetComponent(typeof(DecoAttrItem)) as DecoAttrItem;
				if (Item == null)
				{
					Item = xdataDecoBuildingInfoFrameWrapper.Item.gameObject.AddComponent(typeof(DecoAttrItem)) as DecoAttrItem;
				}
			}

			Idle = xdataDecoBuildingInfoFrameWrapper.Idle;
			GoldItem = xdataDecoBuildingInfoFrameWrapper.GoldItem;
			GoldSpeed = xdataDecoBuildingInfoFrameWrapper.GoldSpeed;
			GoldTime = xdataDecoBuildingInfoFrameWrapper.GoldTime;
			SoldierItem = xdataDecoBuildingInfoFrameWrapper.SoldierItem;
			SSpace = xdataDecoBuildingInfoFrameWrapper.SSpace;
			IconGrid = xdataDecoBuildingInfoFrameWrapper.IconGrid;
			IconItem = xdataDecoBuildingInfoFrameWrapper.IconItem;
			SoldierUpgradeItem = xdataDecoBuildingInfoFrameWrapper.SoldierUpgradeItem;
			Name = xdataDecoBuildingInfoFrameWrapper.Name;
			Level = xdataDecoBuildingInfoFrameWrapper.Level;
			NextLevel = xdataDecoBuildingInfoFrameWrapper.NextLevel;
			Icon = xdataDecoBuildingInfoFrameWrapper.Icon;
			BuildingIcon = xdataDecoBuildingInfoFrameWrapper.BuildingIcon;
			Grid = xdataDecoBuildingInfoFrameWrapper.Grid;
			if (xdataDecoBuildingInfoFrameWrapper.SelBuilding != null)
			{
				SelBuilding = xdataDecoBuildingInfoFrameWrapper.SelBuilding.gameObject.GetComponent(typeof(LogicObj)) as LogicObj;
				if (SelBuilding == null)
				{
					SelBuilding = xdataDecoBuildingInfoFrameWrapper.SelBuilding.gameObject.AddComponent(typeof(LogicObj)) as LogicObj;
				}
			}
		}
	}
}
