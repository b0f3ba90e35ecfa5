/*
 * Fills the opponent-player panel from a view-player response. InitUI reads the hero data as
 * groups of four integers. For each group it adds one HeroObj copy under HeroGridObj and fills it
 * from hero info that DataSysBattleList builds out of the army data. When all entries are added,
 * it asks the grid to reposition once. Awake copies the references from an XData wrapper when one
 * is present.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using rpc;
using view;
using VALRORIO.Data;
using UnityEngine;


public class AllianceBattleOpponentFrameWrapper : MonoBehaviour {

	/// <summary>
	/// Text_Troops
	/// </summary>
	public UILabel Level;

	/// <summary>
	/// Text_TroopsName
	/// </summary>
	public UILabel Name;

	/// <summary>
	/// 对应物体
	/// </summary>
	public GameObject HeroObj;

	/// <summary>
	/// Grid
	/// </summary>

	public GameObject HeroGridObj;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Expects heroInfo.Count to be a multiple of four: type, suit type, suit count and active suit
	/// count for each hero. The hero info is matched by type from the list built out of armyData.
	/// </summary>
	void InitUI(PBAllianceWarViewPlayer.PBResponse res)
	{
		List<VALRORIO.Data.HeroInfo> conflist = DataSysBattleList.GetHeroInfosByArmyData(res.armyData, res.version);
		for (int i = 0; i < res.heroInfo.Count; i += 4)
		{
			int type = res.heroInfo[i];
			int suitType = res.heroInfo[i + 1];
			int suitCount = res.heroInfo[i + 2];
			int suitActiveCount = res.heroInfo[i + 3];

			GameObject obj = NGUITools.AddChild(HeroGridObj, HeroObj);
			obj.SetActive(true);

			FightHeroItem item = obj.GetComponent<FightHeroItem>();
			HeroInfo info = conflist.Find(hero => hero.Type == type);

			// Both values stay −1 unless suitType is 1. In that case they are divided by 1000, and
			// a zero becomes 1. For example, 1500 becomes 1.5, and 0 becomes 1.
			float real1 = -1;
			float real2 = -1;
			if (suitType == 1)
			{
				real1 = suitCount / 1000.0f;
				real2 = suitActiveCount / 1000.0f;
				real1 = real1 == 0 ? 1 : real1;
				real2 = real2 == 0 ? 1 : real2;
			}
			int frameQuality = 0;
			// For this one type value, the item name and the panel's level label come from the
			// response, and the quality comes from destinyLevel. Every other type takes its
			// quality from the warrior config. The label shows level + 1, so level 4 shows "Lv.5".
			if (type == 20000000)
			{
				item.HeroIcon.NameText.text = res.name;
				Level.text = "Lv." + (info.level + 1);
				frameQuality = App.Game.ConfigureMgr.GetDestinyQuality(info.destinyLevel);
			}
			else
			{
				config.PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(type);
				frameQuality = conf.GetQuality();
			}
			item.RefreshRight(type, info.level, real1, real2, 0, res.sex, frameQuality, info.config.upgrade);

			RichIconView view = item.HeroIcon.GoIconView.GetComponent<RichIconView>();
			// Removes any existing star children before setting star + 1 stars, so stars from an
			// earlier fill are not added on top.
			view.GridStar.gameObject.RemoveAllChildren();
			view.SetStarCount(info.star + 1);

			// set color
			item.UpgradeLabel.color = UIUtils.GetTextColorByHeroQuality(frameQuality);
		}
		// Repositions the grid once after all items are added.
		HeroGridObj.GetComponent<UIGrid>().repositionNow = true;
		Name.text = res.name;
	}

	#region frame wrapper
	void Awake()
	{
		XDataAllianceBattleOpponentFrameWrapper wrapper = GetComponent<XDataAllianceBattleOpponentFrameWrapper>();
		if (wrapper != null)
		{
			enabled = wrapper.enabled;
			Level = wrapper.Level;
			Name = wrapper.Name;
			HeroObj = wrapper.HeroObj;
			HeroGridObj = wrapper.HeroGridObj;
		}
	}
	#endregion
}
