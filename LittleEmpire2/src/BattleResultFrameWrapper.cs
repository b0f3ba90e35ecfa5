/*
 * Drives the battle result panel. SetResult is the entry point: on a win it scans the reward
 * triples for chest-type items, then reaches SetWinResult through ShowResultAfterChestsShow; on a
 * loss it shows the root and calls SetWinResult directly. SetWinResult hides every section, then
 * for each battle type schedules delayed reveals (ShowHeroOrFailButtons, ShowRewardObjects, star
 * animations) through Unity's string-based Invoke and records the names in InvokingQueue. Most
 * data comes from static fields on BattleResultFrame and Battle3DState (rewards, carried heroes,
 * level-ups, star count, battle type), so those must be filled before SetResult runs. Awake copies
 * every widget reference and tuning value from an XDataBattleResultFrameWrapper on the same
 * object, and later code also reads that component through baseType. The public Open*, FightAgain
 * and FightNextLevel handlers leave the panel by adjusting the quit jump and restore stack and
 * then sending a close message or restarting the battle.
 */
using UnityEngine;
using System.Collections;
using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Conf;
using view;
using config;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using System.Collections.Generic;
using LittleEmpire2.Base.Sound;

/// <summary>
/// Holds the widgets the result panel animates. Awake normally replaces the public fields, so
/// values set in the inspector on this component only matter when no XDataBattleResultFrameWrapper
/// is attached.
/// </summary>
public class BattleResultFrameWrapper : MonoBehaviour
{
	/// <summary>
	/// Exp bar fill last shown for each of the five hero slots, written by InitHeroPic at the slot
	/// index; it is XP over next-level XP and can reach 1 or more.
	/// </summary>
	float[] heroExpProgress = new float[5];
	/// <summary>
	/// scaleSize and scaleTime drive the bounce in ShowNormalWinLose, where the win flag or fail
	/// banner starts at three times its size and settles over half a second; starShowDelay is the
	/// wait before filled stars start animating.
	/// </summary>
	float scaleSize = 3, scaleTime = 0.5f, starShowDelay = 0.5f;
	
	/// <summary>
	/// Set by SetWinResult before InitHeroPic runs and before the delayed steps fire;
	/// ShowHeroOrFailButtons, ShowRewardObjects and the PvP XP choice in InitHeroPic read whatever
	/// value it holds at their own call time.
	/// </summary>
	bool isLeftWin = false;
	/// <summary>
	/// Playback whose right-side army ViewOtherHero opens; it is only assigned in ClearAll, so
	/// ViewOtherHero depends on ClearAll having run first.
	/// </summary>
	PlaybackData resultPlayback = null;
	
	/// <summary>
	/// Cleared by SetWinResult on every result and copied from the data component in Awake.
	/// </summary>
	public bool QuickSettedButtonPosition;
	/// <summary>
	/// Gates the moves in SetWinResult's battle-type branches that place DeadWarriorObject and
	/// RewardObject at the layout positions below; while false those objects keep their scene
	/// positions.
	/// </summary>
	bool enablePosControl = false;
	
	public GameObject MyDeadWarriorsGrid;
	public GameObject MyDeadItem;
	public GameObject EnemyDeadWarriorsGrid;
	public GameObject EnemyDeadItem;
	public GameObject RewardItemGrid;
	public GameObject RewardItem;
	public GameObject PlayPlayBack;
	public GameObject QuitUI;
	public GameObject NoBattleLostHint;
	public GameObject NoBattleRewardHint;
	public GameObject BattleRewardHint;
	
	public GameObject WinObject;
	public GameObject FailObject;
	public GameObject FailButtons;
	public GameObject FightAgainButton;
	public GameObject FightNextButton;
	public GameObject StarRoot;
	
	public GameObject HeroHeadRoot;
	public GameObject[] UnlockStars;
	public GameObject[] Stars;
	public GameObject[] HeroPic;
	public GameObject[] HeroLevelLabel;
	public GameObject[] HeroExpBar;
	public GameObject[] HeroExpTitle;
	public GameObject[] HeroExpLabel;
	public GameObject[] HeroExpFullLabel;
	public GameObject[] HeroLevelSprite;
	public UISprite[] HeroQulitySprite;
	public UISprite[] HeroQulitySpriteBack;
	public UISprite[] HeroDecoration;
	public UISprite[] HeroStarSprite;
	
	public GameObject WinFlagObject;
	public GameObject LightObject;
	public GameObject DeadWarriorObject;
	public GameObject RewardObject;
	public GameObject AllianceObject;
	
	public UILabel AllianceCoin;
	public UILabel AllianceHonor;
	public UILabel CrossPvpText;
	
	public GameObject ResultRoot;
	public GameObject[] LoseHintItems;
	
	/// <summary>
	/// Resting positions of the action buttons. SetWinResult starts PlayPlayBack, FightAgainButton
	/// and QuitUI buttonAniOffset units below these, e.g. fightAgainPos (395, -110) becomes (395,
	/// -610); AllFinish puts FightNextButton at fightNextPos.
	/// </summary>
	Vector3 playplaybackButtonPos = new Vector3(395, 0, 0);
	Vector3 quitUIbuttonPos = new Vector3(395, -260, 0);
	Vector3 fightAgainPos = new Vector3(395, -110, 0);
	Vector3 fightNextPos = new Vector3(395, -240, 0);
	float buttonAniOffset = 500;
	
	/// <summary>
	/// Layout targets used when enablePosControl is set: arena, cross-arena and loot put rewards in
	/// the dead-warrior slot, alliance battles lift dead warriors to upperDeadWarriorPos, and most
	/// other types put dead warriors at deadWarriorsPos with rewards below at rewardItemsPos.
	/// </summary>
	Vector3 deadWarriorsPos = new Vector3(0, -96, 0);
	Vector3 rewardItemsPos = new Vector3(0, -224, 0);
	Vector3 upperDeadWarriorPos = new Vector3(0, 15, 0);
	
	/// <summary>
	/// Names of the methods SetWinResult schedules with Invoke, in scheduling order. Awake replaces
	/// it with the data component's queue object, so both components see the same entries. The
	/// CancelInvoke in SetResult cancels the calls but leaves the names queued.
	/// </summary>
	public Queue<string> InvokingQueue = new Queue<string>();
	
	/// <summary>
	/// Writes the alliance reward counts as plain integers into the labels that ShowRewardObjects
	/// reveals for alliance battles.
	/// </summary>
	public void RefreshAllianceCoin(int num)
    {
        AllianceCoin.text = num.ToString();
    }

    public void RefreshAllianceHonor(int num)
    {
        AllianceHonor.text = num.ToString();
    }
	
	/// <summary>
	/// Skips the chest-item fly-in: cancels the pending reveal, sound and continue callbacks, then
	/// disables the tweens ShowChestsItems added and snaps each item straight to its target in
	/// chestsItemTargetPosDic at unit scale.
	/// </summary>
	public void QuickShowItem()
	{
		// Cancelling first keeps a queued ShowChestsItems from adding fresh tweens that would
		// restart the flight after the snap.
		CancelInvoke("ShowChestsItems");
		CancelInvoke("ShowClickToContinue");
		CancelInvoke("PlayItemFlySound");
		
		foreach(KeyValuePair<GameObject, Vector3> it in chestsItemTargetPosDic)
		{
			// Items that never got tweens return null here and are just placed.
			TweenPosition tp = it.Key.GetComponent<TweenPosition>();
			if(null != tp)
			{
				tp.enabled = false;
			}
			TweenScale ts = it.Key.GetComponent<TweenScale>();
			if(null != ts)
			{
				ts.enabled = false;
			}
			TweenRotation tr = it.Key.GetComponent<TweenRotation>();
			if(null != tr)
			{
				tr.enabled = false;
			}
			
			// The dictionary value is the final local position each item flies to.
			it.Key.transform.localPosition = it.Value;
			it.Key.transform.localScale = Vector3.one;
		}
	}
	
	/// <summary>
	/// Runs 1.5 s after SetWinResult. The hero panel appears on any win and also on arena,
	/// cross-arena and loot losses, the same condition under which SetWinResult filled the hero
	/// slots; every other loss shows the fail buttons instead.
	/// </summary>
	void ShowHeroOrFailButtons()
	{
		if(isLeftWin || Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eArena || Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrossArena || Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eLoot)
		{
			FailButtons.SetActive(false);
			HeroHeadRoot.SetActive(true);
		}
		else
		{
			FailButtons.SetActive(true);
			HeroHeadRoot.SetActive(false);
		}
	}
	
