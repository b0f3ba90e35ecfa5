/*
 * Shows the details of one adventure level and handles its fight and sweep actions. SetConfig
 * stores an InstanceLevelConfig, and RefreshUI fills labels, opponent avatars and reward items
 * from it and from the adventure, user and item data systems. Awake can take its widget references
 * from a sibling XDataAdventureLevelInfoFrameWrapper. Start subscribes to user-data changes so an
 * active, configured panel redraws, and OnDestroy removes that handler. The fight and sweep
 * handlers run ordered checks, stop at the first failure with a toast or dialog, and otherwise
 * send an HTTP request.
 */
using System;
using System.Collections;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

public class AdventureLevelInfoFrameWrapper : MonoBehaviour
{
	public UILabel ChallengeCountLabel;
	public UILabel EXLabel;
	public UIButton FightButton;
	public UILabel Goldlabel;
	public UILabel LevelLabel;
	public UILabel NoDropLabel;

	public GameObject FirstFullStarReward;
	public GameObject FirstFullStarRewardText;
	public UILabel StaminaLabel;

	public GameObject SweepButtonObj;
	public UILabel SweepItemLabel;
	public UILabel SweepLabel;
	public GameObject SweepOnceButtonObj;

	public AdventureHeroAvatar HeroAvatar;
	public UIGrid HeroAvatarGrid;

	public GameObject RewardGrid;
	public GameObject RewardItem;

	/// <summary>
	/// Cached by RefreshUI; while it is still null, RefreshSweepLabels does nothing, so the sweep
	/// timer is idle until the first config arrives.
	/// </summary>
	DataSysAdventure adventureData = null;
	InstanceLevelConfig config = null;
	/// <summary>
	/// Stays -1 until the first RefreshUI sets it to 0; it is sent with sweep requests, compared to
	/// the level rank in OnFightBtn and stored for the battle.
	/// </summary>
	int currentDifficulty = -1;
	/// <summary>
	/// True only until the first RefreshUI, so difficulty is reset to 0 once rather than on every
	/// data change.
	/// </summary>
	bool initializingToggle = true;
	int defaultDifficultMask = 0;

	private static readonly string[] DropProbabilityTextIDs = new string[]
	{
		"text_864",
		"text_865",
		"text_866",
	};

	/// <summary>
	/// Kept so OnDestroy can detach the same handler that Start attached.
	/// </summary>
	DataSysUser userDataForEvent = null;

	void Awake()
	{
		// When the holder component is present, its serialized references replace this component's
		// fields and its enabled flag is mirrored.
		XDataAdventureLevelInfoFrameWrapper wrapper = GetComponent<XDataAdventureLevelInfoFrameWrapper>();
		if (wrapper != null)
		{
			enabled = wrapper.enabled;
			ChallengeCountLabel = wrapper.ChallengeCountLabel;
			EXLabel = wrapper.EXLabel;
			FightButton = wrapper.FightButton;
			Goldlabel = wrapper.Goldlabel;
			LevelLabel = wrapper.LevelLabel;
			NoDropLabel = wrapper.NoDropLabel;
			// The holder's avatar is typed as AdventureHeroAvatarWrapper, so EnsureComponent
			// supplies an AdventureHeroAvatar on that same GameObject to act as the clone
			// template.
			HeroAvatar = wrapper.HeroAvatar.gameObject.EnsureComponent<AdventureHeroAvatar>();
			HeroAvatarGrid = wrapper.HeroAvatarGrid;
			FirstFullStarReward = wrapper.FirstFullStarReward;
			FirstFullStarRewardText = wrapper.FirstFullStarRewardText;
			StaminaLabel = wrapper.StaminaLabel;
			SweepButtonObj = wrapper.SweepButtonObj;
			SweepItemLabel = wrapper.SweepItemLabel;
			SweepLabel = wrapper.SweepLabel;
			SweepOnceButtonObj = wrapper.SweepOnceButtonObj;
			RewardGrid = wrapper.RewardGrid;
			RewardItem = wrapper.RewardItem;
		}
	}

	// Use this for initialization
	void Start()
	{
		userDataForEvent = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
		userDataForEvent.Change += OnDataChange;

		// Invoke calls by method name after 0.3 s, so renaming PlaySoundEffect silently stops the
		// sound.
		Invoke("PlaySoundEffect", 0.3f);
	}

	void OnDestroy()
	{
		if (userDataForEvent != null)
		{
			userDataForEvent.Change -= OnDataChange;
		}
	}

