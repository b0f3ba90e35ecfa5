/*
 * Shows one level on the adventure chapter map: its number or "BOSS" label, its stars, its lock
 * graying, a glow on the next unplayed level, a monster avatar for non-normal levels and a first
 * full-star reward preview. AdventureLevelCanvas clones a template button and calls SetData, which
 * stores the level ID and runs RefreshUI against the adventure data system and the instance level
 * config. PlayStarAnimation and PlayUnlockAnimation are then triggered from outside to animate
 * rank gains and unlocking. Clicking an unlocked level opens the level info frame, while clicking
 * a locked one may show a toast naming the level that opens it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using config;
using LittleEmpire2.UnityEx;

public class AdventureLevelButton : MonoBehaviour {
	/// <summary>
	/// Star tweens are staggered by this interval after an initial delay, so the Nth animated star
	/// starts at 0.5 + 0.5 * N seconds.
	/// </summary>
	private const float StarAnimationInterval = 0.5f;
	private const float StarAnimationStartDelay = 0.5f;
	private const string UnlockedLevelDotName = "icon_piontgreen";
	private const string LockedLevelDotName = "icon_piontred";
	private const float StarSizeX = 12.5f;

	/// <summary>
	/// Holds per-level-type layout values: a center, a size and a vertical arrow offset.
	/// </summary>
	private class LevelTypeSetting {
		public LevelTypeSetting(Vector3 center, Vector3 size, float arrowOffsetY) {
			Center = center;
			Size = size;
			ArrowOffsetY = arrowOffsetY;
		}

		public Vector3 Center { get; private set; }
		public Vector3 Size { get; private set; }
		public float ArrowOffsetY {get; private set; }
	}
	
	private static Dictionary<PBInstanceItemConf.PBInstanceType, LevelTypeSetting> LevelTypeSettings;

	/// <summary>
	/// Fills both lookup tables once per type, keyed by the three level types; any type not listed
	/// here has no entry.
	/// </summary>
	static AdventureLevelButton() {
		LevelFrameTypeNameMap = new Dictionary<PBInstanceItemConf.PBInstanceType, string>();
		LevelFrameTypeNameMap[PBInstanceItemConf.PBInstanceType.Normal] = "fbktong";
		LevelFrameTypeNameMap[PBInstanceItemConf.PBInstanceType.Elite] = "fbkyin";
		LevelFrameTypeNameMap[PBInstanceItemConf.PBInstanceType.Boss] = "fbkjin";

		LevelTypeSettings = new Dictionary<PBInstanceItemConf.PBInstanceType, LevelTypeSetting>();
		LevelTypeSettings[PBInstanceItemConf.PBInstanceType.Normal] = new LevelTypeSetting(new Vector3(0, -4.8f, 0), new Vector3(100, 140.54f, 2), -30);
		LevelTypeSettings[PBInstanceItemConf.PBInstanceType.Elite] = new LevelTypeSetting(new Vector3(0, 23.8f, 0), new Vector3(100, 200, 2), 85);
		LevelTypeSettings[PBInstanceItemConf.PBInstanceType.Boss] = new LevelTypeSetting(new Vector3(0, 38.5f, 0), new Vector3(100, 271, 2), 150);
	}

	public int LevelID {
		get {
			return levelID;
		}
	}
	/// <summary>
	/// Reveals and fades in stars from index start up to start + count, clipped to the Stars array.
	/// Each star is activated at alpha 0 and all of its tweeners are replayed with a growing delay.
	/// For example, start 1 and count 2 with three stars animate Stars[1] at 0.5 s and Stars[2] at
	/// 1.0 s. A count of zero or less does nothing.
	/// </summary>
	public void PlayStarAnimation(int start, int count) {
		for (int i = start; i < start + count && i < Stars.Length; i++) {
			UISprite star = Stars[i];
			star.gameObject.SetActive(true);
			star.alpha = 0;
			UITweener[] tweeners = Stars[i].GetComponents<UITweener>();
			foreach(UITweener tweener in tweeners) {
				tweener.delay = StarAnimationStartDelay + StarAnimationInterval * (i - start);
				tweener.PlayForward();
			}
		}
	}

	/// <summary>
	/// Shows the lock object and plays its tweeners forward; OnUnlockAnimationFinish hides it again
	/// when the animation ends.
	/// </summary>
	public void PlayUnlockAnimation() {
		isUnlockAnimationPlaying = true;
		LockObj.SetActive(true);
		UITweener[] tweeners = LockObj.GetComponents<UITweener>();
		foreach(UITweener tweener in tweeners) {
			tweener.PlayForward();
		}
	}

	public void OnUnlockAnimationFinish() {
		isUnlockAnimationPlaying = false;
		LockObj.SetActive(false);
	}

	/// <summary>
	/// Must be called before the button shows valid content, since RefreshUI reads every
	/// level-dependent value from levelID.
	/// </summary>
	public void SetData(int levelID) {
		this.levelID = levelID;
		RefreshUI();
	}

	private static Dictionary<PBInstanceItemConf.PBInstanceType, string> LevelFrameTypeNameMap;

	private int levelID;

	public UILabel LevelLabel;
	public UISprite AvatarSprite;
	public UISprite FrameSprite;
	public UISprite BackgroundSprite;
	public GameObject LockObj;
	public GameObject IndicatorEffectObj;

	public GameObject NormalLevelGroup;
	public GameObject NonBossGlowObj;
	public UITweener NonBossLevelTweener;
	public UISprite[] Stars;
	public GameObject StarGroupObj;

	/// <summary>
	/// Rebuilds the whole display from current data. The locked state grays every child sprite, and
	/// the rank turns on that many stars. Non-normal levels get a monster avatar and a
	/// quality-colored background. A reward preview appears while the level is not yet at three
	/// stars.
	/// </summary>
	private void RefreshUI() {
		heroObj = null;
		DataSysAdventure dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys (GlobalType.DataSysAdventure);
		InstanceLevelConfig config = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig (levelID);

		LevelLabel.text = config.Type == PBInstanceItemConf.PBInstanceType.Boss? "BOSS": config.Index.ToString ();

		bool isLocked = dataSys.IsLevelLocked (levelID);
		// When the level is unlocked, every sprite is explicitly set back to color, so refreshing
		// a button that was locked before clears its gray.
		UISprite[] sprites = gameObject.GetAllComponentsInChildren<UISprite> ();
		foreach (UISprite sprite in sprites) {
			sprite.SetSpriteInGray(isLocked);
		}

		NormalLevelGroup.SetActive (config.Type == PBInstanceItemConf.PBInstanceType.Normal);

		int rank = dataSys.GetLevelRank (levelID);
		// Only turns stars on: rank 2 activates Stars[0] and Stars[1], and any star beyond the
		// rank keeps the active state it already had.
		for (int i = 0; i < Mathf.Min(rank, Stars.Length); i++) {
			Stars[i].gameObject.SetActive(true);
		}

		// The indicator marks a level that is unlocked and has no stars yet, and is suppressed
		// while a guide is running.
		bool showIndicatorEffect = rank == 0 && !isLocked && !Guide.GuideManager.Instance ().InGuide;
		IndicatorEffectObj.SetActive(showIndicatorEffect);

		// Boss levels show the indicator effect without the non-boss glow or tween; every other
		// case turns both off.
		if (showIndicatorEffect) {
			bool isBoss = config.Type == PBInstanceItemConf.PBInstanceType.Boss;

			NonBossGlowObj.SetActive(!isBoss);
			NonBossLevelTweener.enabled = !isBoss;

			if (!isBoss) {
				NonBossLevelTweener.PlayForward();
			}
		} else {
			NonBossGlowObj.SetActive(false);
			NonBossLevelTweener.enabled = false;
		}

		if (config.Type != PBInstanceItemConf.PBInstanceType.Normal) {
			int monsterID = config.MonsterID;
			// A MonsterID of 0 is replaced by this fixed warrior ID, so a non-normal level always
			// has an avatar to look up.
			if (monsterID == 0) {
				monsterID = 20000002;
			}
			FrameSprite.gameObject.SetActive (true);
			PBWarriorItemConf warriorConfig = App.Game.ConfigureMgr.GetWarriorConf (monsterID);
			AvatarSprite.spriteName = warriorConfig.icon;
			BackgroundSprite.color = UIUtils.GetBackgroundTextureByQuality (warriorConfig.GetQuality ());
		}

		// This runs after the gray loop above, so sprites under Reward end up in color whatever
		// the lock state.
		UISprite[] allRewardImageAndBackground = Reward.GetAllComponentsInChildren<UISprite>();
		foreach(UISprite oneSprite in allRewardImageAndBackground)
			oneSprite.SetSpriteInGray(false);

		Reward.SetActive(false);
		// The reward preview appears only below three stars, and only the first entry of
		// FirstFullStarRewards is shown.
		if(rank != 3 && config.FirstFullStarRewards.Count > 0)
		{
			Reward.SetActive(true);
			PBConfReward PBReward = config.FirstFullStarRewards[0];
			Reward.GetComponent<LotteryItem>().RefreshItemByGid(PBReward.type, PBReward.level, PBReward.count, -1);
			Reward.GetComponent<ItemFrame>().SetItem(PBReward.type, PBReward.level);
		}
	}

	/// <summary>
	/// Unlocked levels open the info frame. Config is assigned before Active, so the frame has its
	/// level when it activates. Locked levels only react if GlobalTypeExtension.IsAdventureLevel is
	/// false for the ID.
	/// </summary>
	private void OnClick() {
		DataSysAdventure dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys (GlobalType.DataSysAdventure);
		
		if (!dataSys.IsLevelLocked (levelID)) {
			AdventureLevelInfoFrame frame = (AdventureLevelInfoFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.AdventureLevelInfoFrame);
			frame.Config = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(levelID);
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.AdventureLevelInfoFrame);
		} else {
			// The toast text is the name of the level that opens this one, built as "<instance
			// name>-<level name>" from OpenLevelID's config and inserted into the text_1110
			// format.
			if(!GlobalTypeExtension.IsAdventureLevel((GlobalType)levelID))
			{
				InstanceLevelConfig instanceLevelConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(levelID);
				InstanceLevelConfig parentInstanceLevelConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(instanceLevelConfig.OpenLevelID);
				StringBuilder stringBuilder = new StringBuilder();

				stringBuilder.Append(App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceName(parentInstanceLevelConfig.InstanceID));
				stringBuilder.Append("-");
				stringBuilder.Append(MultilanguageMgr.GetMutiText(parentInstanceLevelConfig.NameID));
				UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1110"), stringBuilder.ToString()), 0f);
			}
		}
	}

	/// <summary>
	/// Loads the hero model and texture as two separate asynchronous requests. Each callback stores
	/// its piece and calls OnResourcePiecesReady, which builds the hero only once pieces reports
	/// ready. So the model is created exactly when the second of the two loads arrives, in either
	/// order.
	/// </summary>
	private void LoadHeroResource(int heroGID)
	{
		PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf (heroGID);

		pieces = new LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces();

		Action OnResourcePiecesReady = () => {
			// this != null uses Unity's destroyed-object check, so a load that finishes after the
			// button was destroyed does nothing.
			if (this != null && pieces != null && pieces.IsReady) {
				// hero info
				InstanceLevelConfig levelConf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(levelID);
				// Boss levels show the model larger: for example, uiSize 2 gives scale 1.4 for a
				// boss and 1.1 otherwise.
				float modelScaleFactor = levelConf.Type == PBInstanceItemConf.PBInstanceType.Boss? 0.7f: 0.55f;
				float displayScale = warriorConf.uiSize * modelScaleFactor;

				// create the hero obj
				heroObj = (GameObject)Instantiate(pieces.MeshRes,Vector3.zero,Quaternion.Euler(0,warriorConf.uiDirection,0));
				heroObj.SetLayerRecursively(UnityEngine.LayerMask.NameToLayer("GUI"));

				heroObj.transform.localScale = Vector3.one * displayScale;
				heroObj.transform.parent = this.transform;
				// The model is parented to the button and placed at local z -100, in front of the
				// button's own plane.
				heroObj.transform.localPosition = new Vector3(0,0,-100);
				
				MaterialModifier.ModifySkinnedMeshMaterial(
					heroObj,
					material => {
						material.shader = Shader.Find("Mobile/Diffuse");
						material.mainTexture = (Texture)pieces.TextureRes;
					});
				heroObj.SetActive(true);
				heroObj.GetComponent<Animator>().Play("idle");
			}
		};

		// load hero
		App.ResourceMgr.GetAsset(warriorConf.model + ".prefab",warriorConf.model + ".prefab",
		                         new ResListener(
			(UnityEngine.Object obj, string str )=> {
				pieces.MeshRes = obj;
				OnResourcePiecesReady();
			},""), false,0,0);
		
		// The texture's load key is its first 13 characters plus "_tex", so the texture name must
		// be at least 13 characters long or Substring throws.
		string texName = warriorConf.texture.Substring(0, 13);
		
		//load hero tex
		App.ResourceMgr.GetAsset(warriorConf.texture + ".png",texName + "_tex",
		                         new ResListener(
			(UnityEngine.Object obj, string str )=>{
				pieces.TextureRes = obj;
				OnResourcePiecesReady();
			},""), false,0,0);
	}

	void OnEnable()
	{
		// Restarts the idle clip so an existing hero model animates again after the button is
		// re-enabled.
		if (heroObj != null && heroObj.GetComponent<Animator>() != null)
			heroObj.GetComponent<Animator>().Play("idle");
	}
	
	void Awake()
	{
		// When an XDataAdventureLevelButton sits on the same object, its references and enabled
		// flag replace the serialized fields. The canvas activates each clone before calling
		// SetData, so these are in place before RefreshUI reads them.
		XDataAdventureLevelButton XData = this.GetComponent<XDataAdventureLevelButton>();
		if(XData != null)
		{
			this.enabled = XData.enabled;
			LevelLabel = XData.LevelLabel;
			AvatarSprite = XData.AvatarSprite;
			FrameSprite = XData.FrameSprite;
			BackgroundSprite = XData.BackgroundSprite;
			LockObj = XData.LockObj;
			IndicatorEffectObj = XData.IndicatorEffectObj;
			NormalLevelGroup = XData.NormalLevelGroup;
			NonBossGlowObj = XData.NonBossGlowObj;
			NonBossLevelTweener = XData.NonBossLevelTweener;
			Stars = XData.Stars;
			StarGroupObj = XData.StarGroupObj;
			Reward = XData.Reward;
		}
	}

	private bool isUnlockAnimationPlaying;
	private LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces pieces;
	private GameObject heroObj;
	public GameObject Reward;
}