	void ShowDeadWarriorsObjects()
	{
	}
	
	/// <summary>
	/// Runs 1.5 s after SetWinResult for every battle type except crusade. Alliance battles swap
	/// the item reward block for the alliance coin and honor block; cross-arena hides item rewards
	/// and shows one text built from BattleResultFrame's cross-PvP fields and
	/// danGradingChangeState.
	/// </summary>
	void ShowRewardObjects()
	{
		if(Battle3DState.CurrentBattleType==Battle3DState.EBattleType.eAllianceBattle)
		{
			RewardObject.SetActive(false);
			AllianceObject.SetActive(true);
		}
		else
		{
			RewardObject.SetActive(true);
			AllianceObject.SetActive(false);
		}
		// Hidden first so the text only stays visible for cross-arena results.
		CrossPvpText.gameObject.SetActive(false);
		if(Battle3DState.CurrentBattleType==Battle3DState.EBattleType.eCrossArena)
		{
			RewardObject.SetActive(false);
			CrossPvpText.gameObject.SetActive(true);
			if(isLeftWin)
			{
				// On a win, states 0 and 1 report the score change, state 3 uses its own template
				// with the delta, and any other state shows a fixed text.
				if (BattleResultFrame.danGradingChangeState == 0
				    || BattleResultFrame.danGradingChangeState == 1)
				{
					// With a streak above one the template gets the streak count, a fixed 10, and
					// the delta minus 10 capped by forwardBattleMaxConWinScore; e.g. delta 25 with
					// a cap of 10 gives 25 - 10 = 15, which is capped to 10.
					if(BattleResultFrame.CrossPvpWinCount > 1)
					{
						string info = MultilanguageMgr.GetMutiText("text_2425").Replace("{0}",BattleResultFrame.CrossPvpWinCount.ToString());
						info = info.Replace("{1}","10");
						int score = BattleResultFrame.CrossPvpDeltaScore-10;
						if(score > App.Game.ConfigureMgr.Cfg.globalConf.forwardBattleMaxConWinScore)
						{
							score = App.Game.ConfigureMgr.Cfg.globalConf.forwardBattleMaxConWinScore;
						}
						CrossPvpText.text = info.Replace("{2}",score.ToString());
					}
					else{
						CrossPvpText.text =
							MultilanguageMgr.GetMutiText("text_2424")
								.Replace("{0}", BattleResultFrame.CrossPvpDeltaScore.ToString());
					}
				}else if(BattleResultFrame.danGradingChangeState == 3)
				{
					CrossPvpText.text =
						MultilanguageMgr.GetMutiText("text_2426")
							.Replace("{0}", BattleResultFrame.CrossPvpDeltaScore.ToString());
				}else{
					CrossPvpText.text = MultilanguageMgr.GetMutiText("text_2525");
				}
			}
			else{
				// On a loss only state 0 reports the score change; any other state gets a fixed
				// text.
				if (BattleResultFrame.danGradingChangeState == 0)
				{
					CrossPvpText.text = MultilanguageMgr.GetMutiText("text_2423").Replace("{0}", BattleResultFrame.CrossPvpDeltaScore.ToString());
				}else{
					CrossPvpText.text = MultilanguageMgr.GetMutiText("text_2527");
				}
			}
		}
	}
	/// <summary>
	/// Casts the gid to GlobalType and counts gems, gem fragments and artifacts as chest items;
	/// everything else returns false.
	/// </summary>
	bool IsChestItem(int gid)
	{
		if(((GlobalType)gid).IsGem() || ((GlobalType)gid).IsGemFragment() || ((GlobalType)gid).IsArtifact())
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Entry point for a new result. CancelInvoke with no arguments drops every pending Invoke on
	/// this component, so delayed steps from an earlier result cannot fire into this one.
	/// </summary>
	public void SetResult(bool leftWin)
	{
		CancelInvoke();
		if(leftWin)
		{
			if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eInstance)
			{
				UpdateHeroToBattleIndicator();
			}
			
			//检查奖励里是否存在宝箱
			bool hasChestItem = false;
			List<BattleResultInfo> rewardsData = new List<BattleResultInfo>();
			// rewards is a flat list of triples (gid, count, level), so the loop steps by three;
			// e.g. [gidA, 2, 1, gidB, 5, 3] gives two entries. A chest entry reads i+1 and i+2, so
			// the list length has to be a multiple of three.
			for(int i = 0; i < BattleResultFrame.rewards.Count; i += 3)
			{
				int gid = BattleResultFrame.rewards[i];
				if(IsChestItem(gid))
				{
					hasChestItem = true;
					BattleResultInfo rewardInfo = new BattleResultInfo();
					rewardInfo.Gid = BattleResultFrame.rewards[i];
					rewardInfo.Num = BattleResultFrame.rewards[i+1];
					rewardInfo.Level = BattleResultFrame.rewards[i+2];
					rewardsData.Add(rewardInfo);
				}
			}
			// The need-item lists are rebuilt only when at least one chest-type item was awarded,
			// and before the win layout is drawn.
			if(hasChestItem)
			{
				GameLogicUtil.BuildNeedItemLists();
			}
			ShowResultAfterChestsShow();
		}
		else
		{
			// Losses skip the reward scan and show the root directly; wins reach the same two
			// calls through ShowResultAfterChestsShow.
			ResultRoot.SetActive(true);
			SetWinResult(leftWin);
		}
	}
	
	/// <summary>
	/// Clears the flag that marks the chest sequence as still running.
	/// </summary>
	void ShowClickToContinue()
	{
		isOpeningChests = false;
	}
	
	/// <summary>
	/// Flies each chest item in from (0, flyStartYpos) to its stored target, growing from
	/// flyStartScale to 1 and turning from flyStartStartzRotate degrees to 0 over flyDuration. Each
	/// item starts flyDelay after the previous one: with flyDelay 0.2, the third item begins at 0.4
	/// s.
	/// </summary>
	void ShowChestsItems()
	{
		int enumItemIndex = 0;
		//播放开宝箱的声音
		LittleEmpire2.App.SoundMgr.Play("baoxiangopen", false, 1.0f, false);
		foreach(KeyValuePair<GameObject, Vector3> it in chestsItemTargetPosDic)
		{
			// AddComponent attaches new tween components on each call; QuickShowItem later finds
			// them with GetComponent.
			TweenPosition tp = it.Key.AddComponent<TweenPosition>();
			tp.gameObject.transform.localScale = new Vector3(0,flyStartYpos,0);
			tp.from = new Vector3(0, flyStartYpos, 0);
			tp.to = it.Value;
			tp.delay = enumItemIndex * flyDelay;
			tp.duration = flyDuration;
			tp.PlayForward();

			TweenScale ts = it.Key.AddComponent<TweenScale>();
			ts.gameObject.transform.localScale = Vector3.zero;
			ts.from = new Vector3(flyStartScale, flyStartScale, 1);
			ts.to = Vector3.one;
			ts.delay = enumItemIndex * flyDelay;
			ts.duration = flyDuration;
			ts.PlayForward();
			
			TweenRotation tr = it.Key.AddComponent<TweenRotation>();
			tr.gameObject.transform.localEulerAngles = new Vector3(0, 0, flyStartStartzRotate);
			tr.from = new Vector3(0, 0, flyStartStartzRotate);
			tr.to = new Vector3(0, 0, 0);
			tr.delay = enumItemIndex * flyDelay;
			tr.duration = flyDuration;
			tr.PlayForward();
			enumItemIndex += 1;
		}
		// One fly sound per item: the counter starts at the item count and PlayItemFlySound
		// re-invokes itself every flyDelay, so three items give sounds at 0.1, 0.3 and 0.5 s, in
		// step with the staggered starts.
		leftPlaySoundNumber = enumItemIndex;
		Invoke("PlayItemFlySound", 0.1f);
	}
	
	int leftPlaySoundNumber = 0;
	/// <summary>
	/// Plays one sound and then decrements; it always plays at least once, so an empty dictionary
	/// still produces one sound and leaves the counter at -1.
	/// </summary>
	void PlayItemFlySound()
	{
		App.SoundMgr.Play(AudioResources.drawout_item2);
		leftPlaySoundNumber--;
		if(leftPlaySoundNumber > 0)
		{
			Invoke("PlayItemFlySound",flyDelay);
		}
	}
	
	/// <summary>
	/// Public route to the win layout: it activates ResultRoot and runs SetWinResult for a win, and
	/// SetResult calls it for every win.
	/// </summary>
	public void ShowResultAfterChestsShow()
	{
		ResultRoot.SetActive(true);
		SetWinResult(true);
	}
	
