/*
 * Drives the main crusade screen. Awake registers the instance as ActiveWrapper, keeps the XData
 * component in baseType and copies its references. Update keeps the level indicator in step with
 * the static IndicatorActive flag. RefreshUI reads the user's crusade view and VIP config to show
 * remaining attempts, coin and warrior counts, and it switches buttons by whether a crusade is
 * under way (currentStage non-zero). Button handlers check crusade data and the open level, then
 * open other frames, show confirmation dialogs or send the friend request. PreCloseTween reverses
 * the edge tweens before the screen leaves.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

public class CrusadeFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the instance that woke most recently wins.
    /// </summary>
    public static CrusadeFrameWrapper ActiveWrapper { get; private set; }
    /// <summary>
    /// The flag is static and therefore shared by every instance; any code may set it, and Update
    /// applies it on the next frame.
    /// </summary>
    public static bool IndicatorActive = false;
    
	public UIGrid BuffGrid;
	public GameObject BuffTemplateItem;
    public UIGrid PlayerGrid;
    public GameObject PlayerTemplateItem;

    public UILabel remainCrusadeNum;
    public UILabel curWaveNum;
    public UILabel warriorNum;

    public GameObject HeroToBattleButton;
    public GameObject RewardButton;
    public GameObject ResetButton;
    public GameObject ReturnWarriorButton;

    public GameObject WaveInfoPanel;
    public GameObject StartButton;
    
    public TweenPosition posTweenTopRight;
	public TweenPosition posTweenTopLeft;
	public TweenPosition posTweenLeft;
	public TweenPosition posTweenBottomLeft;
	
	public UILabel crusadeCoin;
    /// <summary>
    /// The XData component itself is kept here because LevelIndicatorObj is reached only through
    /// it.
    /// </summary>
    public XDataCrusadeFrameWrapper baseType;
    
	void Start()
	{
        // If IndicatorActive is false, the next Update hides the indicator again; this line only
        // shows it for a single frame.
        baseType.LevelIndicatorObj.SetActive(true);
	}
    
    void Update()
    {
        // SetActive is called only when the visible state differs from the flag, not on every
        // frame.
        if (baseType.LevelIndicatorObj.activeSelf != IndicatorActive)
        {
            baseType.LevelIndicatorObj.SetActive(IndicatorActive);
        }
    }
    
    void OnDestroy()
    {
        // A newer wrapper may already have replaced ActiveWrapper, so the field is cleared only
        // while it still points to this instance.
        if (ActiveWrapper == this)
        {
            ActiveWrapper = null;
        }
    }
    
    private void SetIndicatorActive(bool active)
    {
        baseType.LevelIndicatorObj.SetActive(active);
    }
    
    private void ShowRewardUI()
    {
		// Pending rewards are handed to the result frame, and then both static lists are cleared
		// so the same win is not shown again on a later call.
		if(LittleEmpire2.GameLogic.UI.CrusadeFrame.lastWinRewards.Count > 0)
		{
			LittleEmpire2.GameLogic.UI.CrusadeResultFrame frame = LittleEmpire2.App.Game.GUIFrameMgr.GetFrame(GUIFrameID.CrusadeResultFrame) as LittleEmpire2.GameLogic.UI.CrusadeResultFrame;
            // A fresh list is built because lastWinRewards is cleared two lines later; sharing
            // that list would leave the frame with nothing to show.
            frame.Rewards = new List<global::view.PBViewReward>();
			frame.Rewards.AddRange(LittleEmpire2.GameLogic.UI.CrusadeFrame.lastWinRewards);
	        LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeResultFrame);
			LittleEmpire2.GameLogic.UI.CrusadeFrame.lastWinRewards.Clear();
			LittleEmpire2.GameLogic.UI.CrusadeFrame.lastWinBuffs.Clear();
		}
    }
	
	private void CheckIfNeedToShowSuggestFriendUI()
	{
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
	}
	
	/// <summary>
	/// Called by name from CrusadeChallengeFrameWrapper through CallWapperFunction before the
	/// screen exits.
	/// </summary>
	public void PreCloseTween()
	{
		PrepareCloseTween(posTweenTopRight);
		PrepareCloseTween(posTweenTopLeft);
		PrepareCloseTween(posTweenLeft);
		PrepareCloseTween(posTweenBottomLeft);
	}
	
	private void PrepareCloseTween(TweenPosition tween)
	{
		// The delay is zeroed so the reverse starts at once, and enabling the tween makes it run.
		tween.delay = 0;
		tween.PlayReverse();
		tween.enabled = true;
	}
	
	public void EnableOppsTween()
	{
		// Only the top-right tween is started here; the other three are left in whatever state
		// they have.
		posTweenTopRight.delay = 0;
		posTweenTopRight.enabled = true;
	}
	
	private void RefreshCrusadeCoin()
	{
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		crusadeCoin.text = dataSysUser.ViewUser.crusadeCoin.ToString();
	}

    private void RefreshUI()
    {
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
		// Without crusade data the screen shows zero attempts and the total soldier count, then
		// returns before anything below reads info.
		if(info == null)
		{
			HeroToBattleButton.SetActive(false);
			RewardButton.SetActive(false);
			ResetButton.SetActive(false);
			WaveInfoPanel.SetActive(false);
			StartButton.SetActive(false);

			remainCrusadeNum.text = "0";
			
			int nWarrior = 0;
			// Each entry is cast from object, and its count is added to the total; an empty army
			// gives 0.
			foreach (object s in dataSysUser.ViewUser.army.soldiers)
			{
	            global::view.PBViewArmy.PBViewArmySoldierCount soldier = (global::view.PBViewArmy.PBViewArmySoldierCount)s;
	        	nWarrior += soldier.count;
			}
			warriorNum.text = nWarrior.ToString();
			
			return;
		}
		
		// 指挥官武魂数量
		crusadeCoin.text = dataSysUser.ViewUser.crusadeCoin.ToString();
		
		// lastBattleWin is a one-shot flag. It is consumed here, so the delayed check, called by
		// name after 0.5 s, runs once per win.
		if(LittleEmpire2.GameLogic.UI.CrusadeFrame.lastBattleWin)
		{
			this.Invoke("CheckIfNeedToShowSuggestFriendUI", 0.5f);
			LittleEmpire2.GameLogic.UI.CrusadeFrame.lastBattleWin = false;	
		}
		// When rewards are still pending, this line leaves the top-right tween alone.
		if(LittleEmpire2.GameLogic.UI.CrusadeFrame.lastWinRewards.Count == 0) posTweenTopRight.enabled = true;	
		
		config.PBVipConf vipConf = LittleEmpire2.App.Game.ConfigureMgr.GetVipConf(dataSysUser.ViewUser.vip.vipLevel);
		// Remaining attempts equal airshipBattleCount + 1 - playedCount; for example, 2 + 1 - 1 =
		// 2. StartCrusade and ResetCrusade use the same formula, so changes must be made in all
		// three places.
		remainCrusadeNum.text = ((vipConf.airshipBattleCount + 1) - info.playedCount).ToString();
		
		// Buff
		Radical.DeactivateChildren(BuffGrid.transform);
		// Both grids are emptied on every refresh so that entries from earlier refreshes do not
		// pile up.
		NGUITools.DestroyChildren(BuffGrid.transform);

		
		// Players
		Radical.DeactivateChildren(PlayerGrid.transform);
		NGUITools.DestroyChildren(PlayerGrid.transform);
		// A currentStage of 0 means no crusade is under way, so all progress controls are hidden.
		// In the other branch, RewardButton and ReturnWarriorButton keep whatever state they
		// already had.
		if(info.currentStage == 0)
		{
			HeroToBattleButton.SetActive(false);
			RewardButton.SetActive(false);
			ResetButton.SetActive(false);
			WaveInfoPanel.SetActive(false);
			StartButton.SetActive(false);
			ReturnWarriorButton.SetActive(false);
			
			int nWarrior = 0;
			foreach (object s in dataSysUser.ViewUser.army.soldiers)
			{
	            global::view.PBViewArmy.PBViewArmySoldierCount soldier = (global::view.PBViewArmy.PBViewArmySoldierCount)s;
	        	nWarrior += soldier.count;
			}
			warriorNum.text = nWarrior.ToString();
		}
		else
		{
			HeroToBattleButton.SetActive(false);
			ResetButton.SetActive(true);
			WaveInfoPanel.SetActive(true);
			StartButton.SetActive(false);
			
			BuffGrid.Reposition();
			PlayerGrid.Reposition();
			
			// The friend system singleton is initialized on every refresh while a crusade is under
			// way.
			LittleEmpire2.Alliance.SequentialFriendSystem.SequentialFriendSystem.GetSingleton().Init();
		}
		
		// Every path except the early return at the top schedules the delayed panel refresh.
		InvalidatePanel();
    }
    
    private void InvalidatePanel()
    {
        this.Invoke("InvalidatePanelImpl", 0.12f);
    }
    
    private void InvalidatePanelImpl()
    {
		this.gameObject.GetComponent<UIPanel>().SetDirty();
    }
    
    private void AddOneBuffItem(string icon, int num, string desc)
    {
        var item = UnityEngine.Object.Instantiate(BuffTemplateItem) as GameObject;
        item.SetActive(true);
        item.transform.parent = BuffGrid.transform;
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;
		item.GetComponent<CrusadeBuffItem>().RefreshBuffItem(icon, num, desc);
    }
    
    private void ShowFightWarriorInformation()
    {
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		// This is the same gate used by OpenWarriorToBattle and StartCrusade. The toast shows
		// crusadeOpenLevel + 1, so an open level of 20 displays as 21.
		if(dataSysUser.ViewUser.crusade == null || dataSysUser.ViewUser.level < LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel)
		{
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1475"), (LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel + 1).ToString()), 0);
			return;
		}
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;

        if (info == null || info.currentStage == 0)
        {
			// Tab 1 is chosen when no stage has started, and tab 6 while a crusade is under way.
			LittleEmpire2.GameLogic.UI.CastleFrame.Instance.CurrentTab = 1;
        }
        else
        {
			LittleEmpire2.GameLogic.UI.CastleFrame.Instance.CurrentTab = 6;
        }
		LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.CastleFrame);
    }
    
    private void OpenWarriorToBattle()
    {
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		if(dataSysUser.ViewUser.crusade == null || dataSysUser.ViewUser.level < LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel)
		{
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1475"), (LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel + 1).ToString()), 0);
			return;
		}
        // Both flags and the rebuilt hero data are set before activation, so they are in place
        // when the frame opens.
        LittleEmpire2.GameLogic.UI.HeroToBattleFrame.Instance.ViewOthersHeros = false;
        LittleEmpire2.GameLogic.UI.HeroToBattleFrame.isOpenInCrusade = true;
		LittleEmpire2.GameLogic.UI.CrusadeFrame.RebuildCrusadeInvolvedHeroData();
        LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.HeroToBattleFrame);
    }
    
    private void OpenRewardListFrame()
    {
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
        LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeRewardFrame);
    }
	
	private void GoBackToCity()
	{
		// The `as` cast skips PopFromCrusadeField when the active state is not a BuildingState,
		// but the frames are switched either way.
		LittleEmpire2.GameLogic.GameState.BuildingState gameState = LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.BuildingState;
		if(gameState != null)
		{
			gameState.PopFromCrusadeField();
		}
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.CrusadeFrame, false);
		LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.ExpeditionMainFrame);
	}
	
    private void StartCrusade()
    {
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		if(dataSysUser.ViewUser.crusade == null || dataSysUser.ViewUser.level < LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel)
		{
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1475"), (LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel + 1).ToString()), 0);
			return;
		}
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
		config.PBVipConf vipConf = LittleEmpire2.App.Game.ConfigureMgr.GetVipConf(dataSysUser.ViewUser.vip.vipLevel);
		// For example, airshipBattleCount 2 with playedCount 3 gives 0, which shows the toast and
		// sends no request.
		int remainCount = (vipConf.airshipBattleCount + 1) - info.playedCount;
		if(remainCount <= 0)
		{
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_839"), 0);	
			return;
		}
		// A request is sent only when both checks above pass.
		LittleEmpire2.GameLogic.HttpMsgSender.HttpCrusadeSender.SendPBCrusadeFriendMessage();
    }
    
    private void ResetCrusade()
    {
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
		config.PBVipConf vipConf = LittleEmpire2.App.Game.ConfigureMgr.GetVipConf(dataSysUser.ViewUser.vip.vipLevel);
		int remainCount = (vipConf.airshipBattleCount + 1) - info.playedCount;
		if(remainCount <= 0)
		{
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_840"), 0);	
			return;
		}
		// Confirm is wired to ResetConfirm and cancel to CancelConfirm. Both only close the common
		// dialog.
		LittleEmpire2.GameLogic.UI.UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_838"),
			false, string.Empty, string.Empty, string.Empty, string.Empty,
			MultilanguageMgr.GetMutiText("text_173"), MultilanguageMgr.GetMutiText("text_98"), string.Empty, null, ResetConfirm, CancelConfirm, false);
    }
    
    private void ReturnWarrior()
    {
        LittleEmpire2.GameLogic.UI.UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1141"),
			false, string.Empty, string.Empty, string.Empty, string.Empty,
			MultilanguageMgr.GetMutiText("text_173"), MultilanguageMgr.GetMutiText("text_98"), string.Empty, null, ReturnWarriorConfirm, CancelConfirm, false);
    }
    
    /// <summary>
    /// ResetConfirm, StartConfirm and CancelConfirm work the same way: each only closes the common
    /// dialog.
    /// </summary>
    public void ReturnWarriorConfirm()
    {
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
    }
    
    public void ResetConfirm()
    {
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
    }
    
    public void OnWarShop()
    {
        // The flag is set before activation so it is already in effect when the shop frame opens.
        LittleEmpire2.GameLogic.UI.MysteryShopFrame.Instance.IsGemShop = true;
        LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.MysteryShopFrame);
    }

    public void StartConfirm()
    {
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
    }
    
    public void CancelConfirm()
    {
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
    }

    private void ShowGameDetail()
    {
        // The localized text holds literal backslash-n pairs, and Replace turns them into real
        // line breaks.
        string desc = MultilanguageMgr.GetMutiText("text_842").Replace("\\n", "\n");
        LittleEmpire2.GameLogic.UI.DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
    }
    
    void Awake()
    {
        // Registration happens before the lookup, even when no XData component exists.
        ActiveWrapper = this;
        
		XDataCrusadeFrameWrapper anXDataCrusadeFrameWrapper = this.GetComponent<XDataCrusadeFrameWrapper>();
		// baseType is assigned even when the lookup returns null, and Start and Update read it
		// through that field.
		this.baseType = anXDataCrusadeFrameWrapper;
		
		if(anXDataCrusadeFrameWrapper != null)
		{
			base.enabled = anXDataCrusadeFrameWrapper.enabled;
			
			this.BuffGrid = anXDataCrusadeFrameWrapper.BuffGrid;
			this.BuffTemplateItem = anXDataCrusadeFrameWrapper.BuffTemplateItem;
			this.PlayerGrid = anXDataCrusadeFrameWrapper.PlayerGrid;
			this.PlayerTemplateItem = anXDataCrusadeFrameWrapper.PlayerTemplateItem;
			this.remainCrusadeNum = anXDataCrusadeFrameWrapper.remainCrusadeNum;
			this.curWaveNum = anXDataCrusadeFrameWrapper.curWaveNum;
			this.warriorNum = anXDataCrusadeFrameWrapper.warriorNum;
			this.HeroToBattleButton = anXDataCrusadeFrameWrapper.HeroToBattleButton;
			this.RewardButton = anXDataCrusadeFrameWrapper.RewardButton;
			this.ResetButton = anXDataCrusadeFrameWrapper.ResetButton;
			this.ReturnWarriorButton = anXDataCrusadeFrameWrapper.ReturnWarriorButton;
			this.WaveInfoPanel = anXDataCrusadeFrameWrapper.WaveInfoPanel;
			this.StartButton = anXDataCrusadeFrameWrapper.StartButton;
			this.posTweenTopRight = anXDataCrusadeFrameWrapper.posTweenTopRight;
			this.posTweenTopLeft = anXDataCrusadeFrameWrapper.posTweenTopLeft;
			this.posTweenLeft = anXDataCrusadeFrameWrapper.posTweenLeft;
			this.posTweenBottomLeft = anXDataCrusadeFrameWrapper.posTweenBottomLeft;
			this.crusadeCoin = anXDataCrusadeFrameWrapper.crusadeCoin;
        }
    }
}
