/*
 * Shows the star-chest rewards of one adventure instance and lets the player claim each chest.
 * Awake copies scene references from an XDataAdventureRewardFrameWrapper on the same object when
 * there is one. Start subscribes to user data changes so that each change redraws the panel, and
 * SetInstanceID picks the instance and redraws. A claim button calls Withdraw, which sends the
 * level upward through the GUI message manager under the method name WithdrawImpl. WithdrawImpl
 * checks the star total before sending the open request.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.UnityEx;
using rpc;

public class AdventureRewardFrameWrapper : MonoBehaviour {
	public UILabel StarCountLabel;
	public UILabel[] StarCountLevelLabels;
	public UIButton[] WithdrawButtons;
	public GameObject[] GotLabelObjs;
	public UISprite[] ChestIcons;
	public GameObject[] ItemGroups;
	public GameObject[] BackgroundGroups;
	public ChestRewardItem RewardItem;
	public UIGrid[] Grid;

	int instanceID;
	DataSysUser userData;
	XDataAdventureRewardFrameWrapper baseType;

	/// <summary>
	/// Both sprite arrays follow the chest level order, so index i matches WithdrawButtons[i],
	/// ChestIcons[i] and reward level i.
	/// </summary>
	public static readonly string[] ClosedChestSpriteNames = new string[] {
		"icon_box_glod",
		"icon_box_silver",
		"icon_box_normal"
	};

	public static readonly string[] OpenChestSpriteNames = new string[] {
		"icon_box_glod2",
		"icon_box_silver2",
		"icon_box_normal2"
	};

	void Start()
	{
		userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		userData.Change += OnDataChange;
	}

	void OnDestroy()
	{
		// Removes the handler added in Start so that user data changes stop calling RefreshUI on a
		// destroyed component.
		if (userData != null) userData.Change -= OnDataChange;
	}

	void OnDataChange(DataSysUser userData)
	{
		RefreshUI();
	}

	void SetInstanceID(int instanceID)
	{
		this.instanceID = instanceID;
		RefreshUI();
	}

	void RefreshUI()
	{
		DataSysAdventure adventureDataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;

		// Missing adventure data counts as zero stars.
		int totalRank = adventureDataSys == null ? 0 : adventureDataSys.GetTotalLevelRank(instanceID);
		List<int> requiredCounts = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts(instanceID, false);
		StarCountLabel.text = totalRank.ToString();
		// Fills only as many threshold labels as there are both labels and configured counts; with
		// three labels and two counts, the third label keeps its old text.
		for (int i = 0; i < Mathf.Min(StarCountLevelLabels.Length, requiredCounts.Count); i++) {
			StarCountLevelLabels[i].text = requiredCounts[i].ToString();
		}

		// The dictionary indexer throws KeyNotFoundException when instanceID has no chest config.
		InstanceChestConfig chestConfig = App.Game.ConfigureMgr.InstanceChestConfMgr.ChestConfigDict[instanceID];
		// Each reward level i needs an entry at i in ItemGroups, WithdrawButtons, GotLabelObjs,
		// ChestIcons and Grid; a withdrawn chest hides its button and shows the got label and the
		// open sprite.
		for (int i = 0; i < chestConfig.Rewards.Count; i++) {
			ItemGroups[i].SetActive(true);
			bool opened = adventureDataSys.IsStarChestWithdrawn(instanceID, i);
			WithdrawButtons[i].gameObject.SetActive(!opened);
			GotLabelObjs[i].SetActive(opened);
			ChestIcons[i].spriteName = opened ? OpenChestSpriteNames[i] : ClosedChestSpriteNames[i];

			// Empties the grid before cloning so repeated refreshes don't pile up items; each
			// clone of the RewardItem template is activated, parented, reset and given its
			// converted reward.
			Grid[i].gameObject.RemoveAllChildren();
			for (int j = 0; j < chestConfig.Rewards[i].Count; j++) {
				GameObject obj = (GameObject)Instantiate(RewardItem.gameObject);
				obj.SetActive(true);
				obj.transform.parent = Grid[i].transform;
				obj.transform.ResetLocalTRS();
				ChestRewardItem itemLogic = obj.GetComponent<ChestRewardItem>();
				itemLogic.SetData(App.Game.ConfigureMgr.ConvertToViewReward(chestConfig.Rewards[i][j]));
			}
			Grid[i].repositionNow = true;
		}

		// Hides groups past the configured chest count; two chests with three groups hides group
		// 2.
		for (int i = chestConfig.Rewards.Count; i < ItemGroups.Length; i++) {
			ItemGroups[i].SetActive(false);
		}

		// Only the background at the last chest index stays active: two chests show
		// BackgroundGroups[1], and zero chests show none.
		for (int i = 0; i < BackgroundGroups.Length; i++) {
			BackgroundGroups[i].SetActive(i == chestConfig.Rewards.Count - 1);
		}
	}

	/// <summary>
	/// The three button handlers map to chest levels 0, 1 and 2.
	/// </summary>
	public void OnWithdrawBtn0()
	{
		Withdraw(0);
	}

	public void OnWithdrawBtn1()
	{
		Withdraw(1);
	}

	public void OnWithdrawBtn2()
	{
		Withdraw(2);
	}

	public void Withdraw(int level)
	{
		// The string must match the WithdrawImpl method name, because the message carries the name
		// and the level instead of calling the method directly.
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new LittleEmpire2.GameLogic.UI.GUISendUpwardsMsg(gameObject, "WithdrawImpl", level));
	}

	public void WithdrawImpl(int level)
	{
		DataSysAdventure adventureDataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
		int totalRank = adventureDataSys == null ? 0 : adventureDataSys.GetTotalLevelRank(instanceID);
		List<int> requiredCounts = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts(instanceID, false);
		// Example: with 15 stars and counts [10, 20, 30], level 0 sends the request and level 1
		// shows the toast.
		if (totalRank >= requiredCounts[level]) {
			HttpInstanceMsgSender.SendStarChestOpenRequest(instanceID, level, (PBStarChestOpenMessage message) => {
				if (message != null) {
					// Assigns the rewards to the reward frame before activating it, then plays the
					// reward sound.
					LittleEmpire2.GameLogic.UI.LogicFrame.ReceiveRewardFrame receiveRewardLogicFrame =
						App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame) as
						LittleEmpire2.GameLogic.UI.LogicFrame.ReceiveRewardFrame;
					receiveRewardLogicFrame.Rewards = message.response.reward;
					App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
					App.SoundMgr.Play(AudioResources.reward);
				}
				else {
					// On a null message, only the loading frame is closed.
					App.Game.GUIFrameMgr.DeActive(GUIFrameID.LoadingFrame);
				}
			});
		}
		else {
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(
				LittleEmpire2.MultilanguageMgr.GetMutiText("text_654"));
		}
	}


	void Awake()
	{
		// Awake runs before Start, so these references are in place before the first RefreshUI.
		baseType = this.GetComponent<XDataAdventureRewardFrameWrapper>();
		if(baseType != null) {
			this.enabled = baseType.enabled;
			StarCountLabel = baseType.StarCountLabel;
			StarCountLevelLabels = baseType.StarCountLevelLabels;
			WithdrawButtons = baseType.WithdrawButtons;
			GotLabelObjs = baseType.GotLabelObjs;
			ChestIcons = baseType.ChestIcons;
			ItemGroups = baseType.ItemGroups;
			BackgroundGroups = baseType.BackgroundGroups;
			// Adds a ChestRewardItem to the template if it lacks one, because RefreshUI reads that
			// component from every clone.
			if(baseType.RewardItem != null) {
				RewardItem = baseType.RewardItem.gameObject.GetComponent<ChestRewardItem>();
				if(RewardItem == null) {
					RewardItem = baseType.RewardItem.gameObject.AddComponent<ChestRewardItem>();
				}
			}
			Grid = baseType.Grid;
		}
	}
}