	/// <summary>
	/// Builds the whole layout for one result. It hides every section, schedules the reveals with
	/// Invoke at 1.5 s, and fills hints, hero slots and stars according to
	/// Battle3DState.CurrentBattleType. isLeftWin is set before InitHeroPic so the PvP XP branch
	/// sees the right outcome.
	/// </summary>
	void SetWinResult(bool leftWin)
	{
		if(!leftWin)
		{
			// Loss hints: each type code 0-3 indexes LoseHintItems, so that array needs at least
			// four entries.
			List<int> typeList = CalculateLoseHintTypes();
			List<GameObject> theItems = new List<GameObject>();
			foreach(int type in typeList)
			{
				theItems.Add(LoseHintItems[type]);
			}
			// Centres the hints 180 units apart around x = 0 with subX = -(n-1)*90, so three hints
			// sit at -180, 0 and 180 and a single hint at 0.
			int subX = -(theItems.Count - 1)*90;
			for(int i = 0; i < theItems.Count; ++i)
			{
				theItems[i].transform.localPosition = new Vector3(subX + i*180, theItems[i].transform.localPosition.y, theItems[i].transform.localPosition.z);
				theItems[i].SetActive(true);
			}
		}
		
		isLeftWin = leftWin;
		
		LightObject.SetActive(isLeftWin);
		
		// Everything the delayed steps reveal is hidden here so a repeated call starts from a
		// blank panel.
		WinObject.SetActive(false);
		FailObject.SetActive(false);
		FailButtons.SetActive(false);
		HeroHeadRoot.SetActive(false);
		DeadWarriorObject.SetActive(false);
		RewardObject.SetActive(false);
		StarRoot.SetActive(false);
		FightAgainButton.SetActive(false);
		FightNextButton.SetActive(false);
		QuickSettedButtonPosition = false;

		// baseType is used here without a null check, so this relies on Awake having found the
		// XData component.
		baseType.ConditionGroup.SetActive(false);

		// Scheduled by name so the same string can be recorded in InvokingQueue.
		Invoke("ShowHeroOrFailButtons", 1.5f);
		InvokingQueue.Enqueue("ShowHeroOrFailButtons");

		// Buttons start buttonAniOffset (500) units below their resting positions; e.g.
		// PlayPlayBack goes to (395, -500, 0).
		PlayPlayBack.transform.localPosition = playplaybackButtonPos + Vector3.down * buttonAniOffset;
		FightAgainButton.transform.localPosition = fightAgainPos + Vector3.down * buttonAniOffset;
		QuitUI.transform.localPosition = quitUIbuttonPos + Vector3.down * buttonAniOffset;

		DataSysUser duser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
		// Players below rookieProtectEndLevel always see the protection hint; others see the
		// no-loss hint only when the left side lost no warriors.
		if (duser.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.rookieProtectEndLevel)
		{
			NoBattleLostHint.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_707");
			NoBattleLostHint.SetActive(true);
		}
		else
		{
			NoBattleLostHint.SetActive(0 == BattleResultFrame.Summary.leftWarriorDead.Count);
			NoBattleLostHint.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_708");
		}
		// Three cases: any reward hides the no-reward hint; a loss with no rewards uses one text;
		// a win with no rewards uses another, and the final condition always holds once it is
		// reached.
		if (BattleResultFrame.rewards.Count > 0)
		{
			NoBattleRewardHint.SetActive(false);
		}
		else if (!isLeftWin)
		{
			NoBattleRewardHint.SetActive(true);
			NoBattleRewardHint.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_709");
		}
		else if (BattleResultFrame.rewards.Count == 0)
		{
			NoBattleRewardHint.SetActive(true);
			NoBattleRewardHint.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_2505");
		}
		// The reward header shows exactly when rewards exist, so it never appears together with
		// the no-reward hint.
		BattleRewardHint.SetActive(0 != BattleResultFrame.rewards.Count);
		
		// Same condition that ShowHeroOrFailButtons uses, so the hero slots are filled only when
		// they will be shown.
		if (leftWin
		    || Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eArena
		    || Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrossArena
		    || Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eLoot)
		{
			InitHeroPic();
		}
		
		// The win or loss sound plays at once, before any of the delayed reveals.
		LittleEmpire2.App.SoundMgr.Play(leftWin ? AudioResources.pvp_success : AudioResources.pvp_fail);
		
		// Per-type layout. Every branch except crusade schedules ShowRewardObjects at 1.5 s;
		// instance, raid, elite and expand wins also animate stars, and only loot, instance, raid
		// and elite can show FightAgainButton.
		switch (Battle3DState.CurrentBattleType)
		{
		case Battle3DState.EBattleType.eArena:
		{
			ShowNormalWinLose(leftWin);
			
			if(enablePosControl)
			{
				RewardObject.transform.localPosition = deadWarriorsPos;
			}
			Invoke("ShowRewardObjects", 1.5f);
			InvokingQueue.Enqueue("ShowRewardObjects");
		}
			break;
		case Battle3DState.EBattleType.eCrossArena:
		{
			ShowNormalWinLose(leftWin);
			
			if(enablePosControl)
			{
				RewardObject.transform.localPosition = deadWarriorsPos;
			}
			Invoke("ShowRewardObjects", 1.5f);
			InvokingQueue.Enqueue("ShowRewardObjects");
		}
			break;
		case Battle3DState.EBattleType.eLoot:
		{
			ShowNormalWinLose(leftWin);
			
			Invoke("ShowRewardObjects", 1.5f);
			InvokingQueue.Enqueue("ShowRewardObjects");
			if(enablePosControl)
			{
				RewardObject.transform.localPosition = deadWarriorsPos;
			}
			//PVP丢掉影子碎片不能再战斗
            if (leftWin && -1 == Battle3DState.PVPArenaMailId)
            {
                // A loot retry is offered only after a win that did not come from a PvP arena mail
                // (PVPArenaMailId -1) and only when no artifact fragment is among the rewards; the
                // scan stops at the first fragment.
                bool hasHeroTape = false;
                for (int i = 0; i < BattleResultFrame.rewards.Count; i += 3)
                {
                    int gid = BattleResultFrame.rewards[i];

                    if (DataSysUser.IsArtifactFragment(gid))
                    {
                        hasHeroTape = true;
                        break;
                    }
                }

                if (!hasHeroTape)
                {
                    FightAgainButton.SetActive(true);
                }
            }
		}
			break;
		case Battle3DState.EBattleType.eAllianceBattle:
		{
			ShowNormalWinLose(leftWin);
			
			if(enablePosControl)
			{
				DeadWarriorObject.transform.localPosition = upperDeadWarriorPos;
				RewardObject.transform.localPosition = rewardItemsPos;
			}
			
			Invoke("ShowRewardObjects", 1.5f);
			InvokingQueue.Enqueue("ShowRewardObjects");
			
			// Alliance battles never offer a retry.
			FightAgainButton.SetActive(false);
		}
			break;
		case Battle3DState.EBattleType.eInstance:
		{
			if(leftWin)
			{
				ShowInstanceStars();
			}
			
			Invoke("ShowRewardObjects", 1.5f);
			ShowNormalWinLose(leftWin);
			
			FightAgainButton.SetActive(true);
			if(enablePosControl)
			{
				DeadWarriorObject.transform.localPosition = deadWarriorsPos;
				RewardObject.transform.localPosition = rewardItemsPos;
			}
			
			InvokingQueue.Enqueue("ShowRewardObjects");
		}
			break;
		case Battle3DState.EBattleType.eRaidInstance:
		{
			if(leftWin)
			{
				ShowExpandStars();
			}
			else if (App.Game.GameStateMgr.ActiveState is Battle3DState)
			{
				// The constraint list is built only when the active state is a Battle3DState whose
				// BattleManager reports a constraint failure; the label is emptied, then each
				// constraint's description is appended on its own line.
				Battle3DState state = (Battle3DState)App.Game.GameStateMgr.ActiveState;
				BattleManager bm = state.GetBattleManager();
				
				if(bm.FailedByConstrain)
				{                    
                    baseType.ConditionGroup.SetActive(true);
                    baseType.ConditionLabel.text = string.Empty;
					
					// A null constraint set leaves the group visible with an empty label.
					BattleConstrains constrains = state.GetConstrains();
					if (constrains != null)
					{
						foreach(BattleConstrain C in constrains.Constrans)
						{
							string cstrtxt = EliteInstanceInfoFrameWrapper.GetConstrainDesc(C);
                            baseType.ConditionLabel.text += cstrtxt + "\n";
						}
					}
				} 
			}
			Invoke("ShowRewardObjects", 1.5f);
			ShowNormalWinLose(leftWin);
			
			if(enablePosControl)
			{
				DeadWarriorObject.transform.localPosition = deadWarriorsPos;
				RewardObject.transform.localPosition = rewardItemsPos;
			}
			
			InvokingQueue.Enqueue("ShowRewardObjects");
			
			FightAgainButton.SetActive(true);
		}
			break;
		case Battle3DState.EBattleType.eEliteInstance:
		{
			if(leftWin)
			{
				ShowExpandStars();
			}
			
			Invoke("ShowRewardObjects", 1.5f);
			ShowNormalWinLose(leftWin);
			
			if(enablePosControl)
			{
				DeadWarriorObject.transform.localPosition = deadWarriorsPos;
				RewardObject.transform.localPosition = rewardItemsPos;
			}
			
			InvokingQueue.Enqueue("ShowRewardObjects");
			
			FightAgainButton.SetActive(true);
		}
			break;
		case Battle3DState.EBattleType.eCrusade:
		{
			// Crusade schedules no reward reveal and shows no stars.
			ShowNormalWinLose(leftWin);
			
			if(enablePosControl)
			{
				DeadWarriorObject.transform.localPosition = deadWarriorsPos;
			}
		}
			break;
		case Battle3DState.EBattleType.eExpand:
		{
			if(leftWin)
			{
				ShowExpandStars();
			}
			
			Invoke("ShowRewardObjects", 1.5f);
			
			if(enablePosControl)
			{
				DeadWarriorObject.transform.localPosition = deadWarriorsPos;
				RewardObject.transform.localPosition = rewardItemsPos;
			}
			InvokingQueue.Enqueue("ShowRewardObjects");
			ShowNormalWinLose(leftWin);
		}
			break;
		default:
		{
			// Covers every other type, battle reports included, with the reward reveal and no
			// stars.
			Invoke("ShowRewardObjects", 1.5f);
			
			if(enablePosControl)
			{
				DeadWarriorObject.transform.localPosition = deadWarriorsPos;
				RewardObject.transform.localPosition = rewardItemsPos;
			}
			InvokingQueue.Enqueue("ShowRewardObjects");
			ShowNormalWinLose(leftWin);
		}
			break;
		}
	}
	
