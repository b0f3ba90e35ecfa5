/*
 * Info panel for one elite adventure level. SetConfig stores the level's EliteInstanceConfig and
 * redraws the name, costs, remaining daily attempts and reward slots, turning stamina and attempts
 * red when they fall short. OnFightBtn repeats the attempt and stamina checks before sending the
 * battle prepare request and asking the chapter state to fly to battle. Closing plays the panel
 * tween in reverse, and the frame is deactivated only when that reverse play reports done.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

public class EliteAdventureLevelInfoFrameWrapper : MonoBehaviour {
	/// <summary>
	/// Passed as the level id both to the daily play count lookup and to the battle prepare
	/// request.
	/// </summary>
	public const int PlayCountMockupID = 0;

	public UILabel TitleLabel;
	public UILabel CountLabel;
	public UILabel StaminaLabel;
	public UILabel GoldLabel;
	public UILabel ExpLabel;
	public UILabel DescriptionLabel;

	public UITweener PanelTweener;
	
	public GameObject[] ArtifactIndicators;
	public ItemIcon[] RewardIcons;
	public ItemBackground[] RewardBackgroundIcons;
	public GameObject[] RewardFrames;
	
	public GameObject[] SoulIndicatorObjs;
	public GameObject[] FragmentIndicatorObjs;

	EliteInstanceConfig config;

	private Color challengeCountDefaultColor;
	private Color staminaCountDefaultColor;

	private bool closeTweenPlaying = false;

	#region system msg
	
	private void Awake()
	{
		XDataEliteAdventureLevelInfoFrameWrapper xdataEliteAdventureLevelInfoFrameWrapper = base.GetComponent<XDataEliteAdventureLevelInfoFrameWrapper>();
		if (xdataEliteAdventureLevelInfoFrameWrapper != null)
		{
			enabled = xdataEliteAdventureLevelInfoFrameWrapper.enabled;
			TitleLabel = xdataEliteAdventureLevelInfoFrameWrapper.TitleLabel;
			CountLabel = xdataEliteAdventureLevelInfoFrameWrapper.CountLabel;
			StaminaLabel = xdataEliteAdventureLevelInfoFrameWrapper.StaminaLabel;
			GoldLabel = xdataEliteAdventureLevelInfoFrameWrapper.GoldLabel;
			ExpLabel = xdataEliteAdventureLevelInfoFrameWrapper.ExpLabel;
			DescriptionLabel = xdataEliteAdventureLevelInfoFrameWrapper.DescriptionLabel;
			PanelTweener = xdataEliteAdventureLevelInfoFrameWrapper.PanelTweener;
			ArtifactIndicators = xdataEliteAdventureLevelInfoFrameWrapper.ArtifactIndicators;

			// The arrays are rebuilt to the XData lengths. Each non-null entry resolves to the
			// ItemIcon or ItemBackground on its GameObject, which is added if absent, and null
			// entries stay null.
			RewardIcons = new ItemIcon[xdataEliteAdventureLevelInfoFrameWrapper.RewardIcons.Length];
			for(int i = 0; i < xdataEliteAdventureLevelInfoFrameWrapper.RewardIcons.Length; i++) {
				if (xdataEliteAdventureLevelInfoFrameWrapper.RewardIcons[i] != null)
				{
					RewardIcons[i] = xdataEliteAdventureLevelInfoFrameWrapper.RewardIcons[i].gameObject.GetComponent(typeof(ItemIcon)) as ItemIcon;
					if (RewardIcons[i] == null)
					{
						RewardIcons[i] = xdataEliteAdventureLevelInfoFrameWrapper.RewardIcons[i].gameObject.AddComponent(typeof(ItemIcon)) as ItemIcon;
					}
				}
			}


			RewardBackgroundIcons = new ItemBackground[xdataEliteAdventureLevelInfoFrameWrapper.RewardBackgroundIcons.Length];
			for(int i = 0; i < xdataEliteAdventureLevelInfoFrameWrapper.RewardBackgroundIcons.Length; i++) {
				if (xdataEliteAdventureLevelInfoFrameWrapper.RewardBackgroundIcons[i] != null)
				{
					RewardBackgroundIcons[i] = xdataEliteAdventureLevelInfoFrameWrapper.RewardBackgroundIcons[i].gameObject.GetComponent(typeof(ItemBackground)) as ItemBackground;
					if (RewardBackgroundIcons[i] == null)
					{
						RewardBackgroundIcons[i] = xdataEliteAdventureLevelInfoFrameWrapper.RewardBackgroundIcons[i].gameObject.AddComponent(typeof(ItemBackground)) as ItemBackground;
					}
				}
			}

			RewardFrames = xdataEliteAdventureLevelInfoFrameWrapper.RewardFrames;
			SoulIndicatorObjs = xdataEliteAdventureLevelInfoFrameWrapper.SoulIndicatorObjs;
			FragmentIndicatorObjs = xdataEliteAdventureLevelInfoFrameWrapper.FragmentIndicatorObjs;
		}

		// This runs after the XData copy, so the captured colours belong to the labels actually
		// used; RefreshUI restores them when a value is no longer short. CountLabel and
		// StaminaLabel must be set by this point.
		challengeCountDefaultColor = CountLabel.color;
		staminaCountDefaultColor = StaminaLabel.color;;
	}
	#endregion

	public void SetConfig(EliteInstanceConfig config) {
		this.config = config;
		RefreshUI();
	}

	void RefreshUI(){
		TitleLabel.text = MultilanguageMgr.GetMutiText(config.NameID);
		DataSysUser userSys = (DataSysMgr.Instance.GetDataSys(DataSysID.DS_USER) as DataSysUser);
		DataSysAdventure advSys = (DataSysMgr.Instance.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure);

		StaminaLabel.color = userSys.ViewUser.stamina < config.StaminaCost ? Color.red : staminaCountDefaultColor;
		StaminaLabel.text = config.StaminaCost.ToString();

		GoldLabel.text = config.Gold.ToString();
		ExpLabel.text = config.PlayerExp.ToString();
		DescriptionLabel.text = MultilanguageMgr.GetMutiText(config.DescriptionID);

		// Remaining attempts are the configured daily count minus the plays so far. With a daily
		// count of 3 and 1 play, the label reads "2" in the default colour; with 3 plays, it reads
		// "0" in red.
		int levelCount = advSys.GetLevelCount(PlayCountMockupID);
		CountLabel.text = (App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount - levelCount).ToString();
		CountLabel.color = levelCount < App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount ? challengeCountDefaultColor : Color.red;

		// Only slots that have both a frame and a reward are filled: 4 frames and 2 rewards fill
		// slots 0 and 1, and the loop below hides slots 2 and 3. With more rewards than frames,
		// the extra rewards are not shown. The icon, background and indicator arrays are indexed
		// by the same slot, so each needs an entry for every frame in use.
		for (int i = 0; i < Mathf.Min(RewardFrames.Length, config.Rewards.Count); i++) {
			RewardFrames[i].SetActive(true);
			RewardIcons[i].SetIconType((GlobalType)config.Rewards[i].type, 0);
			RewardFrames[i].GetComponent<ItemFrame>().SetItemType((GlobalType)config.Rewards[i].type, false);
			RewardBackgroundIcons[i].SetItemType((GlobalType)config.Rewards[i].type, false);

			GlobalType itemType = (GlobalType)config.Rewards[i].type;

			if (itemType.IsArtifact())
			{
				var artifact = App.Game.ConfigureMgr.GetArtifactConf(config.Rewards[i].type);
				// The artifact marker shows when no artifact config is found or when its type is
				// anything other than 2.
				ArtifactIndicators[i].gameObject.SetActive(artifact == null || artifact.type != 2);
			}
			else
			{
				ArtifactIndicators[i].gameObject.SetActive(false);
			}

			// Soul and fragment indicator entries may be null, in which case they are skipped.
			if(SoulIndicatorObjs[i] != null)
			{
				SoulIndicatorObjs[i].SetActive(itemType.IsHeroSoul());
			}

			if(FragmentIndicatorObjs[i] != null)
			{
				FragmentIndicatorObjs[i].SetActive(itemType.IsGemFragment() || itemType.IsEquipFragment() || itemType.IsArtifactFragment());
			}

		}
		for (int i = config.Rewards.Count; i < RewardFrames.Length; i++) {
			RewardFrames[i].SetActive(false);
		}
	}

	public void OnFightBtn(){
		DataSysUser userSys = (DataSysMgr.Instance.GetDataSys(DataSysID.DS_USER) as DataSysUser);
		DataSysAdventure advSys = (DataSysMgr.Instance.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure);

		// The checks run in order: if the daily limit is reached, a toast is shown and the method
		// stops; otherwise, if stamina is short, the stamina purchase dialog opens for the
		// configured shop item and the method stops.
		int levelCount = advSys.GetLevelCount(PlayCountMockupID);
		if (levelCount >= App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount){
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_208"));
			return;
		}

		if (userSys.ViewUser.stamina < config.StaminaCost){
			UICommon.ShowBuyStaminaDlg(
				App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
            return;
		}

		// This delegate starts the battle and is invoked right away. It pushes the store frame,
		// saves the config in Battle3DState, sends the prepare request, and, only when the active
		// state is the adventure chapter state, asks it to fly to the chapter anchor at this
		// instance's city index.
		Action buyStamina = delegate ()
        {
			App.Game.GUIFrameMgr.PushStoreFrame();
            Battle3DState.CurrEliteInstanceConfig = config;
            HttpBattleSender.EliteInstancePrepareRequest(config.InstanceID, PlayCountMockupID);
            int cityIndex = App.Game.ConfigureMgr.EliteInstanceConfigMgr.GetIndexByInstanceId(config.InstanceID);

            if (App.Game.GameStateMgr.ActiveState is AdventureChapterState)
            {
                (App.Game.GameStateMgr.ActiveState as AdventureChapterState).FlyToBattle(
                    Battle3DState.EBattleType.eEliteInstance,
                    LittleEmpire2.GameLogic.Adventure.ChapterModelButtons.ActiveInstance.GetChapterAnchor(cityIndex));
            }
        };
		buyStamina();
	}

	/// <summary>
	/// Passes the insufficient-mojo case to the ShopFrame singleton.
	/// </summary>
	private void ShowInsufficientMojo(){
		ShopFrame.Instance.DealInsufficientMojo();
	}

	public void OnClose(){
		// The flag stops repeated close taps from restarting the reverse tween.
		if (!closeTweenPlaying) {
			PanelTweener.PlayReverse();
			closeTweenPlaying = true;
		}
	}

	/// <summary>
	/// Handles message for animation playing done.
	/// </summary>
	public void OnTweenAnimationDone() {
		// The frame is deactivated only after OnClose has started the reverse play; otherwise this
		// callback does nothing.
		if (closeTweenPlaying) {
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.EliteAdventureLevelInfoFrame);
		}
	}
}
