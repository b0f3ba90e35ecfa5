/*
 * Runs the create-alliance form: it picks a starting emblem, collects the name and announcement,
 * and sends the create request. InitUI gathers distinct icon gids from artifact and skill configs,
 * stores one at random in DataSysAlliance, clears the stored texts and pushes them to the inputs
 * through RefreshUI. CreateAlliance later reads the inputs back into DataSysAlliance before
 * sending. The chosen gid is held in DataSysAlliance.IconRelatedGid, which RefreshIcon redraws.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using System.Collections.Generic;
using System;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base;
using config;
using System.Linq;
public class AllianceCreateFrameWrapper : MonoBehaviour
{
	[SerializeField]
	public UIInput Name;
	[SerializeField]
	public UIInput Announcement;
	[SerializeField]
	public UILabel CostMoju;
	[SerializeField]
	public LotteryItem Icon;
	void Awake()
	{
		XDataAllianceCreateFrameWrapper aWrapper = GetComponent<XDataAllianceCreateFrameWrapper>();
		if (aWrapper == null) return;

		this.enabled = aWrapper.enabled;

		Name = aWrapper.Name;
		Announcement = aWrapper.Announcement;
		CostMoju = aWrapper.CostMoju;
		if (aWrapper.Icon != null)
		{
			Icon = aWrapper.Icon.gameObject.GetComponent<LotteryItem>();
			if (Icon == null)
				Icon = aWrapper.Icon.gameObject.AddComponent<LotteryItem>(); 
		}

	}

	void Start()
	{
		// Submitting the name field runs the name check, and its result is ignored here.
		EventDelegate.Add(Name.onSubmit, delegate(){
			OnAllianceNameCreation();
		});

		EventDelegate.Add(Name.onChange, delegate(){
		});
	
	}

	void InitUI()
	{
		List<int> iconGids = new List<int>();
		List<string> srts = new List<string>();
		// Keeps the first gid seen for each distinct non-empty icon, with artifacts read before
		// skills: if two artifacts share an icon, only the earlier one's gid is added.
		foreach(PBArtifactConf conf in App.Game.ConfigureMgr.Cfg.artifacts)
		{
			if(string.IsNullOrEmpty(conf.icon))
				continue;
			if(!srts.Contains(conf.icon))
			{
				srts.Add(conf.icon);
				iconGids.Add(conf.gid);
			}
		}
		foreach(PBSkillConf conf in App.Game.ConfigureMgr.Cfg.skillConf)
		{
			if(string.IsNullOrEmpty(conf.icon))
				continue;
			if(!srts.Contains(conf.icon))
			{
				srts.Add(conf.icon);
				iconGids.Add(conf.gid);
			}
		}

		DataSysAlliance allianceData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
		// Range with int bounds excludes the maximum, so seed falls in 0..Count-1; at least one
		// icon must be collected for the index to exist.
		int seed = UnityEngine.Random.Range(0,iconGids.Count);

		allianceData.IconRelatedGid = iconGids[seed];

		allianceData.AllianceName = string.Empty;
		allianceData.Announcement = string.Empty;
		CostMoju.text = App.Game.ConfigureMgr.Cfg.globalConf.allianceCreateMojo.ToString();
		
		RefreshUI ();
	}
	
	void CreateAlliance()
	{
		// The name check runs first and the mojo check second; if either fails, the method returns
		// before anything is stored or sent.
		if (!OnAllianceNameCreation ())
			return;

		if (!ShopFrame.Instance.HasEnoughMojo(App.Game.ConfigureMgr.Cfg.globalConf.allianceCreateMojo))
		{
			ShopFrame.Instance.DealInsufficientMojo();
			return;
		}
			
		DataSysAlliance allianceData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;

		allianceData.AllianceName = Name.value;
		allianceData.Announcement = Announcement.value;
		// The frame is closed before the request goes out, and the request uses the icon gid
		// chosen earlier.
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceCreateFrame);

		LittleEmpire2.GameLogic.HttpMsgSender.HttpAllianceSender.SendAllianceCreateRequset(allianceData.AllianceName, allianceData.Announcement, allianceData.IconRelatedGid);
	}

	void RefreshUI()
	{
		DataSysAlliance allianceData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
		Icon.RefreshItemByGid(allianceData.IconRelatedGid,0,0,-1);
		Icon.IconBackGound.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetAllianceLevelIconByLevel(0);
        Name.value = allianceData.AllianceName;
        Announcement.value = allianceData.Announcement;
		
	}

	/// <summary>
	/// Redraws only the emblem and leaves whatever the player typed in the inputs.
	/// </summary>
	void RefreshIcon()
	{
		DataSysAlliance allianceData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
		Icon.RefreshItemByGid(allianceData.IconRelatedGid,0,0,-1);
		Icon.IconBackGound.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetAllianceLevelIconByLevel(0);
	}

	void OpenIconChooseUI ()
	{
		App.Game.GUIFrameMgr.Active (GUIFrameID.AllianceIconChooseFrame);
	}

	bool OnAllianceNameCreation()
	{
		string name = Name.label.text;

		return true;
	}
}