	/// <summary>
	/// Returns the fight-next button to its resting position.
	/// </summary>
	void AllFinish()
	{
		FightNextButton.transform.localPosition = fightNextPos;
	}
	
	/// <summary>
	/// Marks the NGUI panel on this object dirty so it rebuilds.
	/// </summary>
	void SetPanelDirty()
	{
		this.GetComponent<UIPanel>().SetDirty();
	}
	
	/// <summary>
	/// iTween.ScaleFrom jumps the target to scale (3, 3, 1) and animates it back to its current
	/// scale over scaleTime with a bounce ease.
	/// </summary>
	void ShowNormalWinLose(bool leftWin)
	{
		if(leftWin)
		{
			FailObject.SetActive(false);
			WinObject.SetActive(true);

			iTween.ScaleFrom(WinFlagObject, iTween.Hash("x", scaleSize, "y", scaleSize, "z", 1, "time", scaleTime, "easetype", iTween.EaseType.easeOutBounce));
		}
		else
		{
			// Battle reports hide the fail banner, though its bounce tween is still started.
			FailObject.SetActive(Battle3DState.CurrentBattleType != Battle3DState.EBattleType.eBattleReport);
			WinObject.SetActive(false);

			iTween.ScaleFrom(FailObject, iTween.Hash("x", scaleSize, "y", scaleSize, "z", 1, "time", scaleTime, "easetype", iTween.EaseType.easeOutBounce));
		}
	}
	
	/// <summary>
	/// Used for expand, elite and raid wins: all three star slots show empty, then after
	/// starShowDelay InitExpandStars fills all three whatever BattleResultFrame.starNum holds.
	/// </summary>
	void ShowExpandStars()
	{
		StarRoot.SetActive(true);
		
		UnlockStars[0].SetActive(true);
		UnlockStars[1].SetActive(true);
		UnlockStars[2].SetActive(true);
		
		Stars[0].SetActive(false);
		Stars[1].SetActive(false);
		Stars[2].SetActive(false);
		
		Invoke("InitExpandStars", starShowDelay);
	}
	
	void InitExpandStars()
	{
		StarRoot.SetActive(true);

		// Stars pop in one after another: each fades in and shrinks from 7x to 1x over 0.2 s,
		// starting at 0.2, 0.4 and 0.6 s.
		for(int i = 0; i < 3; ++i)
		{
			if(i < 3)
			{
				Stars[i].SetActive(true);
				Stars[i].transform.localScale = Vector3.zero;
				
				TweenAlpha ta = Stars[i].AddComponent<TweenAlpha>();
				ta.from = 0;
				ta.to = 1;
				ta.duration = 0.2f;
				ta.delay = 0.2f + 0.2f*i;
				
				TweenScale ts = Stars[i].AddComponent<TweenScale>();
				ts.from = Vector3.one*7;
				ts.to = Vector3.one;
				ts.duration = 0.2f;
				ts.delay = 0.2f + 0.2f*i;
			}
		}
	}
	
	/// <summary>
	/// Used for instance wins. first is fixed at 3, so the last branch runs: all three empty slots
	/// show and index stays 0.
	/// </summary>
	void ShowInstanceStars()
	{
		StarRoot.SetActive(true);
		
		int first = 3;
		int index = 0;
		
		if(first == 1)
		{
			UnlockStars[0].SetActive(true);
			UnlockStars[1].SetActive(false);
			UnlockStars[2].SetActive(false);
		}
		else if(first == 2)
		{
			UnlockStars[0].SetActive(false);
			UnlockStars[1].SetActive(true);
			UnlockStars[2].SetActive(true);
			
			index = 1;
		}
		else
		{
			UnlockStars[0].SetActive(true);
			UnlockStars[1].SetActive(true);
			UnlockStars[2].SetActive(true);
		}
		
		Stars[0].SetActive(false);
		Stars[1].SetActive(false);
		Stars[2].SetActive(false);
		
		// InitStars runs after starShowDelay and fills only the earned stars.
		Invoke("InitStars", starShowDelay);
	}
	
	/// <summary>
	/// Fills the first BattleResultFrame.starNum stars with the same pop-in as InitExpandStars;
	/// e.g. starNum 2 animates stars 0 and 1 at 0.2 and 0.4 s and leaves star 2 empty. The loop
	/// bound limits values above three, and zero or less fills none.
	/// </summary>
	void InitStars()
	{
		int first = 3;
		int index = 0;
		if(first == 2)
		{
			index = 1;
		}
		
		StarRoot.SetActive(true);

		for(int i = index; i < 3; ++i)
		{
			if(i < BattleResultFrame.starNum + index)
			{
				Stars[i].SetActive(true);
				Stars[i].transform.localScale = Vector3.zero;
				
				TweenAlpha ta = Stars[i].AddComponent<TweenAlpha>();
				ta.from = 0;
				ta.to = 1;
				ta.duration = 0.2f;
				ta.delay = 0.2f + 0.2f*i;
				
				TweenScale ts = Stars[i].AddComponent<TweenScale>();
				ts.from = Vector3.one*7;
				ts.to = Vector3.one;
				ts.duration = 0.2f;
				ts.delay = 0.2f + 0.2f*i;
			}
		}
	}
		
	void AddMyDeadWarriorItem(BattleResultInfo info)
	{
	}

	void AddEnemyDeadWarriorItem(BattleResultInfo info)
	{
	}

	/// <summary>
	/// Adds one reward entry to the reward grid from the RewardItem template.
	/// </summary>
	void AddRewardItem(BattleResultInfo info)
	{
		AddResultItem(info, RewardItemGrid, RewardItem);
	}
	
	/// <summary>
	/// Clones the template, parents it under the grid with zero position and unit scale, fills it
	/// through its LotteryItem and ItemFrame components (both must be on the template), and has the
	/// grid's UIGrid, if present, lay its children out again. Returns the clone.
	/// </summary>
	GameObject AddResultItem(BattleResultInfo info, GameObject grid, GameObject cloneItem)
	{
		var it = (GameObject)Instantiate(cloneItem);
		it.SetActive(true);
		it.transform.parent = grid.transform;
		it.transform.localPosition = Vector3.zero;
		it.transform.localScale = Vector3.one;

		it.GetComponent<LotteryItem>().RefreshItemByGid(info.Gid, info.Level, info.Num, -1);
		it.GetComponent<ItemFrame>().SetItem(info.Gid, info.Level);
		
		UIGrid gr = grid.GetComponent<UIGrid>();
		if(null != gr)
		{
			gr.repositionNow = true;
		}
		return it;
	}

