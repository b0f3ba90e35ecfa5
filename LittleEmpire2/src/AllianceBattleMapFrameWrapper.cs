/*
 * Drives an alliance war map screen in Unity. SetData takes a war map response, splits its
 * alliances into the player's own and the opponent by alliance id, and sets phase flags from
 * warStatus. RefreshUI then updates labels, buttons and result banners from that state. Update
 * pins hero UI items above the clan map's bases; the clan map is looked up lazily from the active
 * BuildingState. A coroutine updates the countdown once a second, and switching between own and
 * opponent views runs through a fade tween: the refresh runs when the fade-in ends, then the tween
 * plays back.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllianceBattleMapFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// World-space height added to each base position before projecting, so a hero UI item sits 13
    /// units above its base.
    /// </summary>
    private const float OffsetY = 13f;

    public LotteryItem LeftIcon;
    public UILabel LeftName;
    public UILabel LeftScore;
    public UILabel LeftFightTime;
    public LotteryItem RightIcon;
    public UILabel RightName;
    public UILabel RightScore;
    public UILabel RightFightTime;
    public UILabel CountdownMessageLabel;
    public UILabel CountdownLabel;
    public UILabel PlayerLevelLabel;
    public UILabel PlayerNameLabel;
    public UILabel PlayerPowerLabel;
    public UILabel ViewModeLabel;
    public UILabel LeftFightMessageLabel;
    public UILabel LeftFightCountLabel;
    public UIButton ViewSelfButton;
    public UIButton ViewOppoButton;
    public UIButton FightButton;
    public UIButton RecommendButton;
    public GameObject BloodItem;
    public UIGrid BloodGrid;
    public GameObject CountdownBannerObj;
    public GameObject AvatarItem;
    public UIGrid AvatarGrid;
    public HeroUIItem HeroUIItem;
    public GameObject HeroUIGroupObj;
    public Camera uiCamera;
    public GameObject WinGroup;
    public GameObject LoseGroup;
    public GameObject DrawGroup;
    public UITweener ViewPrevTweener;
    public UITweener ViewNextTweener;
    public UITweener SwitchingTween;

    /// <summary>
    /// Indexed in parallel with clanMap.Bases: Update pairs item i with base i and stops at
    /// whichever list is shorter.
    /// </summary>
    private List<HeroUIItem> HeroUIItems = new List<HeroUIItem>();

    private rpc.PBAllianceWarMap allianceWarMap;
    /// <summary>
    /// Points at selfAllianceInfo or oppoAllianceInfo, as RefreshUI chooses from viewSelf; stays
    /// null until the first RefreshUI.
    /// </summary>
    private view.PBAllianceWarStatus currentAllianceInfo;
    private view.PBAllianceWarStatus selfAllianceInfo;
    private view.PBAllianceWarStatus oppoAllianceInfo;
    /// <summary>
    /// False means the opponent view; SetData resets it to false.
    /// </summary>
    private bool viewSelf = false;
    private bool participated;
    private bool isInWar;
    private bool isWaiting;
    private int playerIndex = 0;
    /// <summary>
    /// True from PlaySwitchingTween until the first tween finish; while set, both view buttons
    /// ignore clicks.
    /// </summary>
    private bool isFadingIn = false;
    /// <summary>
    /// Set by the view buttons and invoked once by OnSwitchingTweenFinish when the fade-in ends.
    /// </summary>
    private Action switchingCallback;

    private Assets.Scripts.GameLogic.LogicObjs.Building.ClanMap clanMap;
    /// <summary>
    /// Time of the previous timer tick in milliseconds; -1 before any data, and SetData resets it
    /// to 0.
    /// </summary>
    private long lastCountdownTime = -1L;
    /// <summary>
    /// Starts the once-a-second countdown loop, and gets a DisableInTime on the switching tween
    /// object with DisableAfterSeconds set to 2.
    /// </summary>
    void Start()
    {
        StartCoroutine(TimerCoroutine());

        if (SwitchingTween != null)
        {
            DisableInTime di = SwitchingTween.gameObject.EnsureComponent<DisableInTime>();
            di.DisableAfterSeconds = 2f;
        }
    }

    /// <summary>
    /// Until a clan map is found, Update retries TryGetClanMap every frame; after that it only
    /// repositions the hero UI items.
    /// </summary>
    void Update()
    {
        if (clanMap != null)
        {
            if (uiCamera != null && Camera.main != null)
            {
                for (int i = 0; i < clanMap.Bases.Length && i < HeroUIItems.Count; i++)
                {
                    if (HeroUIItems[i] != null)
                    {
                        var hero = clanMap.Bases[i];
                        // Projects the raised base position to screen space with the main camera,
                        // then back into world space with the UI camera; z is zeroed to keep the
                        // item on the UI plane.
                        var hiPos = Camera.main.WorldToScreenPoint(hero.position + new Vector3(0, OffsetY, 0));
                        var uiPosition = uiCamera.ScreenToWorldPoint(hiPos);
                        uiPosition.z = 0f;
                        HeroUIItems[i].transform.position = uiPosition;
                    }
                }
            }
        }
        else
        {
            TryGetClanMap();
        }
    }

    /// <summary>
    /// Loops for as long as the component lives, waking every second; the label shows a placeholder
    /// until SetData supplies a map.
    /// </summary>
    private IEnumerator TimerCoroutine()
    {
        CountdownLabel.text = "--:--:--";

        while (true)
        {
            if (allianceWarMap != null)
            {
                // After SetData, lastCountdownTime is no longer -1, so an endTime of 0 or less
                // skips the update and leaves the label as it was.
                if (allianceWarMap.response.endTime > 0L || lastCountdownTime == -1L)
                {
                    long thatTime = allianceWarMap.response.endTime;
                    long nowTime = SysUtil.currentTimeMillis();
                    // Example: endTime minus now = 3,725,400 ms gives 3725 s, so seconds 5, then
                    // 62 minutes gives minutes 2 and hours 1, shown as "01:02:05". Hours are not
                    // capped, so 100 hours prints "100".
                    long countdownSpan = (thatTime - nowTime) / 1000L;

                    // Once the end has passed the span is negative, and the label keeps its last
                    // value instead of showing a negative time.
                    if (countdownSpan >= 0)
                    {
                        int countdownSec = (int)(countdownSpan % 60L);
                        countdownSpan /= 60L;
                        int countdownMin = (int)(countdownSpan % 60L);
                        countdownSpan /= 60L;
                        int countdownHour = (int)(countdownSpan);

                        CountdownLabel.text = string.Format("{0:00}:{1:00}:{2:00}", countdownHour, countdownMin, countdownSec);
                    }

                    // Fires only on the tick where the previous tick was before endTime and this
                    // one is at or after it, so once per crossing. Because SetData resets
                    // lastCountdownTime to 0, a map whose end has already passed when it loads
                    // still fires on its first tick.
                    if (lastCountdownTime < thatTime && nowTime >= thatTime)
                    {
                        OnTimerHitZero();
                    }

                    lastCountdownTime = nowTime;
                }
            }

            yield return new WaitForSeconds(1f);
        }
    }

    void OnTimerHitZero()
    {

    }
    /// <summary>
    /// Unsubscribes so the clan map no longer calls back into this destroyed wrapper.
    /// </summary>
    void OnDestroy()
    {
        if (clanMap != null)
        {
            clanMap.OnHeroClick -= OnHeroClick;
        }
    }

    /// <summary>
    /// Succeeds only when the active game state is a BuildingState whose clanIsland carries a
    /// ClanMap. It subscribes to hero clicks and fills the map with currentAllianceInfo, which is
    /// null if RefreshUI has not run yet.
    /// </summary>
    private void TryGetClanMap()
    {
        BuildingState bs = App.Game.GameStateMgr.ActiveState as BuildingState;
        if (bs != null && bs.clanIsland != null)
        {
            clanMap = bs.clanIsland.GetComponent<Assets.Scripts.GameLogic.LogicObjs.Building.ClanMap>();
            if (clanMap != null)
            {
                clanMap.OnHeroClick += OnHeroClick;
                clanMap.Refresh(new Assets.Scripts.GameLogic.LogicObjs.Building.ClanMapInfo(currentAllianceInfo));
                RefreshHeroUI();
            }
        }
    }

    /// <summary>
    /// The index comes from the clan map and becomes the selected player without a range check;
    /// MoveToCurrentHero is not called here.
    /// </summary>
    private void OnHeroClick(int index)
    {
        playerIndex = index;
        RefreshCharacterUI();
        RefreshHeroUI();
    }

    /// <summary>
    /// Must be called only when clanMap is non-null. bases is dereferenced, so TryGetClanMap calls
    /// this only when GetComponent returned a ClanMap.
    /// </summary>
    private void RefreshHeroUI()
    {
        Transform[] bases = clanMap.Bases;

        // Clears the tracked list together with the group's children, so Update has nothing to
        // position until items are added again.
        HeroUIItems.Clear();
        HeroUIGroupObj.RemoveAllChildren();

        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        long myUserId = dsUser.ViewUser.userInfo.id;
    }
    /// <summary>
    /// Does nothing before SetData. It dereferences both selfAllianceInfo and oppoAllianceInfo, so
    /// the response must have contained the player's alliance and one other alliance.
    /// </summary>
    private void RefreshUI()
    {
        if (allianceWarMap != null)
        {
            currentAllianceInfo = viewSelf ? selfAllianceInfo : oppoAllianceInfo;
            LeftName.text = selfAllianceInfo.name;
            RightName.text = oppoAllianceInfo.name;
            LeftIcon.RefreshItemByGid(selfAllianceInfo.icon);
            LeftScore.text = selfAllianceInfo.score.ToString();
            RightScore.text = oppoAllianceInfo.score.ToString();
            RightIcon.RefreshItemByGid(oppoAllianceInfo.icon);
            // Only the button that switches to the other view is shown. Fight and Recommend appear
            // only in the opponent view, for a participant, while the war is running.
            ViewSelfButton.gameObject.SetActive(!viewSelf);
            ViewOppoButton.gameObject.SetActive(viewSelf);
            FightButton.gameObject.SetActive(!viewSelf && participated && isInWar);
            RecommendButton.gameObject.SetActive(!viewSelf && participated && isInWar);

            ViewModeLabel.gameObject.SetActive(!participated);
            CountdownLabel.gameObject.SetActive(isWaiting || isInWar);

            // A participant sees the remaining attack count only in the opponent view; a
            // non-participant sees an empty, visible label.
            if (participated)
            {
                LeftFightCountLabel.text = allianceWarMap.response.remainAttack.ToString();
                LeftFightCountLabel.gameObject.SetActive(!viewSelf);
            }
            else
            {
                LeftFightCountLabel.text = string.Empty;
                LeftFightCountLabel.gameObject.SetActive(true);
            }

            // There are three phases: in war, waiting, or finished. A finished war shows one
            // banner from the score comparison; for example, self 10 against opponent 7 shows Win,
            // and equal scores show Draw.
            if (isInWar)
            {
                WinGroup.SetActive(false);
                LoseGroup.SetActive(false);
                DrawGroup.SetActive(false);
                CountdownMessageLabel.text = MultilanguageMgr.GetMutiText("text_1190");
            }
            else if (isWaiting)
            {
                WinGroup.SetActive(false);
                LoseGroup.SetActive(false);
                DrawGroup.SetActive(false);
                CountdownMessageLabel.text = MultilanguageMgr.GetMutiText("text_1169");
            }
            else
            {
                if (selfAllianceInfo.score > oppoAllianceInfo.score)
                {
                    WinGroup.SetActive(true);
                    LoseGroup.SetActive(false);
                    DrawGroup.SetActive(false);
                }
                else if (selfAllianceInfo.score < oppoAllianceInfo.score)
                {
                    WinGroup.SetActive(false);
                    LoseGroup.SetActive(true);
                    DrawGroup.SetActive(false);
                }
                else
                {
                    WinGroup.SetActive(false);
                    LoseGroup.SetActive(false);
                    DrawGroup.SetActive(true);
                }

                CountdownMessageLabel.text = MultilanguageMgr.GetMutiText("text_1293");
            }

            // Every refresh, including a view switch, reselects the first player.
            playerIndex = 0;
            RefreshCharacterUI();
        }
    }

    /// <summary>
    /// Refills the map from currentAllianceInfo and clears the avatar grid and player labels. The
    /// previous arrow is hidden at index 0; both tweeners restart only when the arrow goes from
    /// hidden to shown, so stepping between later players does not replay them.
    /// </summary>
    private void RefreshCharacterUI()
    {
        if (clanMap != null)
        {
            clanMap.Refresh(new Assets.Scripts.GameLogic.LogicObjs.Building.ClanMapInfo(currentAllianceInfo));
        }

        if (playerIndex == 0)
        {
            ViewPrevTweener.gameObject.SetActive(false);
        }
        else if (!ViewPrevTweener.gameObject.activeSelf)
        {
            ViewPrevTweener.gameObject.SetActive(true);
            ViewPrevTweener.ResetToBeginning();
            ViewNextTweener.ResetToBeginning();
        }

        AvatarGrid.gameObject.RemoveAllChildren();

        PlayerNameLabel.text = string.Empty;
        PlayerLevelLabel.text = string.Empty;
        PlayerPowerLabel.text = string.Empty;
    }

    /// <summary>
    /// The entry point for new data. An alliance whose id matches the user's alliance key becomes
    /// self and any other becomes the opponent; with more than two alliances the last non-matching
    /// one wins. If none matches, selfAllianceInfo keeps its previous value.
    /// </summary>
    public void SetData(rpc.PBAllianceWarMap allianceWarMap)
    {
        this.allianceWarMap = allianceWarMap;
        this.viewSelf = false;
        this.lastCountdownTime = 0L;

        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        long selfAllianceId = dsUser.ViewUser.alliance.allianceSimple.key;
        for (int i = 0; i < allianceWarMap.response.alliances.Count; i++)
        {
            view.PBAllianceWarStatus alliance = allianceWarMap.response.alliances[i];
            if (alliance.allianceId == selfAllianceId)
            {
                selfAllianceInfo = alliance;
            }
            else
            {
                oppoAllianceInfo = alliance;
            }
        }

        // warStatus 3 counts as in war and 2 as waiting; any other value is treated as finished by
        // RefreshUI.
        isInWar = allianceWarMap.response.warStatus == 3;
        isWaiting = allianceWarMap.response.warStatus == 2;
        // Participation is taken from whether remainAttack was present in the response, not from
        // its value.
        participated = allianceWarMap.response.remainAttackSpecified;

        RefreshUI();
    }

    /// <summary>
    /// Deactivates frame 117 before activating frame 294, then raises the "BackFromClan" event.
    /// </summary>
    public void OnExitBtn()
    {
        App.Game.GUIFrameMgr.DeActive(117, false);
        App.Game.GUIFrameMgr.Active(294);
        App.Game.EventMgr.SendEvent(new StringGameEvent("BackFromClan", null));
    }

    /// <summary>
    /// Shows a toast only when the war is not running, or when the player has no attacks left or
    /// did not participate.
    /// </summary>
    public void OnFightBtn()
    {
        if (!isInWar)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1228"), 0);
        }
        else if (allianceWarMap.response.remainAttack <= 0 || !participated)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1227"), 0);
        }
    }

    private void Fight(view.PBViewUserSimple oppoUser)
    {
    }

    public void OnRecommendBtn()
    {
        int recommendIndex = -1;

        if (recommendIndex != -1)
        {
            playerIndex = recommendIndex;

            RefreshCharacterUI();
            RefreshHeroUI();
            MoveToCurrentHero();
        }
    }

    public void OnInfoBtn()
    {
        DescriptionDialogFrame.Instance.ShowDescriptionDialog(UIUtils.GetFixedText1240().DecodeSlashChar(), string.Empty);
    }

    /// <summary>
    /// Flips viewSelf at once so a second click is ignored, but the refresh waits for the fade-in
    /// to end. The callback's RefreshUI already refills the map through currentAllianceInfo, and
    /// the explicit refresh after it uses selfAllianceInfo.
    /// </summary>
    public void OnViewSelfBtn()
    {
        if (!viewSelf && !isFadingIn)
        {
            viewSelf = true;

            switchingCallback = () =>
            {
                RefreshUI();

                if (clanMap != null)
                {
                    clanMap.Refresh(new Assets.Scripts.GameLogic.LogicObjs.Building.ClanMapInfo(selfAllianceInfo));
                    RefreshHeroUI();
                }
            };

            PlaySwitchingTween();
        }
    }

    /// <summary>
    /// Mirror of OnViewSelfBtn for the opponent view; it acts only while the own view is showing
    /// and no fade-in is running.
    /// </summary>
    public void OnViewOppoBtn()
    {
        if (viewSelf && !isFadingIn)
        {
            viewSelf = false;

            switchingCallback = () =>
            {
                RefreshUI();

                if (clanMap != null)
                {
                    clanMap.Refresh(new Assets.Scripts.GameLogic.LogicObjs.Building.ClanMapInfo(oppoAllianceInfo));
                    RefreshHeroUI();
                }
            };

            PlaySwitchingTween();
        }
    }

    /// <summary>
    /// SwitchingTween must be assigned, because it is used here without a null check.
    /// </summary>
    private void PlaySwitchingTween()
    {
        isFadingIn = true;
        SwitchingTween.gameObject.SetActive(true);
        SwitchingTween.PlayForward();
    }

    /// <summary>
    /// The first finish, after the forward play, clears isFadingIn, runs the stored switch and
    /// plays the tween back. The next finish, after the reverse, hides the tween object. The view
    /// buttons work again during the reverse.
    /// </summary>
    public void OnSwitchingTweenFinish()
    {
        if (isFadingIn)
        {
            isFadingIn = false;
            switchingCallback();
            SwitchingTween.PlayReverse();
        }
        else
        {
            SwitchingTween.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Requests the detail report for the current warId, so SetData must have run first.
    /// </summary>
    public void ViewBattleReport()
    {
       HttpAllianceSender.SendPBAllianceWarReportDetailMessage(allianceWarMap.response.warId);
    }

    /// <summary>
    /// Does nothing for an out-of-range playerIndex. The target is 50 units back from the base
    /// along the clan map camera rotation, and the move runs only when the camera AI is a
    /// NormalCamAI.
    /// </summary>
    private void MoveToCurrentHero()
    {
        if (clanMap != null && clanMap.Bases != null && playerIndex >= 0 && playerIndex < clanMap.Bases.Length)
        {
            var position = clanMap.Bases[playerIndex].position + Assets.Scripts.GameLogic.LogicObjs.Building.ClanMap.cameraRotation * Vector3.back * 50f;
            var cam = App.Game.LogicSceneMgr.Camera.CameraAI as LittleEmpire2.GameLogic.Camera.NormalCamAI;
            if (cam != null)
            {
                cam.LinearLerpTo(position, Assets.Scripts.GameLogic.LogicObjs.Building.ClanMap.cameraRotation, 0.5f, null);
            }
        }
    }

    public void OnPreviousOpponentBtn()
    {
        // Clamped at 0, so pressing Previous on the first player keeps index 0.
        playerIndex = Mathf.Max(0, playerIndex - 1);

        RefreshCharacterUI();
        RefreshHeroUI();
        MoveToCurrentHero();
    }

    public void OnNextOpponentBtn()
    {
        // Has no upper clamp; past the last base, MoveToCurrentHero skips the camera move.
        playerIndex++;

        RefreshCharacterUI();
        RefreshHeroUI();
        MoveToCurrentHero();
    }

    /// <summary>
    /// Runs before Start and copies every serialized reference from an
    /// XDataAllianceBattleMapFrameWrapper on the same object. Without one, the values set in the
    /// inspector stay, and enabled mirrors the data component.
    /// </summary>
    void Awake()
    {
        XDataAllianceBattleMapFrameWrapper data = GetComponent<XDataAllianceBattleMapFrameWrapper>();
        if (data == null)
        {
            return;
        }

        enabled = data.enabled;
        LeftIcon = TakeComponentFrom(data.LeftIcon, LeftIcon);
        LeftName = data.LeftName;
        LeftScore = data.LeftScore;
        LeftFightTime = data.LeftFightTime;
        RightIcon = TakeComponentFrom(data.RightIcon, RightIcon);
        RightName = data.RightName;
        RightScore = data.RightScore;
        RightFightTime = data.RightFightTime;
        CountdownMessageLabel = data.CountdownMessageLabel;
        CountdownLabel = data.CountdownLabel;
        PlayerLevelLabel = data.PlayerLevelLabel;
        PlayerNameLabel = data.PlayerNameLabel;
        PlayerPowerLabel = data.PlayerPowerLabel;
        ViewModeLabel = data.ViewModeLabel;
        LeftFightMessageLabel = data.LeftFightMessageLabel;
        LeftFightCountLabel = data.LeftFightCountLabel;
        ViewSelfButton = data.ViewSelfButton;
        ViewOppoButton = data.ViewOppoButton;
        FightButton = data.FightButton;
        RecommendButton = data.RecommendButton;
        BloodItem = data.BloodItem;
        BloodGrid = data.BloodGrid;
        CountdownBannerObj = data.CountdownBannerObj;
        AvatarItem = data.AvatarItem;
        AvatarGrid = data.AvatarGrid;
        this.HeroUIItem = TakeComponentFrom(data.HeroUIItem, this.HeroUIItem);
        HeroUIGroupObj = data.HeroUIGroupObj;
        uiCamera = data.uiCamera;
        WinGroup = data.WinGroup;
        LoseGroup = data.LoseGroup;
        DrawGroup = data.DrawGroup;
        ViewPrevTweener = data.ViewPrevTweener;
        ViewNextTweener = data.ViewNextTweener;
        SwitchingTween = data.SwitchingTween;
    }

    /// <summary>
    /// Returns the source object's T component, adding one when it is missing; a null source keeps
    /// the current value. For example, a null data.LeftIcon leaves LeftIcon unchanged.
    /// </summary>
    private static T TakeComponentFrom<T>(Component source, T current) where T : Component
    {
        if (source == null)
        {
            return current;
        }

        T component = source.gameObject.GetComponent<T>();
        if (component == null)
        {
            component = source.gameObject.AddComponent<T>();
        }
        return component;
    }
}
