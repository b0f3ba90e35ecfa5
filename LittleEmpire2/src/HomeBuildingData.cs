/*
 * Drives one building in the home scene: which screen a click opens, whether its indicator object
 * is shown, and whether its locked or opened name object is visible, all judged against the
 * player's level and game data. Awake can copy every setting from an XDataHomeBuildingData on the
 * same object. Start subscribes to the shared indicator event and to mail changes, and OnDestroy
 * removes both. Selected, UpdateNameState and ShowIndicator all call buildingLockLv first, so a
 * locked building neither opens a screen nor shows an indicator. SetTransParent fades the child
 * sprites.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Controller;
using System;
using System.Linq;

using LittleEmpire2;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.LogicFrame;
public class HomeBuildingData: MonoBehaviour
{
    /// <summary>
    /// Chooses the branch in every switch and if-chain below; types with no case there are never
    /// locked and open nothing.
    /// </summary>
    public HomeBuildingType Type;
    /// <summary>
    /// May be left unset; each method that touches it checks for null first.
    /// </summary>
    public GameObject Indicator;
    public GameObject LockedObj;
    public GameObject OpendObj;

    void Start()
    {
        App.Game.EventMgr.RegisterHandler("HomeBuildingIndicatorEvent", OnIndicatorEvent);
        MailController.Instance.Changed += OnMailChange;
        // Runs the handler once with null arguments, which it ignores, so a Mail building shows
        // the current mail state before any change is raised.
        OnMailChange(null, null);
    }

    void OnDestroy()
    {
        // Both unsubscriptions are skipped when App.Instance is null, the MailController one
        // included.
        if(App.Instance != null)
        {
            App.Game.EventMgr.UnRegisterHandler("HomeBuildingIndicatorEvent", OnIndicatorEvent);
            MailController.Instance.Changed -= OnMailChange;
        }
    }

    public void OnIndicatorEvent(LittleEmpire2.GameLogic.GameEvent.Event e)
    {
        // Assumes every event under this name is a HomeBuildingIndicatorEvent, because its fields
        // are read without a null check.
        HomeBuildingIndicatorEvent indicatorEvent = e as HomeBuildingIndicatorEvent;
        // Every building gets each event and only the one whose Type matches acts. Selected on
        // MysteryLand sends show=false, which hides only the MysteryLand indicator.
        if((int)Type == indicatorEvent.buildingType && Indicator != null)
        {
            Indicator.SetActive(indicatorEvent.show);
        }
    }

    void OnMailChange(object sender, EventArgs args)
    {
        // Every building subscribes to mail changes, but only a Mail building reacts.
        if(Type == HomeBuildingType.Mail && Indicator != null)
        {
            Indicator.SetActive(MailController.Instance.ShouldShowIndicator());
        }
    }
    
    public void OnClick()
    {
        Selected();
    }

    void OnGuideTargetConfirm()
    {
        // The camera only moves while the active game state is a HomeState; otherwise nothing
        // happens.
        HomeState homeState = App.Game.GameStateMgr.ActiveState as HomeState;
        if(homeState != null)
        {
            homeState.MoveCameraToBuilding(this.gameObject);
        }
    }
    
    public void Selected()
    {
        // A locked building shows its tip and stops here, before any frame opens.
        if(showLockedTip(buildingLockLv()))
        {
            return;
        }

        switch(Type)
        {
            case HomeBuildingType.HeroAltar:
                App.Game.GUIFrameMgr.Active(268);
                break;
            case HomeBuildingType.HeroTavern:
                App.Game.GUIFrameMgr.Active(169);
                break;
            case HomeBuildingType.ArtFact:
                App.Game.GUIFrameMgr.Active(155);
                break;
            case HomeBuildingType.ExpeditionCamp:
                App.Game.GUIFrameMgr.Active(233);
                break;
            case HomeBuildingType.AllianceTown:
            {
                DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
                // An alliance town opens one of two frames, depending on whether the player
                // belongs to an alliance.
                if(dataSysUser.HaveAlliance())
                {
                    App.Game.GUIFrameMgr.Active(126);
                }
                else
                {
                    App.Game.GUIFrameMgr.Active(132);
                }
                break;
            }
            case HomeBuildingType.Warmill:
                App.Game.GUIFrameMgr.Active(163);
                break;
            case HomeBuildingType.AncientBattleG:
            {
                // The frame is fetched and set up before Active, so BelongType is already set when
                // the frame comes up.
                EventAdventureFrame ef = (EventAdventureFrame)App.Game.GUIFrameMgr.GetFrame(230);
                ef.BelongType = 1; // 1 the basic events, 2 the others, as BuildingMenuSelectFrame sets it
                App.Game.GUIFrameMgr.Active(230);
                break;
            }
            case HomeBuildingType.Crusade:
            {
                // Crusade's lock level is 10000, so this toast appears only for a level of 10000
                // or more; below that, showLockedTip has already shown the lock tip.
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1726"), 0);
                break;
            }
            case HomeBuildingType.MysteryLand:
            {
                // The shop flag is reset before the frame opens, and then this building's own
                // indicator is cleared through the shared event.
                MysteryShopFrame.Instance.IsGemShop = false;
                App.Game.GUIFrameMgr.Active(304);
                App.Game.EventMgr.SendEvent(new HomeBuildingIndicatorEvent((int)HomeBuildingType.MysteryLand, false));
                break;
            }
            case HomeBuildingType.Mail:
                App.Game.GUIFrameMgr.Active(293);
                break;
            case HomeBuildingType.MistyInstance:
                App.Game.GUIFrameMgr.Active(301);
                break;
        }
    }
    /// <summary>
    /// Returns true and shows a toast when the player's level is below lv. The message gets lv + 1,
    /// so lv 10 at level 9 shows 11.
    /// </summary>
    private bool showLockedTip(int lv)
    {
        if(App.Game.DataSysMgr.DataSysUser.ViewUser.level < lv)
        {
            string tipText = string.Format(MultilanguageMgr.GetMutiText("text_424"), lv + 1);
            UICommon.ShowToast(tipText, 0);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Maps Type to its unlock level in the global config. Types without a case, such as HeroTavern
    /// and Mail, return 0 and count as unlocked for any level of 0 or more.
    /// </summary>
    private int buildingLockLv()
    {
        int lockLv = 0;
        config.PBGlobalConf globalConf = App.Game.ConfigureMgr.Cfg.globalConf;
        switch(Type)
        {
            case HomeBuildingType.HeroAltar:
                lockLv = globalConf.decompositionOpenLevel;
                break;
            case HomeBuildingType.ArtFact:
                lockLv = globalConf.grabOpenLevel;
                break;
            case HomeBuildingType.ExpeditionCamp:
                lockLv = globalConf.crusadeOpenLevel;
                break;
            case HomeBuildingType.Warmill:
                lockLv = globalConf.pvpLevel;
                break;
            case HomeBuildingType.AncientBattleG:
                lockLv = globalConf.raidInstanceLevel;
                break;
            case HomeBuildingType.Crusade:
            {
                // A fixed level that keeps Crusade locked for any player below 10000.
                lockLv = 10000;
                break;
            }
            case HomeBuildingType.MysteryLand:
            {
                lockLv = globalConf.mysteryShoplevel;
                break;
            }
            case HomeBuildingType.AllianceTown:
            {
                lockLv = globalConf.joinLeagueNeedLevel;
                break;
            }
            case HomeBuildingType.MistyInstance:
            {
                lockLv = globalConf.mistyOpenLevel;
                break;
            }
        }
        return lockLv;
    }

    /// <summary>
    /// Shows exactly one of LockedObj and OpendObj, by the same level test as Selected; either
    /// object may be missing.
    /// </summary>
    public void UpdateNameState()
    {
        int lockLv = buildingLockLv();
        if(App.Game.DataSysMgr.DataSysUser.ViewUser.level < lockLv)
        {
            if(LockedObj != null)
            {
                LockedObj.SetActive(true);
            }
            if(OpendObj != null)
            {
                OpendObj.SetActive(false);
            }
        }
        else
        {
            if(LockedObj != null)
            {
                LockedObj.SetActive(false);
            }
            if(OpendObj != null)
            {
                OpendObj.SetActive(true);
            }
        }
    }

    public void ShowIndicator()
    {
        if(Indicator == null) 
        {
            return;
        }
        DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
        // A locked building always hides its indicator, whatever its data say.
        if(dataSysUser.ViewUser.level < buildingLockLv())
        {
            Indicator.SetActive(false);
            return;
        }

        // HeroAltar, ArtFact and Warmill have no branch below, so once unlocked their indicator
        // keeps whatever state it was given last.
        if(Type == HomeBuildingType.HeroTavern)
        {
            var smallConf = App.Game.ConfigureMgr.GetTavernConf(0);
            var elitConf = App.Game.ConfigureMgr.GetTavernConf(1);
            bool indicatorState = false;
            // The indicator is on if either recruit tier is off cooldown and under its daily cap.
            // With a small-recruit cooldown of 0 and 3 of 5 uses spent, the first term alone turns
            // it on.
            indicatorState |= DataSysHeroRecruit.smallRecruitCDLeftSeconds <= 0 &&
            DataSysHeroRecruit.DailyCustomRecuritNum < smallConf.maxDailyCount;
            indicatorState |= DataSysHeroRecruit.middleRecruitCDLeftSeconds <= 0 && 
            DataSysHeroRecruit.DailyElitRecuritNum < elitConf.maxDailyCount;
            if(Indicator != null)
            {
                Indicator.SetActive(indicatorState);
            }
        }
        else if(Type == HomeBuildingType.AncientBattleG)
        {
            var adventure = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_EVENT_ADVENTURE) as DataSysEventAdventure;
            if(Indicator != null)
            {
                Indicator.SetActive(adventure.ShowRaidIndicator() || adventure.IsWorldBossOpen());
            }
        }
        else if(Type == HomeBuildingType.ExpeditionCamp)
        {
            var dataSysTowerRaid = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
            // On if any tower sweeps remain, or if the crusade or misty-instance checks want an
            // indicator.
            bool indicator = dataSysTowerRaid.GetCurRemainSweepCount() != 0 ? true : false;
            indicator = indicator || dataSysUser.HaveCrusadeIndicator();
            indicator = indicator || dataSysUser.HaveMistyInstIndicator();
            if(Indicator != null)
            {
                Indicator.SetActive(indicator);
            }
        }
        else if(Type == HomeBuildingType.AllianceTown)
        {
            if(Indicator != null)
            {
                // Any one of the three alliance conditions turns the indicator on.
                Indicator.SetActive(dataSysUser.HaveAllianceBattleIndicator() 
                || dataSysUser.HaveAllianceNewApply() || dataSysUser.HaveAllianceDailyReward());
                
            }
        }
        else if(Type == HomeBuildingType.MysteryLand)
        {
            if(Indicator != null)
            {
                Indicator.SetActive(dataSysUser.ViewUser.mysteryItem.isHighlight);
            }
        }
        else if(Type == HomeBuildingType.MistyInstance)
        {
            if(Indicator != null)
            {
                Indicator.SetActive(dataSysUser.HaveMistyInstIndicator());
            }
        }
        else if(Type == HomeBuildingType.Mail)
        {
             if(Indicator != null)
            {
                Indicator.SetActive(MailController.Instance.ShouldShowIndicator());
            }
        }
    }

   
    /// <summary>
    /// Caches the last flag, so repeated calls with the same value skip the child scan.
    /// </summary>
    bool isTransParent = false;
    public void SetTransParent(bool flag)
    {
        if(isTransParent == flag)
        {
            return;
        }
        isTransParent = flag;
        // GetComponentsInChildren skips inactive children by default, so sprites under inactive
        // objects keep their alpha, and sprites added later are not faded.
        var t = GetComponentsInChildren<UISprite>().ToList();
        t.ForEach( e =>{
            e.alpha = flag ? 0.5f : 1f;
        });
    }
    /// <summary>
    /// Awake runs before Start, so the copied Type and Indicator are in place before Start reads
    /// them. Copying enabled can disable this component, and Unity then holds back Start until it
    /// is enabled.
    /// </summary>
    void Awake()
    {
        XDataHomeBuildingData data = GetComponent<XDataHomeBuildingData> ();
        if (null != data)
        {
            enabled = data.enabled;
            Type = data.Type;
            Indicator = data.Indicator;
            LockedObj = data.LockedObj;
            OpendObj = data.OpendObj;
        }
    }
}