    /// <summary>
    /// Stores the playback for ViewOtherHero, then empties all three grids.
    /// </summary>
    void ClearAll(PlaybackData resultPlayback)
    {
		this.resultPlayback = resultPlayback;
		
        ClearGrid(MyDeadWarriorsGrid);
        ClearGrid(EnemyDeadWarriorsGrid);
        ClearGrid(RewardItemGrid);
    }

    /// <summary>
    /// Removes generated entries from a grid. It does nothing when the grid's grandparent is
    /// inactive, so grids in a hidden section keep their old children.
    /// </summary>
    void ClearGrid(GameObject Grid)
    {
        if (!Grid.transform.parent.parent.gameObject.activeSelf)
            return;

        // GetComponentsInChildren returns the grid's own Transform too and by default skips
        // inactive children, so hidden clones are left alone; the grid and template objects are
        // skipped explicitly.
        var children = Grid.GetComponentsInChildren<Transform>();
        for (int i = 0; i < children.Length; ++i)
        {
            if (children[i].gameObject == Grid || children[i].gameObject == MyDeadItem || children[i].gameObject == EnemyDeadItem ||
                children[i].gameObject == RewardItem)
                continue;

            // Deactivating first hides the entry at once, since Destroy only takes effect at the
            // end of the frame.
            children[i].gameObject.SetActive(false);
            Destroy(children[i].gameObject);
        }
		
		// The scroll view sits on the grid's parent; resetting it returns the list to its start
		// once entries are gone.
		UIScrollView scrollView = Grid.transform.parent.GetComponent<UIScrollView>();
		if(null != scrollView)
		{
			scrollView.ResetPosition();
		}
    }
	
