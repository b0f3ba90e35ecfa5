/*
 * Fills one row in the adventure level list: the chapter or elite chapter name, the level required
 * to open it, a chapter-level code, the boss portrait, and the go or unopened state. SetData
 * stores the level config with a difficulty flag and background style, then calls RefreshUI, which
 * reads user and adventure data. The Go button opens the level info frame for the stored config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.UnityEx;

public class AdventureListItem : MonoBehaviour {
	/// <summary>
	/// 7 has bits 0 to 2 set, so GenerateDifficultList(7) yields [0, 1, 2].
	/// </summary>
	private const int AllDifficultFlag = 7;

	public UILabel TitleLabel;
	public UILabel OpenLevelLabel;
	public UILabel DifficultLabel;
	public UISprite BossIcon;
	public UISprite BossFrame;
	public UISprite BossBg;
	public UIButton GoFightButton;

	public GameObject LockGroupObj;
	public GameObject UnopenLabelObj;

	public GameObject[] BackgroundObjs;

	private static string[] difficultStrings;
	/// <summary>
	/// Built on first access and then reused for the life of the process. Index 0 and index 5 hold
	/// empty strings.
	/// </summary>
	private static string[] DifficultStrings {
		get {
			if (difficultStrings == null) {
				difficultStrings = new string[] {
					string.Empty,
					MultilanguageMgr.GetMutiText("text_470"),
					MultilanguageMgr.GetMutiText("text_471"),
					MultilanguageMgr.GetMutiText("text_472"),
					MultilanguageMgr.GetMutiText("text_898"),
					string.Empty,
					MultilanguageMgr.GetMutiText("text_899"),
					MultilanguageMgr.GetMutiText("text_900")
				};
			}
			
			return difficultStrings;
		}
	}

	/// <summary>
	/// Returns the positions of the set bits, lowest first: flag 5 (binary 101) gives [0, 2], and
	/// zero or a negative flag gives an empty list.
	/// </summary>
	private static List<int> GenerateDifficultList(int difficultFlag) {
		List<int> resultList = new List<int>();
		int index = 0;
		while (difficultFlag > 0) {
			if ((difficultFlag & 1) != 0) {
				resultList.Add(index);
			}
			difficultFlag >>= 1;
			++index;
		}
		return resultList;
	}

	private void RefreshUI() {
		int instanceIndex = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceIndex(config.InstanceID);
		TitleLabel.text = config.IsNormalLevel ? App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceName(config.InstanceID) : App.Game.ConfigureMgr.InstanceConfMgr.GetEliteInstanceName(config.InstanceID);
		// Shows MinUserLevel + 1, while the open check below compares the raw user level against
		// MinUserLevel.
		OpenLevelLabel.text = (config.MinUserLevel + 1).ToString();
		// The code is the 1-based chapter position plus the level index: instanceIndex 0 and Index
		// 4 give "1-4".
		DifficultLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_973"), (instanceIndex + 1) + "-" + config.Index);

		DataSysUser userDataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys(GlobalType.DataSysUser);
		DataSysAdventure dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys(GlobalType.DataSysAdventure);

		bool unopenForCurrentLevel = userDataSys.ViewUser.level < config.MinUserLevel;

		// 精英：主城升至指定级别才可挑战
		if(GlobalTypeExtension.IsAdventureLevelElite((GlobalType)config.LevelID))
		{
			// For elite levels this replaces the MinUserLevel check entirely, comparing level + 1
			// with the global elite open level.
			unopenForCurrentLevel = (userDataSys.ViewUser.level + 1) < App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel;
		}

		// The locked check is only made when the level is open by user level, so each row is in
		// exactly one of three states. Those states are go button, unopened label for a locked
		// level, or unopened label for a level not yet open by user level.
		bool locked = !unopenForCurrentLevel && dataSys.IsLevelLocked(config.LevelID);
		GoFightButton.gameObject.SetActive(!unopenForCurrentLevel && !locked);
		LockGroupObj.SetActive(false);
		UnopenLabelObj.SetActive(locked || unopenForCurrentLevel);

		// All three boss visuals come from the warrior config of config.MonsterID.
		BossIcon.spriteName = App.Game.ConfigureMgr.GetWarriorConf(config.MonsterID).icon;
		BossFrame.spriteName = UIUtils.GetUserPlayerFrameByQuality(App.Game.ConfigureMgr.GetWarriorConf(config.MonsterID).quality);
		BossBg.color = UIUtils.GetTextColorByHeroQuality(App.Game.ConfigureMgr.GetWarriorConf(config.MonsterID).quality);
	}

	private InstanceLevelConfig config;
	private int difficultFlag;
	private int backgroundStyle;

	#region PulicMembers

	#region Event handling
	/// <summary>
	/// Config is assigned before Active so the frame opens on this row's level.
	/// </summary>
	public void OnGoButton() {
		AdventureLevelInfoFrame frame = (AdventureLevelInfoFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.AdventureLevelInfoFrame);
		frame.Config = config;
		App.Game.GUIFrameMgr.Active((int)GUIFrameID.AdventureLevelInfoFrame);
	}
	#endregion

	/// <summary>
	/// Must be called before the row is shown, since RefreshUI dereferences config.
	/// </summary>
	public void SetData(InstanceLevelConfig config, int difficultFlag, int backgroundStyle) {
		this.config = config;
		this.difficultFlag = difficultFlag;
		this.backgroundStyle = backgroundStyle;
		RefreshUI ();
	}
	#endregion

	void Awake()
	{
		// When an XDataAdventureListItem is present, its references and enabled flag replace the
		// serialized fields.
		XDataAdventureListItem XData = this.GetComponent<XDataAdventureListItem>();
		if(XData!=null)
		{
			this.enabled = XData.enabled;
			TitleLabel =XData.TitleLabel;
			OpenLevelLabel =XData.OpenLevelLabel;
			DifficultLabel =XData.DifficultLabel;
			BossIcon =XData.BossIcon;
			BossFrame =XData.BossFrame;
			BossBg =XData.BossBg;
			GoFightButton =XData.GoFightButton;
			LockGroupObj =XData.LockGroupObj;
			UnopenLabelObj =XData.UnopenLabelObj;
			BackgroundObjs =XData.BackgroundObjs;
		}
	}
}