	void PlaySoundEffect()
	{
		App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.screenup);
	}

	void OnDataChange(DataSysUser userData)
	{
		// Without a config, RefreshUI would dereference null; inactive panels skip the work.
		if (gameObject.activeInHierarchy && config != null)
		{
			RefreshUI();
		}
	}

	public void SetConfig(InstanceLevelConfig config)
	{
		// A null config is ignored and the previously shown level stays on screen.
		if (config != null)
		{
			this.config = config;
			RefreshUI();
		}
	}

	public void InitDefaultDifficult(int mask)
	{
		defaultDifficultMask = mask;
	}

	bool IsSweepCoolingDown()
	{
		return false; //目前策划表示没有冷却时间
	}

	void RefreshSweepLabels()
	{
		if(adventureData != null)
		{
			// The config is non-null here because adventureData is only assigned inside RefreshUI,
			// which runs after a config is set.
			SweepLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_454"), adventureData.GetLevelSweepCountLeft(config.LevelID));
		}
	}

	/// <summary>
	/// Loops without end, redrawing the remaining-sweep label once a second for as long as the
	/// coroutine runs.
	/// </summary>
	IEnumerator SweepTimer()
	{
		while (true)
		{
			RefreshSweepLabels();
			yield return new WaitForSeconds(1.0f);
		}
	}

	void OnEnable()
	{
		StartCoroutine(SweepTimer());
	}

	void RefreshUI()
	{
		adventureData = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);

		if (initializingToggle)
		{
			currentDifficulty = 0;
			RefreshSelection();
			initializingToggle = false;
		}

		LevelLabel.text = App.Game.ConfigureMgr.InstanceConfMgr.GetLevelName(config);

		EXLabel.text = config.PlayerExp.ToString();
		Goldlabel.text = config.Gold.ToString();
		// Shows remaining over maximum plays, e.g. MaxPlayCount 5 with 2 plays recorded gives
		// "3/5".
		ChallengeCountLabel.text = (config.MaxPlayCount - adventureData.GetLevelCount(config.LevelID)).ToString() + "/" + config.MaxPlayCount;

		StaminaLabel.text = config.StaminaCost.ToString();
		SweepItemLabel.text = GetSweepItemCount().ToString();

		RefreshSweepLabels();

		RefreshSweepButtons();

		// Old avatars are removed first so repeated refreshes do not stack duplicates.
		HeroAvatarGrid.gameObject.RemoveAllChildren();

		for (int i = 0; i < config.Opponents.Count; ++i)
		{
			InstanceLevelConfig.OpponentInfo oppo = config.Opponents[i];

			//目前显示队长信息的都显示在编队显示上
			if (config.ShowNpc.FindIndex(e => e == oppo.Gid) == -1)
				continue;

			// Each clone is activated explicitly, so it shows even if the template object is
			// inactive.
			GameObject avatarObj = NGUITools.AddChild(HeroAvatarGrid.gameObject, HeroAvatar.gameObject);
			avatarObj.SetActive(true);
			avatarObj.GetComponent<AdventureHeroAvatar>().SetData(oppo);
		}
		// Asks the UIGrid to lay out the newly added children.
		HeroAvatarGrid.repositionNow = true;
		NoDropLabel.gameObject.SetActive(config.Rewards.Count == 0);

		RewardGrid.RemoveAllChildren();

		for (int i = 0; i < config.Rewards.Count; ++i)
		{
			GameObject rewardObj = NGUITools.AddChild(RewardGrid, RewardItem);
			rewardObj.SetActive(true);

			config.PBConfReward reward = config.Rewards[i];
			// Both the LotteryItem and the ItemFrame on the clone are fed the same reward type and
			// level.
			rewardObj.GetComponent<LotteryItem>().RefreshItemByGid(reward.type, reward.level, reward.count);
			rewardObj.GetComponent<ItemFrame>().SetItem(reward.type, reward.level);
		}
		RewardGrid.GetComponent<UIGrid>().repositionNow = true;

		// Hidden first and shown only if the loop runs. FirstFullStarReward is a single object, so
		// with several entries each one overwrites the last.
		FirstFullStarRewardText.SetActive(false);

		for (int i = 0; i < config.FirstFullStarRewards.Count; ++i)
		{
			FirstFullStarRewardText.SetActive(true);
			config.PBConfReward reward = config.FirstFullStarRewards[i];
			FirstFullStarReward.GetComponent<LotteryItem>().RefreshItemByGid(reward.type, reward.level, reward.count);
			FirstFullStarReward.GetComponent<ItemFrame>().SetItem(reward.type, reward.level);
		}
	}

	void RefreshSweepButtons()
	{
		// Constant true, so both buttons are shown whenever both references are assigned.
		bool isSweepVisible = true;

		if (SweepButtonObj != null && SweepOnceButtonObj != null)
		{
			SweepButtonObj.SetActive(isSweepVisible);
			SweepOnceButtonObj.SetActive(isSweepVisible);
		}
	}

	void RefreshSelection()
	{
		RefreshSweepButtons();
	}

	int GetSweepItemCount()
	{
		// Returns 0 if the item data system is missing, which Sweep treats as owning no sweep
		// items.
		DataSysItem itemDataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
		if (itemDataSys == null)
			return 0;

		return itemDataSys.GetItemCount(App.Game.ConfigureMgr.Cfg.globalConf.sweepItemId);
	}

	void ShowInsufficientMojo()
	{
		ShopFrame.Instance.DealInsufficientMojo();
	}

	/// <summary>
	/// Builds a two-choice dialog: the first choice buys one sweep item from the shop for its mojo
	/// cost, and the second uses an owned sweep item. The cost and count shown are captured when
	/// the dialog opens.
	/// </summary>
	void OnSweepCoolingDown(int difficulty)
	{
		DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

		DataSysShop shopData = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
		int sweepItemID = App.Game.ConfigureMgr.Cfg.globalConf.sweepItemId;
		int sweepItemStoreID = App.Game.ConfigureMgr.Cfg.globalConf.sweepItemShopGid;
		int cost = shopData.CalSingleShopItemMojo(sweepItemStoreID);
		int currentSweepItemCount = GetSweepItemCount();

		DialogFeature1EventHandler func1 = () =>
		{
			// When mojo is short, the dialog closes and the insufficient-mojo flow opens 0.3 s
			// later through a by-name Invoke.
			if (userData.ViewUser.mojo < cost)
			{
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
				Invoke("ShowInsufficientMojo", 0.3f);
				return;
			}

			LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendBuyItemRequset(sweepItemStoreID, 0, 1, 0);
		};

		DialogFeature2EventHandler func2 = () =>
		{
			// If the item is not held, a toast is shown and the dialog stays open.
			view.PBViewItem viewItem = userData.GetItem(sweepItemID);

			if (viewItem != null)
			{
				BagFrame.UseItemSuccessText = MultilanguageMgr.GetMutiText("item_020012");

				LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendPBItemUseMessage(viewItem.id, 1, 0);

				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
			}
			else
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655"), 0.0f);
			}
		};

		UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_467")
			, false, "ui_common_icon_mojo", "icon_ticket", cost.ToString(), currentSweepItemCount.ToString(), MultilanguageMgr.GetMutiText("text_452"), MultilanguageMgr.GetMutiText("text_453"), string.Empty
			, (confirm) => { }, func1, func2, false);
	}

	/// <summary>
	/// Fills the sweep result frame with locally generated rewards instead of a server response,
	/// then opens it.
	/// </summary>
	void TestSweepResultPanel()
	{
		AdventureSweepResultFrame frame = (AdventureSweepResultFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.AdventureSweepResultFrame);

		frame.SweepResponse = new rpc.PBInstanceSweepMessage.PBResponse();
		for (int i = 0; i < 10; ++i)
		{
			rpc.PBInstanceSweepMessage.PBSweepReward sweepResult = new rpc.PBInstanceSweepMessage.PBSweepReward();
			for (int j = 0; j < UnityEngine.Random.Range(4, 8); ++j)
			{
				view.PBViewReward reward = new view.PBViewReward();
				reward.count = 1;
				reward.type = 50000062;
				sweepResult.reward.Add(reward);
			}
			frame.SweepResponse.result.Add(sweepResult);
		}

		for (int i = 0; i < 5; ++i)
		{
			view.PBViewReward reward = new view.PBViewReward();
			reward.count = 1;
			reward.type = 50000062;
			frame.SweepResponse.extraReward.Add(reward);
		}

		App.Game.GUIFrameMgr.Active((int)GUIFrameID.AdventureSweepResultFrame);
	}

	public void OnSweepBtn()
	{
		// Routes through the GUI message manager, which names OnSweepBtnImpl as a string, so
		// renaming that method breaks the button; the integer argument is ignored by the handler.
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(gameObject
													, "OnSweepBtnImpl", 0));
	}

	void OnSweepBtnImpl(int times)
	{
		Sweep(false);
	}

	public void OnSweepOnceBtn()
	{
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(gameObject
													, "OnSweepOnceBtnImpl", 0));
	}

	void OnSweepOnceBtnImpl(int times)
	{
		Sweep(true);
	}

	/// <summary>
	/// The checks below run in a fixed order and the first failure returns: rank, repeat
	/// permission, unlock levels, elite daily cap, remaining sweeps, sweep items, stamina.
	/// </summary>
	public void Sweep(bool once)
	{
		DataSysUser dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
		var vipConf = App.Game.ConfigureMgr.GetVipConf(dataUser.ViewUser.vip.vipLevel);
		DataSysAdventure adventureData = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);

		int sweepCountLeft = adventureData.GetLevelSweepCountLeft(config.LevelID);
		// A single sweep asks for min(1, remaining), e.g. 5 left gives 1 and 0 left gives 0;
		// otherwise every remaining sweep is used.
		int sweepCount = once ? Mathf.Min(1, sweepCountLeft) : sweepCountLeft;
		int sweepItemCount = GetSweepItemCount();

		int playerLevel = dataUser.ViewUser.level;
		bool isRepeatSweepVisible = (playerLevel >= App.Game.ConfigureMgr.Cfg.globalConf.repeatSweepOpenLevel);
		bool isSweepVisible = (playerLevel >= App.Game.ConfigureMgr.Cfg.globalConf.sweepOpenLevel);

		// Counts today's elite runs plus this sweep. For elite levels, going over the base daily
		// count plus the VIP extra is full, e.g. 8 done plus 3 sweeps is 11, which exceeds a limit
		// of 10.
		int totalEliteCount = App.Game.DataSysMgr.DataSysUser.ViewUser.dailyElitInstanceCount + sweepCount;
		int vipLevel = dataUser.ViewUser.vip.vipLevel;
		int vipraidNum = App.Game.ConfigureMgr.Cfg.vipConf[vipLevel].eliteRaidExtra;//vip等级提升增加的扫荡次数
		int newEliteInstanceDayCount = (App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount + vipraidNum);
		bool isEliteFull = !config.IsNormalLevel && totalEliteCount > newEliteInstanceDayCount;

		// A level whose rank is below 3 cannot be swept at all.
		if (adventureData.GetLevelRank(config.LevelID) < 3)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1445"), 0.0f);
			return;
		}

		if (!once && !vipConf.canSweepRepeatedly)
		{
			UICommon.ShowCommonDlg(
				MultilanguageMgr.GetMutiText("text_916"), false, string.Empty, string.Empty, string.Empty, string.Empty,MultilanguageMgr.GetMutiText("text_1133"), MultilanguageMgr.GetMutiText("text_1132"), string.Empty, null
				,
			() =>
			{
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
			},
			() =>
			{
				UIUtils.ShowBuyDiamondFrame();
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
			}, false);
			return;
		}

		// The toast is formatted with repeatSweepOpenLevel + 1.
		if (!once && vipConf.canSweepRepeatedly && !isRepeatSweepVisible)
		{
			UICommon.ShowToast(
				string.Format(MultilanguageMgr.GetMutiText("text_993"), App.Game.ConfigureMgr.Cfg.globalConf.repeatSweepOpenLevel + 1), 0.0f);
			return;
		}

		if (once)
		{
			if (!isSweepVisible)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1717"), 0.0f);
				return;
			}
		}

		if (isEliteFull)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_208"), 0.0f);
			return;
		}

		// The challenge-count flow is called with difficulty -1 here, unlike OnFightBtn, which
		// passes currentDifficulty.
		if (sweepCountLeft == 0)
		{
			GameResourceUtil.OnInsufficientChallengeCount(config, -1);
			return;
		}

		// The second dialog button closes the dialog and opens the shop 0.25 s later.
		if (sweepItemCount < sweepCount)
		{
			UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1462"), false, string.Empty, string.Empty, string.Empty, string.Empty, MultilanguageMgr.GetMutiText("text_1133"), MultilanguageMgr.GetMutiText("text_571"), string.Empty, null
								,
			() =>
			{
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
			},
			() =>
			{
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
				this.ExecuteLater(() =>
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.ShopFrame);
				}, 0.25f);
			}, false);
			return;
		}

		// Stamina is charged per sweep, e.g. 3 sweeps at 6 stamina each need 18.
		int totalCost = sweepCount * config.StaminaCost;
		if (dataUser.ViewUser.stamina < totalCost)
		{
			GameResourceUtil.OnInsufficientStanima();
			return;
		}

		// A null reply is ignored and nothing on screen changes.
		LittleEmpire2.GameLogic.HttpMsgSender.HttpInstanceMsgSender.SendSweepRequest(config.LevelID, currentDifficulty, sweepCount, message =>
		{
			if (message != null)
			{
				AdventureSweepResultFrame frame = (AdventureSweepResultFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.AdventureSweepResultFrame);

				// The response must be assigned before Active so the result frame can read it when
				// it opens.
				frame.SweepResponse = message.response;

				App.Game.GUIFrameMgr.Active((int)GUIFrameID.AdventureSweepResultFrame);

				if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ArtifactSynthesisFrame))
				{
					ArtifactSynthesisFrame.Instance.CacheStack();
					ArtifactSynthesisFrame.Instance.CallWapperFunction("InitUI");
				}
				if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.GemAcquireStatckFrame))
				{
					GemAcquireStatckFrame.Instance.CacheStack();
					GemAcquireStatckFrame.Instance.CallWapperFunction("InitMainGem", GemAcquireStatckFrame.GemGid);
				}
				if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ArtifactSynthesisFrame))
				{
					ArtifactAdventureListFrame.Instance.CallWapperFunction("RefreshUI");
				}
				if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.TaskListFrame) && TaskListFrame.Instance.IsActive)
				{
					TaskListFrame.Instance.Refresh(TaskListFrame.Instance.Category);
				}
				if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipFragmentFrame) && EquipFragmentFrame.Instance.IsActive)
				{
					//暂时这样做, 强制打开界面时刷新界面
					EquipFragmentFrame.Instance.Refresh();
				}
				if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipChooseFrame))
				{
					//暂时这样做, 强制打开界面时刷新界面
					EquipChooseFrame.Instance.RebuildEquipList();
				}
				App.Game.EventMgr.SendEvent(new LittleEmpire2.GameLogic.GameEvent.NorGameEvent("UpdateHeroToBattleIndicator"));
			}
		});
	}

	/// <summary>
	/// Checks run in order: difficulty against rank, elite daily cap, stamina, then play count; the
	/// first failure returns.
	/// </summary>
	public void OnFightBtn()
	{
		DataSysUser dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
		DataSysAdventure adventureData = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);

		int dailyTotalEliteInstanceCount = App.Game.DataSysMgr.DataSysUser.ViewUser.dailyElitInstanceCount;
		int vipLevel = dataUser.ViewUser.vip.vipLevel;
		int vipraidNum = App.Game.ConfigureMgr.Cfg.vipConf[vipLevel].eliteRaidExtra;//vip等级提升增加的挑战次数
		int newEliteInstanceDayCount = App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount + vipraidNum;
		// Unlike Sweep, this uses today's count alone and is full once it reaches the limit, e.g.
		// 10 runs against a limit of 10.
		bool isEliteFull = !config.IsNormalLevel && !(dailyTotalEliteInstanceCount < newEliteInstanceDayCount);

		int rank = adventureData.GetLevelRank(config.LevelID);

		// The toast text is chosen by whether the requested difficulty is 1.
		if (currentDifficulty > rank)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText(currentDifficulty == 1 ? "text_977" : "text_978"), 0.0f);
			return;
		}

		if (isEliteFull)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_208"), 0.0f);
			return;
		}
		if (dataUser.ViewUser.stamina < config.StaminaCost)
		{
			GameResourceUtil.OnInsufficientStanima();
			return;
		}

		if (adventureData.GetLevelCount(config.LevelID) >= config.MaxPlayCount)
		{
			GameResourceUtil.OnInsufficientChallengeCount(config, currentDifficulty);
			return;
		}

		// The static Battle3DState fields are set before the prepare request, so the battle state
		// has the level and difficulty ready when the reply arrives.
		System.Action GoFight = () =>
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AdventureLevelInfoFrame, false);
			LittleEmpire2.GameLogic.GameState.Battle3DState.InstanceDifficulty = currentDifficulty;
			LittleEmpire2.GameLogic.GameState.Battle3DState.CurrInstanceLevelConfig = config;
			LittleEmpire2.GameLogic.HttpMsgSender.HttpBattleSender.InstancePrepareRequest(config.LevelID);
		};

		DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
		// An empty team is filled with default heroes before it is saved.
		if (dataSysWarrior.IsCarriedHerosEmpty())
		{
			dataSysWarrior.InitializingDefaultCarriedHeros();
		}
		//非常重要!!!用户直接点击了自动填充队伍之后就不想队伍与存储在磁盘的数据不同步
		dataSysWarrior.SaveCarriedHerosToDisk();
		// Fighting is deferred one frame, after the team has been written to disk.
		this.ExecuteNextFrame(() => { GoFight(); });
	}

	public void OnCloseBtn()
	{
		App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.screenup);
		// Passes true to DeActive, whereas the other calls in this class pass false.
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AdventureLevelInfoFrame, true);
	}
}