	/// <summary>
	/// Resets all five hero slots, then fills one slot per carried hero in order. Each filled slot
	/// gets icon, frame, level text, an optional level-up float, and an exp bar animated from the
	/// XP before this battle to the XP now; the battle type decides how much XP counts as gained.
	/// </summary>
	void InitHeroPic()
	{
		HeroPic[0].SetActive(false);
		HeroPic[1].SetActive(false);
		HeroPic[2].SetActive(false);
		HeroPic[3].SetActive(false);
		HeroPic[4].SetActive(false);
		HeroLevelSprite[0].SetActive(false);
		HeroLevelSprite[1].SetActive(false);
		HeroLevelSprite[2].SetActive(false);
		HeroLevelSprite[3].SetActive(false);
		HeroLevelSprite[4].SetActive(false);

		HeroExpTitle[0].SetActive(true);
		HeroExpTitle[1].SetActive(true);
		HeroExpTitle[2].SetActive(true);
		HeroExpTitle[3].SetActive(true);
		HeroExpTitle[4].SetActive(true);

		HeroExpFullLabel[0].SetActive(false);
		HeroExpFullLabel[1].SetActive(false);
		HeroExpFullLabel[2].SetActive(false);
		HeroExpFullLabel[3].SetActive(false);
		HeroExpFullLabel[4].SetActive(false);

		HeroExpLabel[0].GetComponent<UILabel>().text = string.Empty;
		HeroExpLabel[1].GetComponent<UILabel>().text = string.Empty;
		HeroExpLabel[2].GetComponent<UILabel>().text = string.Empty;
		HeroExpLabel[3].GetComponent<UILabel>().text = string.Empty;
		HeroExpLabel[4].GetComponent<UILabel>().text = string.Empty;
		
		DataSysUser playerData = (DataSysUser)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
		DataSysWarrior warriordata = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR));
		// Heroes past the fifth are ignored, and a hero id that GetHero does not find leaves its
		// slot hidden.
		for(int i = 0; i < BattleResultFrame.carriedHeros.Count && i < 5; ++i)
		{

			view.PBViewHero hero = warriordata.GetHero(BattleResultFrame.carriedHeros[i]);
			PBWarriorItemConf conf = hero != null ? App.Game.ConfigureMgr.GetWarriorConf(hero.gid) : null;
			if(hero != null)
			{
				HeroPic[i].SetActive(true);
				
				// The main character's icon follows the owner's sex, taken from the local user
				// when the hero is theirs and otherwise from HeroToBattleFrame's PlayerSex.
				if(conf.IsMainCharacter())
				{
					if(hero.userId == playerData.ViewUser.userInfo.id)
					{
						HeroPic[i].GetComponent<UISprite>().spriteName = UIUtils.GetUserHeroIconName(playerData.ViewUser.userInfo.sex);
					}
					else
					{
						HeroPic[i].GetComponent<UISprite>().spriteName = UIUtils.GetUserHeroIconName(HeroToBattleFrame.Instance.PlayerSex);
					}
				}
				else
				{
					HeroPic[i].GetComponent<UISprite>().spriteName = conf.icon;
				}

				// A hero in heroLevelUps gets a level-up float: it rises from y -48 to 58 over 1.5
				// s while it and its first child fade from 1 to 0 over 0.5 s after a 0.5 s delay.
				if(BattleResultFrame.heroLevelUps.Contains(hero.id))
				{
					HeroLevelSprite[i].transform.localPosition = Vector3.down * 48;
					TweenPosition tp = HeroLevelSprite[i].AddComponent<TweenPosition>();
					tp.from = Vector3.down * 48;
					tp.to = Vector3.up * 58;
					tp.duration = 1.5f;

					HeroLevelSprite[i].GetComponent<UILabel>().alpha = 1;
					TweenAlpha ta = HeroLevelSprite[i].AddComponent<TweenAlpha>(); 
					ta.delay = 0.5f;
					ta.from = 1;
					ta.to = 0;
					ta.duration = 0.5f;
					
					HeroLevelSprite[i].transform.GetChild(0).gameObject.GetComponent<UILabel>().alpha = 1;
					ta = HeroLevelSprite[i].transform.GetChild(0).gameObject.AddComponent<TweenAlpha>(); 
					ta.delay = 0.5f;
					ta.from = 1;
					ta.to = 0;
					ta.duration = 0.5f;
					
					HeroLevelSprite[i].SetActive(true);
				}
				
				// The label shows hero.level plus one, e.g. level 4 displays "Lv.5".
				HeroLevelLabel[i].GetComponent<UILabel>().text = "Lv." + (hero.level + 1).ToString();

				// progress is current XP over the next-level requirement; 1 or more means the bar
				// is full.
				float totalExp = hero.GetNextLVXP();
				float progress = hero.GetXP() / totalExp;
				float winExp = 0;
				float expToShow = 0, showProgress = 0;
				bool forceFull = false;
				// forceFull marks a hero at the player's level whose XP exactly equals the
				// requirement; its bar is then pinned full.
				if(playerData.ViewUser.userInfo.level == hero.level && hero.GetXP() == totalExp)
				{
					forceFull = true;
				}
				
				HeroQulitySprite[i].spriteName = UIUtils.GetHeroFrameByQuality(conf.GetQuality());
				HeroQulitySpriteBack[i].color = UIUtils.GetQualityColor(conf.GetQuality());
				HeroDecoration[i].spriteName = UIUtils.GetFrameDecorationByHeroGrade(hero.upgrade);
				HeroStarSprite[i].spriteName = UIUtils.GetStarSpriteByHeroStar(hero.star);
				
				UILabel expLabel = HeroExpLabel[i].GetComponent<UILabel>();
				// A full bar hides the gain text and shows the full label; winExp stays 0 here, so
				// the bar animates from progress to progress.
				if(progress >= 1)
				{
					expLabel.text = string.Empty;
					HeroExpFullLabel[i].SetActive(true);
					HeroExpTitle[i].SetActive(false);
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eInstance)
				{
					// Instance XP comes from the current level config, with separate amounts for
					// the main character and other heroes.
					if(hero.IsMainCharacter())
					{
						winExp = Battle3DState.CurrInstanceLevelConfig.PlayerExp;
					}
					else
					{
						winExp = Battle3DState.CurrInstanceLevelConfig.HeroExp;
					}

					expLabel.text = winExp.ToString();
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eRaidInstance)
				{
					winExp = Battle3DState.CurrRaidInstanceLevelConfig.HeroExp;
					expLabel.text = winExp.ToString();
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eEliteInstance)
				{
					winExp = Battle3DState.CurrEliteInstanceConfig.HeroExp;
					expLabel.text = winExp.ToString();
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eExpand)
				{
					// Expand XP is looked up for cityLevel + 1 first and falls back to the current
					// cityLevel when that has no config.
					PBEnlargeInstanceConf enlargeConf = App.Game.ConfigureMgr.GetEnlargeInstanceConf(playerData.ViewUser.cityLevel + 1, playerData.ViewUser.enlargeProgress);
					if(null != enlargeConf)
					{
						winExp = enlargeConf.heroExp;
					}
					else
					{
						enlargeConf = App.Game.ConfigureMgr.GetEnlargeInstanceConf(playerData.ViewUser.cityLevel, playerData.ViewUser.enlargeProgress);
						winExp = enlargeConf.heroExp;
					}
					expLabel.text = winExp.ToString();
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eArena 
				|| Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eLoot)
				{
					// Arena and loot give the main character win or lose XP by isLeftWin, and
					// every other hero the fixed arenaPVPHeroXp.
					if(hero.IsMainCharacter())
					{
						if(isLeftWin)
						{
                            winExp = App.Game.ConfigureMgr.Cfg.globalConf.pvpWinXp;
						}
						else
						{
                            winExp = App.Game.ConfigureMgr.Cfg.globalConf.pvpLoseXp;
						}
					}
					else
					{
                        winExp = App.Game.ConfigureMgr.Cfg.globalConf.arenaPVPHeroXp;
					}
					expLabel.text = winExp.ToString();
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eAllianceBattle)
				{
                    winExp = App.Game.ConfigureMgr.Cfg.globalConf.arenaPVPHeroXp;
					expLabel.text = winExp.ToString();
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
				{
					// Crusade shows no XP text, title or full label.
					winExp = 0;
					expLabel.text = string.Empty;
					HeroExpTitle[i].SetActive(false);
					HeroExpFullLabel[i].SetActive(false);
				}
				else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eTowerRaid)
				{
					winExp = 0;
					expLabel.text = string.Empty;
				}
				
				//如果进度可以达到1，那么之前奖励的经验需要从总进度条减去
				expToShow = hero.GetXP() - winExp;
				if(expToShow < 0)
				{
					expToShow = 0;
				}
				if(forceFull)
				{
					this.HeroExpBar[i].GetComponent<ProgressBarView>().SetProgress(1,0);
					expLabel.text = string.Empty;
					HeroExpFullLabel[i].SetActive(true);
					HeroExpTitle[i].SetActive(false);
				}else{
					this.HeroExpBar[i].GetComponent<ProgressBarView>().SetProgressWithAnimation(expToShow / totalExp, progress);
				}
				
				// Recorded by slot index.
				heroExpProgress[i] = progress;

				// One delayed exp sound is scheduled per hero that gained XP, so several heroes
				// give several overlapping sounds at 1.1 s.
				if(winExp > 0)
				{
					Invoke("PlayExpSound", 1.1f);
				}
			}
		}
		
		// Cleared so a later call does not replay the level-up float for the same heroes.
		BattleResultFrame.heroLevelUps.Clear();
	}
	
	void PlayExpSound()
	{
		LittleEmpire2.App.SoundMgr.Play("exp", false, 1.0f, false);
	}
	
	/// <summary>
	/// Loads the opponent's army from the stored playback into HeroToBattleFrame, flags it to show
	/// the other side's heroes and opens that frame.
	/// </summary>
	public void ViewOtherHero()
	{
		List<PBViewHero> otherHeroList = new List<PBViewHero>();
		List<PBViewEquip> otherEquipList = new List<PBViewEquip>();
		List<PBViewUserArtifactSkill> otherarScratchSkillList = new List<PBViewUserArtifactSkill>();
		List<PBViewUserRune> otherRuneList = new List<PBViewUserRune>();
		HeroToBattleFrame.Instance.InitOtherDatasWithArmyData(resultPlayback.rightArmyData, resultPlayback.versionId);
		
		HeroToBattleFrame.Instance.ViewOthersHeros = true;
		App.Game.GUIFrameMgr.Active(GUIFrameID.HeroToBattleFrame);
	}
	
	/// <summary>
	/// This and the handlers after it share one exit sequence: set the post-battle jump to the main
	/// city, clear the restore stack, push the frame to reopen, stop BattleListFrame from showing
	/// the result again, then send the close message. The push must follow the clear, or the clear
	/// would wipe it.
	/// </summary>
	public void OpenEquip()
	{
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
		App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		BattleListFrame.Instance.NeedShowBattleRet = false;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseBattleResultMsg"));
	}
	
	/// <summary>
	/// Same exit, but it sends CloseSceneAndBattleResultMsg instead of CloseBattleResultMsg.
	/// </summary>
	public void OpenHeroExpItemUse()
	{
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
		App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		BattleListFrame.Instance.NeedShowBattleRet = false;
		
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseSceneAndBattleResultMsg"));
	}
	
	/// <summary>
	/// With carried heroes, the hero information frame is restored on the attribute tab for the
	/// first carried hero with a skill that can level up, or the first carried hero if none can;
	/// the static HeroInformationFrame fields are set before the close message goes out. Without
	/// heroes it clears HeroToBattleFrame's selection and returns to the main UI.
	/// </summary>
	public void OpenHeroEvolve()
	{
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		
		if(BattleResultFrame.carriedHeros.Count > 0)
		{
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.HeroInformationFrame);
			BattleListFrame.Instance.NeedShowBattleRet = false;
			
			HeroInformationFrame.CurTab = (int)ETabConstants.EHeroInfoAttr;
			
			DataSysWarrior data = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR));
			
			long firstHeroId = BattleResultFrame.carriedHeros[0];
			int count = BattleResultFrame.carriedHeros.Count;
			for(int i = 0; i < count; ++i)
			{
				if(GameLogicUtil.IsHeroHaveSkillCanLevelUp(BattleResultFrame.carriedHeros[i]))
				{
					firstHeroId = BattleResultFrame.carriedHeros[i];
					break;
				}
			}
			
			PBViewHero firstHero = data.GetHero(firstHeroId);
			
			HeroInformationFrame.HeroID = firstHeroId;
			HeroInformationFrame.Hero = firstHero;
			HeroInformationFrame.ShowState = 1;
		}
		else
		{
			// NeedShowBattleRet is left unchanged on this path.
			HeroToBattleFrame.Instance.ViewOthersHeros = false;
			HeroToBattleFrame.CurHero = null;
			HeroToBattleFrame.Instance.CurHeroIndex = -1;
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		}
		
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseBattleResultMsg"));
	}
	
	/// <summary>
	/// Same flow as OpenHeroEvolve, opening the skill tab instead.
	/// </summary>
	public void OpenHeroSkill()
	{
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		
		if(BattleResultFrame.carriedHeros.Count > 0)
		{
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.HeroInformationFrame);
			BattleListFrame.Instance.NeedShowBattleRet = false;
			
			HeroInformationFrame.CurTab = (int)ETabConstants.EHeroInfoSkill;
			
			DataSysWarrior data = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR));
			
			long firstHeroId = BattleResultFrame.carriedHeros[0];
			int count = BattleResultFrame.carriedHeros.Count;
			for (int i = 0; i < count; ++i)
			{
				if (GameLogicUtil.IsHeroHaveSkillCanLevelUp(BattleResultFrame.carriedHeros[i]))
				{
					firstHeroId = BattleResultFrame.carriedHeros[i];
					break;
				}
			}
			
			PBViewHero firstHero = data.GetHero(firstHeroId);
			
			HeroInformationFrame.HeroID = firstHeroId;
			HeroInformationFrame.Hero = firstHero;
			HeroInformationFrame.ShowState = 1;
		}
		else
		{
			HeroToBattleFrame.Instance.ViewOthersHeros = false;
			HeroToBattleFrame.CurHero = null;
			HeroToBattleFrame.Instance.CurHeroIndex = -1;
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		}
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseBattleResultMsg"));
	}
	
	/// <summary>
	/// Like OpenHeroEvolve on the attribute tab, but the no-hero path keeps HeroToBattleFrame's
	/// selection and the close message is CloseSceneAndBattleResultMsg.
	/// </summary>
	public void OpenEquipUpgrade()
	{
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		
		if(BattleResultFrame.carriedHeros.Count > 0)
		{
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.HeroInformationFrame);
			BattleListFrame.Instance.NeedShowBattleRet = false;
			
			HeroInformationFrame.CurTab = (int)ETabConstants.EHeroInfoAttr;
			
			DataSysWarrior data = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR));
			
			long firstHeroId = BattleResultFrame.carriedHeros[0];
			int count = BattleResultFrame.carriedHeros.Count;
			for (int i = 0; i < count; ++i)
			{
				if (GameLogicUtil.IsHeroHaveSkillCanLevelUp(BattleResultFrame.carriedHeros[i]))
				{
					firstHeroId = BattleResultFrame.carriedHeros[i];
					break;
				}
			}
			
			PBViewHero firstHero = data.GetHero(firstHeroId);
			
			HeroInformationFrame.HeroID = firstHeroId;
			HeroInformationFrame.Hero = firstHero;
			HeroInformationFrame.ShowState = 1;
		}
		else
		{
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		}
		
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseSceneAndBattleResultMsg"));
	}
	
	/// <summary>
	/// Same steps as OpenHeroSkill: skill tab, the same hero pick and the same close message.
	/// </summary>
	public void OpenEquipWear()
	{
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		
		if(BattleResultFrame.carriedHeros.Count > 0)
		{
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.HeroInformationFrame);
			BattleListFrame.Instance.NeedShowBattleRet = false;
			
			HeroInformationFrame.CurTab = (int)ETabConstants.EHeroInfoSkill;
			
			DataSysWarrior data = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR));
			
			long firstHeroId = BattleResultFrame.carriedHeros[0];
			int count = BattleResultFrame.carriedHeros.Count;
			for (int i = 0; i < count; ++i)
			{
				if (GameLogicUtil.IsHeroHaveSkillCanLevelUp(BattleResultFrame.carriedHeros[i]))
				{
					firstHeroId = BattleResultFrame.carriedHeros[i];
					break;
				}
			}
			
			PBViewHero firstHero = data.GetHero(firstHeroId);
			
			HeroInformationFrame.HeroID = firstHeroId;
			HeroInformationFrame.Hero = firstHero;
			HeroInformationFrame.ShowState = 1;
		}
		else
		{
			HeroToBattleFrame.Instance.ViewOthersHeros = false;
			HeroToBattleFrame.CurHero = null;
			HeroToBattleFrame.Instance.CurHeroIndex = -1;
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		}
		
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseBattleResultMsg"));
	}
	
	/// <summary>
	/// Plain exit to the main UI.
	/// </summary>
	public void OpenGemInlay()
	{
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
		App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		BattleListFrame.Instance.NeedShowBattleRet = false;

		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseBattleResultMsg"));
	}
	
	/// <summary>
	/// Blocked below grabOpenLevel with a toast that formats that level into text_424; the battle
	/// state is left untouched then.
	/// </summary>
	public void OpenWearArtifact()
	{
		DataSysUser duser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
		if (duser.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel)
		{
			UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_424"), App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel));
			return;
		}
		
		Battle3DState.ChangeBattleQuitJumpType(Battle3DState.BattleQuitSceneJumpType.jumpToMainCity);
		App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
		App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.MainUIFrame);
		BattleListFrame.Instance.NeedShowBattleRet = false;
		
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("CloseBattleResultMsg"));
	}
	
	/// <summary>
	/// Only instance and crusade battles advance; other types do nothing. Both paths cast the
	/// active game state to Battle3DState, which throws if it is another state.
	/// </summary>
	public void FightNextLevel()
	{
		if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eInstance)
		{
			InstanceLevelConfig nextLevel = null;
			if(DataSysPlayBackData.NextLevelData!=null)
			{
				 nextLevel = DataSysPlayBackData.NextLevelData.config;
			}
			DataSysUser user = (DataSysUser)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
			DataSysAdventure daAdv = (DataSysAdventure)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE));
			// nextLevel stays null when NextLevelData is null, and nothing is started then. The
			// attempt limit is checked before stamina.
			if (nextLevel == null)
			{
				return;
			}
			if (daAdv.GetLevelCount(nextLevel.LevelID) >= nextLevel.MaxPlayCount)
			{
				GameResourceUtil.OnInsufficientChallengeCount(nextLevel, Battle3DState.InstanceDifficulty);
			}
			else if (user.ViewUser.stamina < nextLevel.StaminaCost)
			{
				GameResourceUtil.OnInsufficientStanima();
			}
			else
			{
				((Battle3DState)(App.Game.GameStateMgr.ActiveState)).StartNextBattleTransition();
				
				// Only a started transition closes the result frame; a limit failure leaves it
				// open.
				App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame, false);
			}
		}
		else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
		{
			((Battle3DState)(App.Game.GameStateMgr.ActiveState)).StartNextBattleTransition();
			
			// Crusade advances with no attempt or stamina check.
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame, false);
		}
	}
	
	/// <summary>
	/// Retries the same battle after per-type checks; each successful path calls
	/// PrepareRestartBattle on the active Battle3DState and then closes the frame.
	/// </summary>
	public void FightAgain()
	{
		if(Battle3DState.CurrentBattleType ==Battle3DState.EBattleType.eLoot)
		{
			
			DataSysUser user = (DataSysUser)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
			// Loot needs more than one power: 1 or less opens the purchase dialog for powerShopGid
			// instead.
			if (user.ViewUser.power <= 1)
			{
				UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
			}
			else
			{
				// AutoSkipThisBattle is set before the restart so the restarted loot battle
				// already sees it.
				Battle3DState.AutoSkipThisBattle = true; 
				((Battle3DState)(App.Game.GameStateMgr.ActiveState)).PrepareRestartBattle();
				
				App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame, false);
			}
		}
		else if(Battle3DState.CurrentBattleType ==Battle3DState.EBattleType.eInstance)
		{
			DataSysUser user = (DataSysUser)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
			DataSysAdventure daAdv = (DataSysAdventure)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE));
			// The attempt limit is checked before stamina, as in FightNextLevel.
			if (daAdv.GetLevelCount(Battle3DState.CurrInstanceLevelConfig.LevelID) >= Battle3DState.CurrInstanceLevelConfig.MaxPlayCount)
			{
				GameResourceUtil.OnInsufficientChallengeCount(Battle3DState.CurrInstanceLevelConfig, Battle3DState.InstanceDifficulty);
			}
			else if (user.ViewUser.stamina < Battle3DState.CurrInstanceLevelConfig.StaminaCost)
			{
				GameResourceUtil.OnInsufficientStanima();
			}
			else
			{
				((Battle3DState)(App.Game.GameStateMgr.ActiveState)).PrepareRestartBattle();
				
				App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame, false);
			}
		}
		else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eRaidInstance)
		{
			DataSysUser user = (DataSysUser)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
			DataSysEventAdventure eventData = (DataSysEventAdventure)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_EVENT_ADVENTURE));
			DataSysEventAdventure.Data daEventInfo = eventData.GetData(Battle3DState.CurrRaidType);
			EventInstanceConfig eventConfig = App.Game.ConfigureMgr.EventInstanceConfMgr.GetConfig(Battle3DState.CurrRaidType, Battle3DState.CurrRaidBelongType);
			// Raid limits come from the event adventure data for CurrRaidType, and stamina cost
			// from the event instance config for that raid type and belong type.
			if (daEventInfo.PlayCount >= daEventInfo.MaxCount)
			{
				UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_732"));
			}
			else if (user.ViewUser.stamina < eventConfig.StaminaCost)
			{
				GameResourceUtil.OnInsufficientStanima();
			}
			else
			{
				((Battle3DState)(App.Game.GameStateMgr.ActiveState)).PrepareRestartBattle();
				
				App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame, false);
			}
		}
		else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eEliteInstance)
		{
			DataSysUser user = (DataSysUser)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
			DataSysAdventure daAdv = (DataSysAdventure)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE));
			// Elite tries are read with GetLevelCount(0) and compared with eliteInstanceDayCount.
			int count = daAdv.GetLevelCount(0);
			if (count >= App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount)
			{
				UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_208"));
			}
			else if (user.ViewUser.stamina < Battle3DState.CurrEliteInstanceConfig.StaminaCost)
			{
				GameResourceUtil.OnInsufficientStanima();
			}
			else
			{
				((Battle3DState)(App.Game.GameStateMgr.ActiveState)).PrepareRestartBattle();
				
				App.Game.GUIFrameMgr.DeActive(GUIFrameID.BattleResultFrame, false);
			}
		}
		//远征模式，暂时只有扫荡
		else if(Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eTowerRaid)
		{
			
		}
	}
	
	/// <summary>
	/// Passes the shortage on to the shop frame.
	/// </summary>
	void ShowInsufficientMojo()
	{
		ShopFrame.Instance.DealInsufficientMojo();
	}
	/// <summary>
	/// Mojo must exceed the price: with a price of 50, exactly 50 mojo counts as too little. The
	/// buy limit is checked next, and only then is one unit requested.
	/// </summary>
	public void BuyStamina()
	{
		DataSysUser user = (DataSysUser)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
		DataSysShop shopData = (DataSysShop)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP));

		int needMojo = shopData.CalSingleShopItemMojo(FrameWrapperBase.MojoAddStamina);

		if (user.ViewUser.mojo <= needMojo)
		{
			ShopFrame.Instance.DealInsufficientMojo();
			return;
		}

		if (ShopFrame.Instance.GetMaxBuyNumber(FrameWrapperBase.MojoAddStamina) <= 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1474"));
		}
		else
		{
			LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendBuyItemRequset(FrameWrapperBase.MojoAddStamina, 0, 1, 0);
		}
	}
	
	/// <summary>
	/// Uses one of the item stored under MojoAddStamina; a missing item or a count of zero or less
	/// shows a toast instead. On success the common dialog is closed.
	/// </summary>
	public void UserBeer()
	{
		DataSysUser user = (DataSysUser)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER));
		
		PBViewItem itemBeer = user.GetItem(FrameWrapperBase.MojoAddStamina);
		if (null == itemBeer || itemBeer.count <= 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655"));
		}
		else
		{
			LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendPBItemUseMessage(itemBeer.id, 1);
			
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
		}
	}
	/// <summary>
	/// Collects distinct hint codes 0-3 over all carried heroes: 0 if any of the exp, evolve,
	/// master-level, break-out or wear-artifact checks pass, 1 for the equip strengthen or upgrade
	/// checks, 2 for the soldier check and 3 for the skill check.
	/// </summary>
	List<int> CalculateLoseHintTypes()
	{
		DataSysItem duitem = (DataSysItem)(LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM));
		// The bag list is rebuilt before the per-hero checks run.
		duitem.ReBuildBagList();
		DataSysWarrior warriordata = (DataSysWarrior)(App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR));
		
		List<int> typeList = new List<int>();
		// Each code is added at most once however many heroes qualify; no carried heroes gives an
		// empty list and no hints.
		foreach(long heroId in warriordata.CarryedHeros)
		{
			// IsHeroHaveWearArtifact takes no hero id, so its result is the same for every hero in
			// the loop.
			if(GameLogicUtil.IsHeroCanHaveMoreExp(heroId) || GameLogicUtil.IsHeroCanEvolve(heroId) || GameLogicUtil.IsHeroCanMasterLevelUp(heroId) || GameLogicUtil.IsHeroCanBreakOut(heroId) || GameLogicUtil.IsHeroHaveWearArtifact())
			{
				if(!typeList.Contains(0))
				{
					typeList.Add(0);
				}
			}
			
			if(GameLogicUtil.IsHeroHaveEquipCanStrengthen(heroId) || GameLogicUtil.IsHeroHaveEquipCanUpgrade(heroId))
			{
				if(!typeList.Contains(1))
				{
					typeList.Add(1);
				}
			}
			
			if(GameLogicUtil.IsHeroCanLevelUpSoldier(heroId) && !typeList.Contains(2))
			{
				typeList.Add(2);
			}
			
			if(GameLogicUtil.IsHeroHaveSkillCanLevelUp(heroId) && !typeList.Contains(3))
			{
				typeList.Add(3);
			}
		}
		
		if(typeList.Count > 0)
		{
			// Sorted ascending so hints keep a fixed order whatever hero order added them; e.g.
			// [2, 1] becomes [1, 2].
			typeList.Sort(
			(int a, int b) =>
			{
				return a - b;
			}
			);
		}
		
		// Caps the result at four entries.
		if(typeList.Count > 4)
		{
			return typeList.GetRange(0, 4);
		}
		else
		{
			return typeList;
		}
	}
	
	void UpdateHeroToBattleIndicator()
	{
	}
	
	/// <summary>
	/// XData component on the same GameObject; SetWinResult reads its ConditionGroup and
	/// ConditionLabel directly.
	/// </summary>
	XDataBattleResultFrameWrapper baseType;
	
	/// <summary>
	/// Runs before any result is shown. When the XData component exists, this component copies its
	/// enabled state and every widget reference and tuning value, so the rest of the class works
	/// from its own fields; the queue and arrays are copied by reference and so are shared by both
	/// components.
	/// </summary>
	void Awake()
	{
		baseType = GetComponent<XDataBattleResultFrameWrapper>();
		
		if(baseType != null)
		{
			this.enabled = baseType.enabled;
			MyDeadWarriorsGrid = baseType.MyDeadWarriorsGrid;
			MyDeadItem = baseType.MyDeadItem;
			EnemyDeadWarriorsGrid = baseType.EnemyDeadWarriorsGrid;
			EnemyDeadItem = baseType.EnemyDeadItem;
			RewardItemGrid = baseType.RewardItemGrid;
			RewardItem = baseType.RewardItem;
			PlayPlayBack = baseType.PlayPlayBack;
			QuitUI = baseType.QuitUI;
			NoBattleLostHint = baseType.NoBattleLostHint;
			NoBattleRewardHint = baseType.NoBattleRewardHint;
			BattleRewardHint = baseType.BattleRewardHint;
			WinObject = baseType.WinObject;
			FailObject = baseType.FailObject;
			FailButtons = baseType.FailButtons;
			FightAgainButton = baseType.FightAgainButton;
			FightNextButton = baseType.FightNextButton;
			StarRoot = baseType.StarRoot;
			HeroHeadRoot = baseType.HeroHeadRoot;
			UnlockStars = baseType.UnlockStars;
			Stars = baseType.Stars;
			HeroPic = baseType.HeroPic;
			HeroLevelLabel = baseType.HeroLevelLabel;
			HeroExpBar = baseType.HeroExpBar;
			HeroExpTitle = baseType.HeroExpTitle;
			HeroExpLabel = baseType.HeroExpLabel;
			HeroExpFullLabel = baseType.HeroExpFullLabel;
			HeroLevelSprite = baseType.HeroLevelSprite;
			HeroQulitySprite = baseType.HeroQulitySprite;
			HeroQulitySpriteBack = baseType.HeroQulitySpriteBack;
			HeroDecoration = baseType.HeroDecoration;
			HeroStarSprite = baseType.HeroStarSprite;
			WinFlagObject = baseType.WinFlagObject;
			LightObject = baseType.LightObject;
			DeadWarriorObject = baseType.DeadWarriorObject;
			RewardObject = baseType.RewardObject;
			AllianceObject = baseType.AllianceObject;
			AllianceCoin = baseType.AllianceCoin;
			AllianceHonor = baseType.AllianceHonor;
			ResultRoot = baseType.ResultRoot;
			LoseHintItems = baseType.LoseHintItems;
			InvokingQueue = baseType.InvokingQueue;
			QuickSettedButtonPosition = baseType.QuickSettedButtonPosition;
			showChestItemDelay = baseType.showChestItemDelay;
			showContinueTextDelay = baseType.showContinueTextDelay;
			chestItemSpace = baseType.chestItemSpace;
			chestItemTargetYoffSet = baseType.chestItemTargetYoffSet;
			flyDelay = baseType.flyDelay;
			flyDuration = baseType.flyDuration;
			flyStartYpos = baseType.flyStartYpos;
			flyStartStartzRotate = baseType.flyStartStartzRotate;
			flyStartScale = baseType.flyStartScale;
            CrossPvpText = baseType.CrossPvpText;
		}
	}
	
	/// <summary>
	/// True while the chest reveal counts as in progress; ShowClickToContinue resets it.
	/// </summary>
	bool isOpeningChests = false;
	/// <summary>
	/// Maps each chest item object to its final local position; ShowChestsItems animates into these
	/// and QuickShowItem snaps to them.
	/// </summary>
	Dictionary<GameObject, Vector3> chestsItemTargetPosDic = new Dictionary<GameObject, Vector3>();
	/// <summary>
	/// Inspector defaults for the chest reveal; Awake overwrites them with the XData values when
	/// that component exists.
	/// </summary>
	public float showChestItemDelay = 1.23f;
	public float showContinueTextDelay = 1.5f;
	public int chestItemSpace = 50;
	public int chestItemTargetYoffSet = -120;
	/// <summary>
	/// flyDelay staggers both the item flights and their sounds; flyDuration is the length of each
	/// flight.
	/// </summary>
	public float flyDelay = 0.2f;
	public float flyDuration = 0.5f;
	/// <summary>
	/// Start height, z rotation in degrees and scale that each item flies in from.
	/// </summary>
	public float flyStartYpos = 170;
	public float flyStartStartzRotate = 270;
	public float flyStartScale = 0.5f;
}
