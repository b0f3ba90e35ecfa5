/*
 * Runs the adventure screen's overlay: indicators for mail, tasks, daily tasks, bag and hero
 * formation, plus the button that flips between normal and elite mode. Mail updates arrive through
 * MailController while the object is enabled, and user-data changes refresh the mode display while
 * it is active. A mode switch plays a mask fade-in. Its finish handler switches the chapter state,
 * recolours the fog, updates or relocates the level canvas, then plays the fade back out, and
 * hides the mask when that second fade finishes.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Controller;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.GameState;
using System;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.UnityEx;

public class AdventureUI : MonoBehaviour
{
    public GameObject NewMailIndicator;
    public GameObject NewTaskIndicator;
    public GameObject EliteBattleIndicator;
    public GameObject NewDailyTaskIndicator;
    public GameObject BagIndicator;
    public GameObject HeroFormationIndicator;
    public GameObject SwitchingMaskObj;
    public UIButton ModeButton;
    public GameObject ModeButtonEffectObj;
    public UILabel ModeLabel;
    public UILabel EliteChallengeCountLabel;

    /// <summary>
    /// Set in the constructor and again in Start, and cleared in OnDestroy; it points at the most
    /// recently constructed or started instance.
    /// </summary>
    public static AdventureUI ActiveInstance { get; private set; }

    /// <summary>
    /// Kept so OnDestroy can unsubscribe from the same data object that Start subscribed to.
    /// </summary>
    DataSysUser userDataForChangeNotification;
    /// <summary>
    /// Recomputed by RefreshModeUI from the active game state. RefreshScene and the switch handler
    /// read it, so they must run after that refresh.
    /// </summary>
    bool isNormalMode;

    /// <summary>
    /// Kept after Awake because SetChestMaskActive reads ChestMaskObj from it; that call needs the
    /// companion component to exist.
    /// </summary>
    XDataAdventureUI baseType;
    /// <summary>
    /// Index 0 is the normal-mode fog colour and index 1 the elite one, as chosen in RefreshScene.
    /// </summary>
    readonly Color[] FogColors = { new Color(73.0f / 255.0f, 153.0f / 255.0f, 254.0f / 255.0f),
        new Color(191.0f / 255.0f, 88 / 255.0f, 1)};

    public AdventureUI()
    {
        ActiveInstance = this;
    }

    void Start()
    {
        ActiveInstance = this;
        userDataForChangeNotification = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        userDataForChangeNotification.Change += OnDataChange;

        GUIFrameBuilder.TransformLanguage(gameObject);

        RefreshModeUI();
    }

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable limits mail updates to the time the object
    /// is enabled. The indicators are refreshed at once to catch changes made while it was
    /// disabled.
    /// </summary>
    void OnEnable()
    {
        MailController.Instance.Changed += OnMailChange;
        RefreshNewMailIndicator();
        RefreshBagIndicator();
    }

    void OnDisable()
    {
        MailController.Instance.Changed -= OnMailChange;
    }

    void OnDestroy()
    {
        ActiveInstance = null;
        if (userDataForChangeNotification != null)
        {
            userDataForChangeNotification.Change -= OnDataChange;
        }
    }

    public void SetChestMaskActive(bool active)
    {
        baseType.ChestMaskObj.SetActive(active);
    }

    void OnDataChange(DataSysUser userData)
    {
        // Changes that arrive while the hierarchy is inactive are dropped, and OnEnable does not
        // redo the mode display.
        if ((gameObject.activeInHierarchy))
        {
            RefreshModeUI();
        }
    }

    public void RefreshModeUI()
    {
        AdventureChapterState curState = App.Game.GameStateMgr.ActiveState as AdventureChapterState;
        // Anything other than a chapter state in elite mode counts as normal, including no chapter
        // state at all.
        isNormalMode = (curState == null || curState.Mode == AdventureChapterState.AdventureMode.Normal);
        ModeLabel.text = MultilanguageMgr.GetMutiText(isNormalMode ? "text_1066" : "text_1065");
        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);

        // The effect shows once the user's level reaches eliteInstanceOpenLevel, the same
        // threshold that OnModeBtnClick checks.
        ModeButtonEffectObj.SetActive(user != null && user.ViewUser.level >= App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel);

        //Do not show elite battle used as indication in adventure ui
        EliteBattleIndicator.SetActive(false);

        EliteChallengeCountLabel.gameObject.SetActive(false);

        BagIndicator.SetActive(MainUIFrame.haveNewItemInBag);

        HeroFormationIndicator.SetActive(GameLogicUtil.HaveHeroIndicatorOn());
    }

    void RefreshScene()
    {
        int index = isNormalMode ? 0 : 1;
        RenderSettings.fogColor = FogColors[index];
    }

    public void RefreshHeroToBattleIndicator()
    {
        
    }

    public void RefreshTaskIndicator()
    {
        // Starts off and turns on if any TASK entry has complete status; the loop does not stop at
        // the first match.
        NewTaskIndicator.SetActive(false);
        DataSysTaskList data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
        foreach (var info in data.TaskDic.Values)
        {
            if (info.TaskType == TaskInfo.TASK && info.Task.status == (int)GlobalType.TASK_STATUS_COMPLETE)
            {
                NewTaskIndicator.SetActive(true);
            }
        }

        // Weak guide 5 is on only while that task entry exists with status 0.
        if (data.TaskDic.ContainsKey(71003028) && data.TaskDic[71003028].Task.status == 0)
        {
            App.Game.NewbieGuideMgr.SetWeakNewbieguide(5, true);
        }
        else
        {
            App.Game.NewbieGuideMgr.SetWeakNewbieguide(5, false);
        }
    }

    public void RefreshDailyTaskIndicator()
    {
        if (this.NewDailyTaskIndicator != null)
        {
            NewDailyTaskIndicator.SetActive(false);
            DataSysTaskList data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
            foreach (var info in data.DailyTaskDic.Values)
            {
                if (info.TaskType == TaskInfo.DAILY_TASK && info.DailyTask.status == (int)GlobalType.TASK_STATUS_COMPLETE)
                {
                    NewDailyTaskIndicator.SetActive(true);
                }
            }
        }
    }

    public void OnModeBtnClick()
    {
        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        // Below the open level only a toast appears, and the mask and mode switch are skipped.
        if (user.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel)
        {
            UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1018"), App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel + 1));
        }
        else
        {
            SwitchingMaskObj.SetActive(true);
            DisableInTime disableInTime = SwitchingMaskObj.EnsureComponent<DisableInTime>();
            // The mask lives for two tween durations, covering the fade-in and the reverse
            // fade-out: with a 0.4 s tween it is disabled after 0.8 s.
            disableInTime.DisableAfterSeconds = (SwitchingMaskObj.GetComponent<UITweener>().duration * 2);
            SwitchingMaskObj.GetComponent<UISprite>().alpha = 0;
            SwitchingMaskObj.GetComponent<UITweener>().PlayForward();

            // Advances the newbie guide only when its arrow targets the mode switch button by that
            // scene path.
            if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null &&
                 App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget
                 == "UI Root/AdventureUI/RightBottom/MenuButtons/SwitchModeButton")
            {
                App.Game.NewbieGuideMgr.NextStep();
            }
        }
    }

    /// <summary>
    /// Called when the mask tween ends in either direction. An alpha above 0.5 marks the end of the
    /// fade-in, where the mode is switched and the reverse fade starts. Otherwise the fade-out has
    /// ended and the mask is hidden.
    /// </summary>
    public void OnSwitchingAnimationFinish()
    {
        var sprite = SwitchingMaskObj.GetComponent<UISprite>();
        if (sprite.alpha > 0.5f)
        {
            AdventureChapterState chapterState = App.Game.GameStateMgr.ActiveState as AdventureChapterState;
            if (chapterState != null)
            {
                chapterState.SwitchMode(isNormalMode ?
                    AdventureChapterState.AdventureMode.Elite : AdventureChapterState.AdventureMode.Normal);

                // Must follow SwitchMode so isNormalMode holds the new mode before RefreshScene
                // and the canvas update read it.
                RefreshModeUI();

                RefreshScene();

                if (AdventureLevelCanvas.ActiveCanvas != null)
                {
                    DataSysAdventure dataSysAdventure = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE);
                    int instanceID = dataSysAdventure.GetLastOpenEliteInstanceID();
                    AdventureLevelCanvas.AdventureMode mode = isNormalMode ? AdventureLevelCanvas.AdventureMode.Normal :
                        AdventureLevelCanvas.AdventureMode.Elite;

                    // Entering elite mode while the canvas shows an instance past the last open
                    // elite one moves the chapter and camera island to that elite instance. The
                    // canvas chapter is then set shortly after, instead of just changing the
                    // canvas mode.
                    if (!isNormalMode && instanceID < AdventureLevelCanvas.ActiveCanvas.InstanceID)
                    {
                        AdventureChapterOperationMgr chapterMgr = App.Game.LogicSceneMgr.OperationMgr as AdventureChapterOperationMgr;
                        chapterMgr.ActiveChapterByID(instanceID, true);

                        int index = App.Game.ConfigureMgr.InstanceConfMgr.GetIslandIndexByID(instanceID);

                        (App.Game.LogicSceneMgr.Camera.CameraAI as AdventureChapterCameraAI).SetCameraRestoreIsland(index);

                        Invoke("LocateToLastEliteChapter", 0.01f);
                    }
                    else
                    {
                        AdventureLevelCanvas.ActiveCanvas.SetMode(mode);
                    }
                }

                // Turning the parent off and on re-runs OnDisable and OnEnable under it, which
                // renews this object's mail subscription and refreshes its mail and bag
                // indicators.
                Invoke("InvalidateUI", 0.1f);
            }

            SwitchingMaskObj.GetComponent<UITweener>().PlayReverse();
        }
        else
        {
            SwitchingMaskObj.SetActive(false);
        }
    }

    void LocateToLastEliteChapter()
    {
        DataSysAdventure dataSysAdventure = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE);
        int instanceID = dataSysAdventure.GetLastOpenEliteInstanceID();
        AdventureLevelCanvas.ActiveCanvas.SetChapter(instanceID, AdventureLevelCanvas.AdventureMode.Elite);
    }

    void InvalidateUI()
    {
        (transform.parent).gameObject.SetActive(false);
        (transform.parent).gameObject.SetActive(true);
    }

    void OnMailChange(object sender, EventArgs args)
    {
        RefreshNewMailIndicator();
    }

    void RefreshNewMailIndicator()
    {
        if (NewMailIndicator != null)
        {
            NewMailIndicator.SetActive(MailController.Instance.ShouldShowIndicator());
        }
    }

    void RefreshBagIndicator()
    {
        if (BagIndicator != null)
        {
            BagIndicator.SetActive(MainUIFrame.haveNewItemInBag);
        }
    }

    public void OnClickBagButton()
    {
        // Clears the shared static flag that RefreshModeUI and RefreshBagIndicator read, then
        // hides the indicator.
        MainUIFrame.haveNewItemInBag = false;

        if (BagIndicator != null)
        {
            BagIndicator.SetActive(MainUIFrame.haveNewItemInBag);
        }
    }

    void Awake()
    {
        // Copies references from the XDataAdventureUI companion when present; otherwise baseType
        // stays null.
        baseType = GetComponent<XDataAdventureUI>();
        if (baseType != null)
        {
            enabled = baseType.enabled;
            NewMailIndicator = baseType.NewMailIndicator;
            NewTaskIndicator = baseType.NewTaskIndicator;
            EliteBattleIndicator = baseType.EliteBattleIndicator;
            NewDailyTaskIndicator = baseType.NewDailyTaskIndicator;
            BagIndicator = baseType.BagIndicator;
            HeroFormationIndicator = baseType.HeroFormationIndicator;
            SwitchingMaskObj = baseType.SwitchingMaskObj;
            ModeButton = baseType.ModeButton;
            ModeButtonEffectObj = baseType.ModeButtonEffectObj;
            ModeLabel = baseType.ModeLabel;
            EliteChallengeCountLabel = baseType.EliteChallengeCountLabel;
        }
    }
}
