/*
 * Drives the battle screen's NGUI overlay. Awake copies its widget references from an
 * XDataBattleMainFrameWapper component, and the other methods switch controls on and off as the
 * battle moves through preparation (PrepareBattle, ResetBattle, the paged hero slots), fighting
 * (StartBattle, spell heads, boss HP, kill and wave labels) and the end or playback screens. Most
 * phase methods call HideUI first and then enable only what that phase needs, so the order of
 * calls decides what stays visible. Skill-name banners move through three lanes (centre, left and
 * right), and Update releases one banner per lane only when nothing in that lane is still in
 * flight. Battle data is read from the static BattleMainFrame and from the active Battle3DState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VALRORIO;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.GUIWapper;
using Assets.Scripts.GameLogic.UI.GUIWapper;
using UnityEngine;
using config;
using view;
using LittleEmpire2.UnityEx;

public class BattleMainFrameWapper : MonoBehaviour
{
    #region KillTag
    /// <summary>
    /// Pending skill-name banners for the centre lane (leftRight not 1 or 2); Update dequeues from
    /// here only while procressingSkillNames is empty.
    /// </summary>
    Queue<SkillNameData> skillShowQueue = new Queue<SkillNameData>();
    /// <summary>
    /// Centre-lane banners now on screen, keyed by the SkillShowFlyItem's instance id, so
    /// RemoveSkillNames can drop one by id. An empty dictionary is the signal that the next queued
    /// banner may start.
    /// </summary>
    Dictionary<int, SkillShowFlyItem> procressingSkillNames = new Dictionary<int, SkillShowFlyItem>();
    /// <summary>
    /// Left-lane (leftRight == 1) counterpart of skillShowQueue; it is paired with
    /// procressingSkillNamesLeft and drawn with SkillNameSmallItem.
    /// </summary>
    Queue<SkillNameData> skillShowQueueLeft = new Queue<SkillNameData>();
    Dictionary<int, SkillShowFlyItem> procressingSkillNamesLeft = new Dictionary<int, SkillShowFlyItem>();
    /// <summary>
    /// Right-lane (leftRight == 2) counterpart of skillShowQueue; it is paired with
    /// procressingSkillNamesRight and drawn with SkillNameSmallItem.
    /// </summary>
    Queue<SkillNameData> skillShowQueueRight = new Queue<SkillNameData>();
    Dictionary<int, SkillShowFlyItem> procressingSkillNamesRight = new Dictionary<int, SkillShowFlyItem>();

    /// <summary>
    /// Starts the oldest queued banner in one lane. The caller must make sure the queue is not
    /// empty, because Dequeue throws on an empty queue; Update checks Count before calling.
    /// leftRight picks the parent: 1 is the left parent, 2 is the right parent, and any other value
    /// is the centre parent.
    /// </summary>
    private void PopOneSkillNameToShow(Queue<SkillNameData> queue, Dictionary<int, SkillShowFlyItem> nameDic, GameObject cloneItem, int leftRight)
    {
        SkillNameData data = queue.Dequeue();  
        GameObject nameItem = UnityEngine.Object.Instantiate(cloneItem) as GameObject;
        if( leftRight == 1 )
        {
            nameItem.transform.parent = SkillNameParentLeft.transform;
        }
        else if( leftRight == 2 )
        {
            nameItem.transform.parent = SkillNameParentRight.transform;
        }
        else
        {
            nameItem.transform.parent = SkillNameParent.transform;
        }
        // Setting transform.parent keeps the clone's world position, so the local position and
        // scale are reset here to put the banner at the parent's origin at its normal size.
        nameItem.transform.localPosition = Vector3.zero;
        nameItem.transform.localScale = Vector3.one;
        nameItem.SetActive(true);
        // The fly item is added at runtime and registered by its instance id. The lane then counts
        // as busy until that id is removed through the matching RemoveSkillNames method.
        SkillShowFlyItem flyItem = nameItem.AddComponent<SkillShowFlyItem>();
        flyItem.StartMove(data.HeroIcon, data.SkillName,data.leftRight);
        nameDic.Add(flyItem.GetInstanceID(), flyItem);            
    }

    /// <summary>
    /// Sends a banner to the lane that matches data.leftRight: 1 is left, 2 is right, and any other
    /// value is the centre lane.
    /// </summary>
    private void PushOneSkillNameData(SkillNameData data)
    {
        if( data.leftRight == 1 )
        {
            DoSkillNamePush(skillShowQueueLeft, procressingSkillNamesLeft,data);
        }
        else if (data.leftRight == 2)
        {
            DoSkillNamePush(skillShowQueueRight, procressingSkillNamesRight, data);
        }
        else
        {
            DoSkillNamePush(skillShowQueue, procressingSkillNames, data);
        }
    }

    /// <summary>
    /// Queues the banner, then asks every banner now flying in the same lane to shorten its time.
    /// Because Update starts the next banner only when the lane's dictionary is empty, the queued
    /// entry waits until that shortened flight is removed.
    /// </summary>
    private void DoSkillNamePush(Queue<SkillNameData> queue, Dictionary<int, SkillShowFlyItem> nameDic, SkillNameData data)
    {
        queue.Enqueue(data);
        if (nameDic.Count > 0)
        {
            foreach (SkillShowFlyItem item in nameDic.Values)
            {
                item.ShortenTime();
            }
        } 
    }

    /// <summary>
    /// Frees the centre lane for the id of a finished banner. An unknown id does nothing, so a
    /// repeated removal is harmless.
    /// </summary>
    private void RemoveSkillNames(int instanceId)
    {
        if (procressingSkillNames.ContainsKey(instanceId))
        {
            procressingSkillNames.Remove(instanceId);
            return;
        }
    }

    /// <summary>
    /// Left-lane counterpart of RemoveSkillNames; it removes only from procressingSkillNamesLeft.
    /// </summary>
    private void RemoveSkillNamesLeft(int instanceId)
    {
        if (procressingSkillNamesLeft.ContainsKey(instanceId))
        {
            procressingSkillNamesLeft.Remove(instanceId);
            return;
        }
    }

    /// <summary>
    /// Right-lane counterpart of RemoveSkillNames; it removes only from procressingSkillNamesRight.
    /// </summary>
    private void RemoveSkillNamesRight(int instanceId)
    {
        if (procressingSkillNamesRight.ContainsKey(instanceId))
        {
            procressingSkillNamesRight.Remove(instanceId);
            return;
        }
    }

    private void ResetSkillGuide()
    {
        SkillGuide.SetActive(false);
    }

    /// <summary>
    /// Shows the skill guide with a text chosen by index 0 to 3. Note that index 2 uses text_2187
    /// and index 3 uses text_2186. Any other index keeps the label's previous text. In every case
    /// the guide is shown and Time.timeScale is set to 0, which freezes scaled time until some
    /// other code changes it.
    /// </summary>
    private void SkillCdOver(int index)
    {
        switch (index)
        {
            case 0:
                SkillGuideLabel.text = MultilanguageMgr.GetMutiText("text_2184");
                break;
            case 1:
                SkillGuideLabel.text = MultilanguageMgr.GetMutiText("text_2185");
                break;
            case 2:
                SkillGuideLabel.text = MultilanguageMgr.GetMutiText("text_2187");
                break;
            case 3:
                SkillGuideLabel.text = MultilanguageMgr.GetMutiText("text_2186");
                break;
        }
        SkillGuide.SetActive(true);
        Time.timeScale = 0;
    }
    #endregion

    /// <summary>
    /// Number of hero slots on one page of the soldier panel. RefreshPage fills at most this many
    /// entries of WarriorObjects, so that array needs at least this many elements.
    /// </summary>
    const int MAX_WARRIORS_PER_LINE = 5;
    public GameObject SmallControlBoard;
    public GameObject ShowOrHideSprite;
    public GameObject FromationBoard;
    public GameObject SoldierPanel;
    public GameObject ConfirmButton;
    public GameObject QuitButton;
    public GameObject SkipBattleButton;
    public GameObject SpeedUpButton;
    public GameObject PlayPlaybackButton;
    public GameObject TopRightObject;
    public GameObject TopLeftObject;
    public UILabel SpeedUpLabel;

    public GameObject LeftPlayerObj; //icon,name
    public GameObject RightPlayerObj; //icon,name
    public UILabel InstanceName; 
    public GameObject ConfirmLayOutButton;
    public GameObject[] WarriorObjects;
    public GameObject[] spellHeads;
    public GameObject[] GoSpellEffects;
    public GameObject MainPlane;
    public Camera myCamera;
    public GameObject viewOther;
    public GameObject PlayBackQuit;
    public GameObject Surrender;

    public UILabel FightCapLeft;
    public UILabel FightCapRight;

    public GameObject AutoSkill;
    public GameObject AutoSkillActive;
    public GameObject AutoSkillLockIcon;

    public TweenPosition LeftArrow;
    public TweenPosition RightArrow;

    public LotteryItem[] SelectedRunes;
    public GameObject GoIndictorRune;
    public GameObject Indicator;
    public GameObject[] Locks;
    public GameObject[] Adds;
    
    public GameObject ChallengeObj;
    public GameObject GoNextPvEObj;
    public GameObject SkillGuide;
    public UILabel SkillGuideLabel;

    public GameObject KillLabel; //杀戮时间弹出标签
    public GameObject KillItemObj;
    public UILabel KillItemNum;

    public GameObject ScoreItemObj;
    public UILabel ScoreItemNum;

    public UILabel WaveNumLabel;
    public UILabel WaveComeLabel;

    public GameObject ProgressObj;
    public UISprite ProgressHead;

    public GameObject DefenderObj;
    public UILabel DefenderName;
    public UILabel DefenderSign;
    public UISprite DefenderIcon;
    
    public GameObject KOAnime;
    public GameObject FinishAnime;

    public GameObject BossRoot;
    public UIProgressBar BossHpBar;
    public UILabel BossName;
    public UILabel BossHPLabel;
    public UISprite BossIcon;

    /// <summary>
    /// Boss shown in the boss HP bar; it is null until SetBossWarrior runs. Update refreshes the
    /// bar every frame only while it is non-null.
    /// </summary>
    private Warrior BossWarrior;
    public GameObject SkillNameParent;
    public GameObject SkillNameItem;
    public GameObject SkillNameParentLeft;
    public GameObject SkillNameParentRight;
    public GameObject SkillNameSmallItem;
    /// <summary>
    /// One SpellHeadWrapper per element of spellHeads, in the same order. It is built in Awake,
    /// synced every frame in Update and filled by UpdateBattleArmy.
    /// </summary>
    private SpellHeadWrapper[] spellHeadsWrapper;
    /// <summary>
    /// Passed to each spell head in Update. StartBattle sets it true for players below level 5.
    /// </summary>
    private bool showHintArrow = false;

    /// <summary>
    /// Zero-based page of carried heroes now shown; RefreshPage wraps it into the range
    /// 0..totalPage.
    /// </summary>
    private int currentPage = 0;
    /// <summary>
    /// Index of the last page, not a count: InitCarriedWarriors reduces the quotient by one when
    /// the hero count is an exact multiple of the page size.
    /// </summary>
    private int totalPage = 0;
    /// <summary>
    /// Number of heroes on a partly filled last page (hero count modulo MAX_WARRIORS_PER_LINE).
    /// InitCarriedWarriors uses it only to decide whether totalPage must be reduced.
    /// </summary>
    private int lastPageEndIndex = 0;

    public GameObject SaveFormation;
    public CountDownLabel FormationCountDown;

    /// <summary>
    /// Static, so the auto-skill toggle outlives this component. StartBattle re-sends it to the GUI
    /// message system so the battle logic matches the button.
    /// </summary>
    public static bool IsAutoSkilling = false;

    /// <summary>
    /// Pulls every widget reference from an XDataBattleMainFrameWapper on the same GameObject when
    /// one exists, including the enabled flag, and then prepares the helper components that later
    /// methods index without null checks.
    /// </summary>
    private void Awake()
    {
        XDataBattleMainFrameWapper wapper = GetComponent<XDataBattleMainFrameWapper>();
        if (wapper != null)
        {
            this.enabled = wapper.enabled;
            this.SmallControlBoard = wapper.SmallControlBoard;
            this.ShowOrHideSprite = wapper.ShowOrHideSprite;
            this.FromationBoard = wapper.FromationBoard;
            this.SoldierPanel = wapper.SoldierPanel;
            this.ConfirmButton = wapper.ConfirmButton;
            this.QuitButton = wapper.QuitButton;
            this.SkipBattleButton = wapper.SkipBattleButton;
            this.SpeedUpButton = wapper.SpeedUpButton;
            this.PlayPlaybackButton = wapper.PlayPlaybackButton;
            this.TopRightObject = wapper.TopRightObject;
            this.TopLeftObject = wapper.TopLeftObject;
            this.SpeedUpLabel = wapper.SpeedUpLabel;
            this.LeftPlayerObj = wapper.LeftPlayerObj;
            this.RightPlayerObj = wapper.RightPlayerObj;
            this.InstanceName = wapper.InstanceName;
            this.ConfirmLayOutButton = wapper.ConfirmLayOutButton;
            this.WarriorObjects = wapper.WarriorObjects;
            this.spellHeads = wapper.spellHeads;
            this.GoSpellEffects = wapper.GoSpellEffects;
            this.MainPlane = wapper.MainPlane;
            this.myCamera = wapper.myCamera;
            this.viewOther = wapper.viewOther;
            this.PlayBackQuit = wapper.PlayBackQuit;
            this.Surrender = wapper.Surrender;
            this.FightCapLeft = wapper.FightCapLeft;
            this.FightCapRight = wapper.FightCapRight;
            this.AutoSkill = wapper.AutoSkill;
            this.AutoSkillActive = wapper.AutoSkillActive;
            this.AutoSkillLockIcon = wapper.AutoSkillLockIcon;
            this.LeftArrow = wapper.LeftArrow;
            this.RightArrow = wapper.RightArrow;
            this.Locks = wapper.Locks;
            this.Adds = wapper.Adds;
            this.Indicator = wapper.Indicator;
            this.ChallengeObj = wapper.ChallengeObj;
            this.GoNextPvEObj = wapper.GoNextPvEObj;
            this.SkillGuide = wapper.SkillGuide;
            this.SkillGuideLabel = wapper.SkillGuideLabel;
            this.KOAnime = wapper.KOAnime;
            this.FinishAnime = wapper.FinishAnime;
            // Boss ProgressBar
            this.BossRoot = wapper.BossRoot;
            this.BossIcon = wapper.BossIcon;
            this.BossName = wapper.BossName;
            // EnsureComponent is applied to the referenced bar, so BossHpBar always holds a
            // UIProgressBar found or added on that object.
            this.BossHpBar = wapper.BossHpBar.EnsureComponent<UIProgressBar>();
            this.BossHPLabel = wapper.BossHPLabel;
            this.KillLabel = wapper.KillLabel;
            this.KillItemNum = wapper.KillItemNum;
            this.KillItemObj = wapper.KillItemObj;
            this.ScoreItemNum = wapper.ScoreItemNum;
            this.ScoreItemObj = wapper.ScoreItemObj;
            this.WaveNumLabel = wapper.WaveNumLabel;
            this.WaveComeLabel = wapper.WaveComeLabel;
            this.ProgressObj = wapper.ProgressObj;
            this.ProgressHead = wapper.ProgressHead;
            this.DefenderObj = wapper.DefenderObj;
            this.DefenderName = wapper.DefenderName;
            this.DefenderSign = wapper.DefenderSign;
            this.DefenderIcon = wapper.DefenderIcon;
            this.SkillNameParent = wapper.SkillNameParent;
            this.SkillNameItem = wapper.SkillNameItem;
            this.SkillNameParentLeft = wapper.SkillNameParentLeft;
            this.SkillNameParentRight = wapper.SkillNameParentRight;
            this.SkillNameSmallItem = wapper.SkillNameSmallItem;
            this.SaveFormation = wapper.SaveFormation;
            this.FormationCountDown = wapper.FormationCountDown;
        }
        // A SpellHeadWrapper is created on any spell head that lacks one. This lets Update, HideUI
        // and UpdateBattleArmy use every slot of spellHeadsWrapper directly.
        spellHeadsWrapper = new SpellHeadWrapper[spellHeads.Length];
        for (int i = 0; i < spellHeads.Length; i++)
        {
            SpellHeadWrapper script = spellHeads[i].GetComponent<SpellHeadWrapper>();
            if (script == null)
            {
                script = spellHeads[i].AddComponent<SpellHeadWrapper>();
            }
            spellHeadsWrapper[i] = script;
        }

        // SelectedRunes is rebuilt with the source array's length. A null source entry stays null,
        // and any other entry gets a LotteryItem, found or added.
        SelectedRunes = new LotteryItem[wapper.SelectedRunes.Length];
        for (int i = 0; i < wapper.SelectedRunes.Length; i++)
        {
            if (wapper.SelectedRunes[i] != null)
            {
                SelectedRunes[i] = wapper.SelectedRunes[i].gameObject.GetComponent<LotteryItem>();
                if (null == SelectedRunes[i])
                {
                    SelectedRunes[i] = wapper.SelectedRunes[i].gameObject.AddComponent<LotteryItem>();
                }
            }
        }
        GoIndictorRune = wapper.GoIndictorRune;
        BossWarrior = null;
        // The boss bar starts hidden and is shown only by SetBossWarrior.
        BossRoot.SetActive(false);
    }

    /// <summary>
    /// For battle reports and playbacks, the preparation controls are hidden at startup and the
    /// playback-end buttons (quit and replay) are shown instead.
    /// </summary>
    private void Start()
    {
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eBattleReport
            || Battle3DState.IsPlayingPlayBack)
        {
            HideUI();
            ShowPlayBackEndUI();
        }
    }

    /// <summary>
    /// Maps a rune count to the first userLevel in levelConf that grants that count.
    /// InitCarriedWarriors fills it, and OpenRuneChooseFrame reads it with key index + 1, so the
    /// key must already be present at that point.
    /// </summary>
    private Dictionary<int, int> runeOpenCountToLevelDic = new Dictionary<int, int>();

    //------------------------------------------------------
    /// <summary>
    /// 显示/关闭 挑战判定页面UI
    /// </summary>
    /// <param name="visi"></param>
    public void ShowChallenge(bool visi)
    {
        // Turns off the confirm button, the soldier panel and the rest of the controls through
        // HideUI. Quit and the defender panel then follow visi, and the defender name and icon are
        // filled from the right-side icon data.
        ChallengeObj.SetActive(visi);
        ConfirmButton.SetActive(false);
        SoldierPanel.SetActive(false);
        HideUI();
        QuitButton.SetActive(visi);

        DefenderObj.SetActive(visi);
        BattleTypeState battleState = BattleMainFrame.BattleState.BattleState;
        BattleMainFrameWapper.IconData rightData = battleState.GetRightIconData();
        DefenderName.text = rightData.Name;
        DefenderIcon.spriteName = rightData.Icon;
    }

    /// <summary>
    /// 显示下一个PVE点
    /// </summary>
    public void ShowGoNextPvE()
    {
        GoNextPvEObj.SetActive(true);
        ConfirmButton.SetActive(false);
        SoldierPanel.SetActive(false);
        HideUI();
        QuitButton.SetActive(true);
    }

    #region 前置UI

    /// <summary>
    /// 预加载出现的Sign节点，存储Sign文字，以及指定出现的坐标位置
    /// </summary>
    public class SignData
    {
        public Vector3 TarPos;
        public string Sign;
    }

    /// <summary>
    /// 显示Sign好感度的节点
    /// </summary>
    /// <param name="sign"></param>
    public void ShowSignObj(SignData sign)
    {
        // Sets the sign text only when both the label and the text are non-null; otherwise the
        // label keeps its current text.
        if ((DefenderSign != null) && (sign.Sign != null))
        {
            DefenderSign.text = sign.Sign;
        }
    }
    #endregion

    #region 实时计算战力
    /// <summary>
    /// 在这里实时计算战力
    /// </summary>
    public void ReaLCalulateFightCap()
    {
        // Runs from Invoke by name in CalculateMyFightCap, so renaming this method silently breaks
        // that call. The active state is cast to Battle3DState, so this expects a battle state to
        // be active.
        int cap = (App.Game.GameStateMgr.ActiveState as Battle3DState).GetMyCurrentFightCap();
        FightCapLeft.gameObject.SetActive(true);
        FightCapLeft.text = cap.ToString();
        // Only instance battles show the enemy's fight capacity; in every other type the right
        // label is hidden.
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eInstance)
        {
            SetRightFightCap((App.Game.GameStateMgr.ActiveState as Battle3DState).GetEnemyFightCap());
        }
        else
        {
            FightCapRight.gameObject.SetActive(false);
        }
    }

    //设置战斗进度条
    public void SetProgress(float f)
    {
        // The bar only moves forward: after SetProgress(0.4), a call with 0.3 leaves it at 0.4.
        // StartBattle writes 0 directly to start again.
        UIProgressBar prg = ProgressObj.GetComponent<UIProgressBar>();
        if (prg.value < f)
        {
            prg.value = f;
        }
    }
    //清空战力标签
    public void ClearFightCap()
    {
        FightCapLeft.gameObject.SetActive(true);
        FightCapLeft.text = "0";
    }

    /// <summary>
    /// 当在布阵界面,调战力计算API
    /// 调用的时候,先取消上一次未执行的调用,防止频繁操作的时候,过多次计算.
    /// </summary>
    public void CalculateMyFightCap()
    {
        // Debounce: each call cancels a pending run and schedules a new one 0.1 s later, so a
        // burst of changes leads to a single calculation after the last one.
        CancelInvoke("ReaLCalulateFightCap");
        Invoke("ReaLCalulateFightCap", 0.1f);
    }

    /// <summary>
    /// 计算我方布阵界面的战斗力.调用这个API之前,需要先把调用的界面启用.
    /// </summary>
    /// <param name="cap"></param>
    public void SetLeftFightCap(int cap)
    {
        FightCapLeft.gameObject.SetActive(true);
        FightCapLeft.text = cap.ToString();
    }

    /// <summary>
    /// 计算敌方布阵界面的战斗力.调用这个API之前,需要先把调用的界面启用.
    /// </summary>
    /// <param name="cap"></param>
    public void SetRightFightCap(int cap)
    {
        FightCapRight.gameObject.SetActive(true);
        FightCapRight.text = cap.ToString();
    }
    #endregion

    #region 初始化头像信息
    /// <summary>
    /// Player badge data for the left or right side. When Visible is false the badge is hidden;
    /// level starts at -1 and Server at an empty string when they are not set.
    /// </summary>
    public class IconData
    {
        public bool Visible = false;
        public string Icon;
        public string Name;
        public string Server = string.Empty;
        public int level = -1;
        public int Sex = 0;
        public int DestinyLevel = 0;
    }

    /// <summary>
    /// Hides the left badge when data.Visible is false. Otherwise it passes icon, name, server,
    /// level and destiny level to the PlayerIcon on LeftPlayerObj.
    /// </summary>
    public void SetLeftIconAndName(IconData data)
    {
        if (!data.Visible)
        {
            LeftPlayerObj.SetActive(false);
            return;
        }
        LeftPlayerObj.SetActive(true);
        LeftPlayerObj.GetComponent<PlayerIcon>().InitUI(data.Icon, data.Name, data.Server, data.level, data.DestinyLevel);
    }

    public void SetRightIconAndName(IconData data)
    {
        // The instance name label is set before the visibility check, so it updates even when the
        // right badge is hidden.
        InstanceName.text = data.Name;
        if (!data.Visible)
        {
            RightPlayerObj.SetActive(false);
            return;
        }
        RightPlayerObj.SetActive(true);
        RightPlayerObj.GetComponent<PlayerIcon>().InitUI(data.Icon, data.Name, data.Server, data.level, data.DestinyLevel);
    }

    #endregion

    //------------------------------------------------------
    /// <summary>
    /// 收放控制面板
    /// </summary>
    public void ShowOrHideDashboard()
    {
        // Toggles the control board with a 0.1 s linear iTween. If the board is at the origin it
        // slides up to local y = 1000; if not, it slides back to the origin.
        if (Vector3.zero == SmallControlBoard.transform.localPosition)
        {
            iTween.MoveTo(
                SmallControlBoard,
                iTween.Hash("position", new Vector3(0f, 1000f, 0f),
                    "time", 0.1f,
                    "islocal", true,
                    "easetype", iTween.EaseType.linear,
                    "oncomplete", "CompleteMove",
                    "oncompletetarget", gameObject));
        }
        else
        {
            // Move in
            iTween.MoveTo(
                SmallControlBoard,
                iTween.Hash("position", Vector3.zero,
                    "time", 0.1f,
                    "islocal", true,
                    "easetype", iTween.EaseType.linear,
                    "oncomplete", "CompleteMove",
                    "oncompletetarget", gameObject));
        }
        // The toggle's collider stays disabled until CompleteMove runs, so a tap during the slide
        // cannot start a second tween.
        ShowOrHideSprite.transform.parent.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Called by iTween by name through oncomplete. It enables the toggle again and flips its
    /// sprite 180 degrees about z so the arrow matches the new direction.
    /// </summary>
    private void CompleteMove()
    {
        ShowOrHideSprite.transform.parent.GetComponent<BoxCollider>().enabled = true;
        ShowOrHideSprite.transform.Rotate(Vector3.forward, 180, Space.Self);
    }


    /// <summary>
    /// 调整会获得X2的奖励时，UI上显示X1奖励，需要显示倍率
    /// </summary>
    /// <param name="speed">速度 0:1 1：x2</param>
    public void ChangeSpeedUpText(int speed)
    {
        // speed 1 shows the plain text. Any other value adds "x" followed by the integer half of
        // speed, so speed 2 shows "x1" and speed 4 shows "x2". The same text is written to the
        // first child label as well.
        string speedUpText = string.Empty;
        if (speed == 1)
        {
            speedUpText = MultilanguageMgr.GetMutiText("text_70");
            SpeedUpLabel.text = speedUpText;
            (SpeedUpLabel.gameObject.transform.GetChild(0)).GetComponent<UILabel>().text = speedUpText;
        }
        else
        {
            speedUpText = MultilanguageMgr.GetMutiText("text_70") + "x" + (speed / 2).ToString();
            SpeedUpLabel.text = speedUpText;
            (SpeedUpLabel.gameObject.transform.GetChild(0)).GetComponent<UILabel>().text = speedUpText;
        }
    }

    /// <summary>
    /// Returns the position of the hero's first spell whose triggerType is 0. If no spell matches
    /// it also returns 0, so a result of 0 does not by itself mean the first spell matched.
    /// </summary>
    private int GetTapToLaunchSkill(Warrior hero)
    {
        List<Spell> spells = new List<Spell>();
        spells.AddRange(hero.Spells);
        for (int i = 0; i < spells.Count; i++)
        {
            if (spells[i].config.triggerType == 0)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    ///  初始化携带的士兵，如果有多页，显示箭头
    /// </summary>
    private void InitCarriedWarriors()
    {
        // Paging example: 7 heroes give totalPage = 1 and lastPageEndIndex = 2, which means pages
        // 0 and 1. 10 heroes give 2 and 0, and the decrement below makes that pages 0 and 1. 5
        // heroes end with totalPage = 0, so the arrows are hidden.
        int heroCnt = 0;
        heroCnt += BattleMainFrame.CarryedHeros.Count;
        totalPage = heroCnt / MAX_WARRIORS_PER_LINE;
        lastPageEndIndex = heroCnt % MAX_WARRIORS_PER_LINE;

        // Battle reports stop here. The page count stays undecremented and the arrows, the first
        // page and the rune level map are not set up.
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eBattleReport)
        {
            return;
        }
        if (lastPageEndIndex == 0 && totalPage > 0)
        {
            totalPage--;
        }
        if (totalPage < 1)
        {
            LeftArrow.gameObject.SetActive(false);
            RightArrow.gameObject.SetActive(false);
        }
        else
        {
            LeftArrow.gameObject.SetActive(true);
            RightArrow.gameObject.SetActive(true);
            LeftArrow.ResetToBeginning();
            LeftArrow.PlayForward();
            RightArrow.ResetToBeginning();
            RightArrow.PlayForward();
        }
        RefreshPage(0);


        // Only the first config row for each positive runeCount is kept, so later rows with the
        // same count do not replace its level.
        foreach (PBUserLevelConf conf in App.Game.ConfigureMgr.Cfg.levelConf)
        {
            if (!runeOpenCountToLevelDic.ContainsKey(conf.runeCount) && conf.runeCount > 0)
            {
                runeOpenCountToLevelDic.Add(conf.runeCount, conf.userLevel);
            }
        }
        RefreshSelectedRunes();
    }

    /// <summary>
    /// 延时自动看我方布阵
    /// </summary>
    private void DelayToViewMyArmy()
    {
        // After 1.2 s, ViewMyArmy moves the camera to the player's army, but only when the
        // embattle camera mode is not eNormal.
        Invoke("ViewMyArmy", 1.2f);
    }

    void ViewMyArmy()
    {
        if (EmbattleOperation.cameraMoveType != Battle3DState.EBattleCameraMoveType.eNormal)
        {
            (App.Game.GameStateMgr.ActiveState as Battle3DState).CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy, true);
        }
    }
    /// <summary>
    /// 延时开始战斗
    /// </summary>
    private void DelayDoFight()
    {
        // Starts the fight after a 1 s delay through Invoke by name, so CallFight must keep its
        // name.
        Invoke("CallFight", 1.0f);
    }

    private void CallFight()
    {
        BattleMainFrame.Instance.DoFight();
    }

    /// <summary>
    /// Pages wrap around in both directions. With totalPage = 1, paging down from page 1 asks for
    /// page 2 and gets page 0, and paging up from page 0 asks for -1 and gets page 1.
    /// </summary>
    private void RefreshPage(int page)
    {
        if (page > totalPage)
        {
            page = 0;
        }
        else if (page < 0)
        {
            page = totalPage;
        }
        currentPage = page;
        // 刷新单位信息
        int startIndex = currentPage * MAX_WARRIORS_PER_LINE;
        int index = 0;
        // The heroes shown here come from CurrentPrepareBattleHeros, while the page count in
        // InitCarriedWarriors comes from CarryedHeros.Count.
        List<long> carryList = BattleMainFrame.CurrentPrepareBattleHeros();
        int carryCount = carryList.Count;
        DataSysWarrior warriorData = App.Game.DataSysMgr.GetDataSys(DataSysType.WARRIOR) as DataSysWarrior;
        // index and i always move together, so slot index in WarriorObjects shows the hero at
        // startIndex + index in carryList. At most one page's width of slots is filled.
        for (int i = startIndex; i < carryCount && index < MAX_WARRIORS_PER_LINE; index++, i++)
        {
            WarriorObjects[index].SetActive(true);
            WarriorItem item = WarriorObjects[index].GetComponent<WarriorItem>();
            // 注意：item 有可以不存在的时候
            if (item == null)
            {
                WarriorObjects[index].SetActive(false);
                continue;
            }
            WarriorObjects[index].SetActive(true);
            long heroid = carryList[i];
            SelectCharacterIDs sc = BattleMainFrame.SelectedIds.Find(
                delegate(SelectCharacterIDs e)
                {
                    return e.ID == heroid;
                });

            // If the hero id is not in SelectedIds, the slot stays active without being
            // initialised again.
            if (sc == null) continue;
            PBViewHero her = warriorData.GetHero(sc.ID);
            // A hero id with no PBViewHero is shown through the selection's GID, while a known
            // hero is shown by its own id.
            if (her == null)
            {
                item.InitWarriorID(sc.GID);
            }
            else
            {
                item.InitHeroID(heroid);
            }
        }
        // Slots past the last hero on this page are hidden. On a page that holds 2 heroes, slots 2
        // to 4 are turned off.
        for (int i = index; i < MAX_WARRIORS_PER_LINE; i++)
        {
            WarriorObjects[i].SetActive(false);
        }
        // Slots may still be in the middle of an alpha tween; resetting them makes the new page
        // fully opaque.
        StopAllAlphaTween();

    }

    /// <summary>
    /// Each frame, each of the three lanes starts at most one queued banner and only when its
    /// in-flight dictionary is empty, so banners in a lane play one after another. After that, the
    /// spell heads are synced and the boss bar is refreshed.
    /// </summary>
    void Update()
    {
        //处理技能名字飞出的队列
        if (skillShowQueue.Count > 0 && procressingSkillNames.Count == 0)
        {
            PopOneSkillNameToShow(skillShowQueue, procressingSkillNames, SkillNameItem,0);
        }
        if (skillShowQueueLeft.Count > 0 && procressingSkillNamesLeft.Count == 0)
        {
            PopOneSkillNameToShow(skillShowQueueLeft, procressingSkillNamesLeft, SkillNameSmallItem,1);
        }
        if (skillShowQueueRight.Count > 0 && procressingSkillNamesRight.Count == 0)
        {
            PopOneSkillNameToShow(skillShowQueueRight, procressingSkillNamesRight, SkillNameSmallItem, 2);
        }
        for (int i = 0; i < spellHeadsWrapper.Length; i++)
        {
            spellHeadsWrapper[i].Sync(showHintArrow,i);
        }
        if (BossWarrior != null)
        {
            UpdateBossHP();
        }
    }

    public void FinishBattle(bool isLeftWin)
    {

        // HideUI also hides the boss bar and the skip and auto-skill buttons. Only the two top
        // panels come back, and a left-side win fills the progress bar to 1.
        HideUI();
        TopRightObject.SetActive(true);
        TopLeftObject.SetActive(true);

        if (isLeftWin)
            SetProgress(1);
    }

    public void ShowPlayBackEndUI()
    {
        PlayBackQuit.SetActive(true);

        // The replay button is offered only when the battle did not end by surrender.
        if (!Battle3DState.IsSurrender)
            PlayPlaybackButton.SetActive(true);
        QuitButton.SetActive(false);
    }
    public void RefreshUserInfo()
    {
        BattleTypeState state = BattleMainFrame.BattleState.BattleState;
        SetLeftIconAndName(state.GetLeftIconData());
        SetRightIconAndName(state.GetRightIconData());
    }
    /// <summary>
    /// Refreshes both badges first, so battle reports get up-to-date names even though they return
    /// before the preparation controls are shown.
    /// </summary>
    public void PrepareBattle()
    {
        RefreshUserInfo();

        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eBattleReport)
        {
            return;
        }

        HideUI();
        MainPlane.SetActive(true);
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eAllianceEmbattle)//联盟布阵，开放/灯塔提前布阵
        {
            ConfirmButton.SetActive(false);

        }
        else
        {
            // In ordinary preparation the confirm button is hidden while the camera mode is
            // eViewEnemy and shown otherwise.
            ConfirmButton.SetActive(!(EmbattleOperation.cameraMoveType == Battle3DState.EBattleCameraMoveType.eViewEnemy));
        }
        QuitButton.SetActive(true);
        SoldierPanel.SetActive(true);
        SmallControlBoard.SetActive(true);

        viewOther.SetActive(BattleMainFrame.BattleState.BattleState.ShowViewOther());

        CalculateMyFightCap();

        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        // The progress marker shows the men's icon when the user's sex is 0 and the women's icon
        // for any other value.
        if (user.ViewUser.userInfo.sex == 0)
        {
            ProgressHead.spriteName = "ui_common_icon_men";
        }
        else
        {
            ProgressHead.spriteName = "ui_common_icon_women";
        }
    }

    /// <summary>
    /// Rebuilds the preparation screen in order: first pages and rune levels, then the controls,
    /// then the soldier panel and the carried-warrior dictionary. After that, every left-side
    /// HeroArmy object already in the scene uses up one carried warrior, so heroes already placed
    /// are counted as used.
    /// </summary>
    public void ResetBattle()
    {
        InitCarriedWarriors();
        PrepareBattle();
        ShowSoldierPanel(true);
        BattleMainFrame.InitCarryedWarroirDic(true);

        List<LogicObj> ls = App.Game.LogicSceneMgr.GetLogicObjsByType((int)LogicObjType.HeroArmy);
        foreach (LogicObj heroArmyObj in ls)
        {
            CharacterDataComp comp = heroArmyObj.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;

            if (comp != null && comp.isLeftSide)
            {
                BattleMainFrame.UseOneWarrior(comp.CharacterIDs);
            }
        }
    }

    //------------------------------------------------------
    private void SetVisible(bool enable)
    {
        myCamera.enabled = enable;
    }

    /// <summary>
    /// When auto-skill is locked, a toast is shown and the flag stays unchanged. In instance
    /// battles a player below autoSkillLevel is refused, and the toast shows autoSkillLevel + 1 as
    /// the level required. Otherwise the static flag flips and the change is sent as a
    /// GUIAutoSpellMsg.
    /// </summary>
    public void OnClickAutoSkill()
    {
        BattleTypeState state = BattleMainFrame.BattleState.BattleState;
        if (state.LockAutoSkill())
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_913"), 0.0f);
            return;
        }

        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eInstance)
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysType.USER) as DataSysUser;
            PBVipConf vipConf = App.Game.ConfigureMgr.GetVipConf(dataUser.ViewUser.vip.vipLevel);
            if (dataUser.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.autoSkillLevel)
            {
                UICommon.ShowToast(String.Format(MultilanguageMgr.GetMutiText("text_1017"), App.Game.ConfigureMgr.Cfg.globalConf.autoSkillLevel + 1), 0.0f);
                return;
            }
        }

        IsAutoSkilling = !IsAutoSkilling;
        AutoSkillActive.SetActive(IsAutoSkilling);
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIAutoSpellMsg(IsAutoSkilling));
    }

    /// <summary>
    /// The baseline reset: it hides every control and spell head. Phase methods call it first and
    /// then enable only what they need, so any new control must be added here as well, or it will
    /// stay visible across phases.
    /// </summary>
    public void HideUI()
    {
        FromationBoard.SetActive(false);
        foreach (SpellHeadWrapper spellHead in spellHeadsWrapper)
        {
            spellHead.gameObject.SetActive(false);
        }
        ConfirmButton.SetActive(false);
        ConfirmLayOutButton.SetActive(false);
        QuitButton.SetActive(false);
        PlayBackQuit.SetActive(false);
        Surrender.SetActive(false);
        PlayPlaybackButton.SetActive(false);
        SpeedUpButton.SetActive(false);
        SmallControlBoard.SetActive(false);
        SoldierPanel.SetActive(false);
        AutoSkill.SetActive(false);
        AutoSkillLockIcon.SetActive(false);
        AutoSkillActive.SetActive(false);
        SkipBattleButton.SetActive(false);
        viewOther.SetActive(false);
        TopRightObject.SetActive(false);
        TopLeftObject.SetActive(false);
        BossRoot.SetActive(false);
        DefenderObj.SetActive(false);
    }

    /// <summary>
    /// Sets up the fighting HUD. The progress bar follows the battle state and restarts at 0, and
    /// the speed text is reset to plain speed 1. UpdateBattleArmy then fills the spell heads and
    /// possibly the boss bar.
    /// </summary>
    public void StartBattle()
    {
        HideUI();
        BattleTypeState state = BattleMainFrame.BattleState.BattleState;
        TopRightObject.SetActive(true);
        ProgressObj.SetActive(state.ShowProgress());
        UIProgressBar prg = ProgressObj.GetComponent<UIProgressBar>();
        prg.value = 0f;
        TopLeftObject.SetActive(true);
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysType.USER) as DataSysUser;
        showHintArrow = dataUser.ViewUser.level < 5;
        ChangeSpeedUpText(1);

        UpdateBattleArmy();
        // Playback only gets the skip button. The surrender and auto-skill controls belong to live
        // battles.
        if (Battle3DState.IsPlayingPlayBack)
        {
            SkipBattleButton.SetActive(true);
        }
        else
        {
            SkipBattleButton.SetActive(state.ShowSkipBattle());
            // A locked auto-skill is shown as active with the lock icon, and the player cannot
            // toggle it.
            if (state.LockAutoSkill())
            {
                AutoSkill.SetActive(true);
                AutoSkillLockIcon.SetActive(true);
                AutoSkillActive.SetActive(true);
            }
            else
            {
                //新手过关战正常显示Skill按钮
                ShowSurrenderButton();
                // The button appears at autoSkillLevel, while OnClickAutoSkill refuses a level
                // below it. The message after this re-applies the static flag left from an earlier
                // battle.
                AutoSkill.SetActive(dataUser.ViewUser.level >= App.Game.ConfigureMgr.Cfg.globalConf.autoSkillLevel);
                if (IsAutoSkilling)
                {
                    AutoSkillActive.SetActive(IsAutoSkilling);
                }
                App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIAutoSpellMsg(IsAutoSkilling));
            }

        }
        SetVisible(true);
    }

    public void ShowSurrenderButton()
    {
        // Surrender is offered only at or above retreatOpenLevel; below that level it stays hidden
        // from HideUI.
        if (App.Game.DataSysMgr.DataSysUser.ViewUser.level >= App.Game.ConfigureMgr.Cfg.globalConf.retreatOpenLevel)
        {
            Surrender.gameObject.SetActive(true);
        }
    }

    public void ShowSoldierPanel(bool show)
    {
        SoldierPanel.SetActive(show);
        if (show)
        {
            // The rune indicator is refreshed only when the panel opens. Hiding the panel leaves
            // the indicator as it was.
            RefreshRuneIndictor();
        }
    }

    //------------------------------------------------------
    private void ShowHideControlBoard()
    {
        // Toggles the board between the origin and local x = 160 without any animation. Both
        // toggles test whether the board sits at the origin.
        if (SmallControlBoard.transform.localPosition == Vector3.zero)
        {
            SmallControlBoard.transform.localPosition = new Vector3(160, 0, 0);
        }
        else
        {
            SmallControlBoard.transform.localPosition = Vector3.zero;
        }
    }

    private void ShowControlBoard(bool show)
    {
        if (show)
        {
            SmallControlBoard.transform.localPosition = Vector3.zero; ;
        }
        else
        {
            SmallControlBoard.transform.localPosition = new Vector3(160, 0, 0);
            FromationBoard.SetActive(false);
        }
    }

    private void ShowConfirmButton(bool show)
    {
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eAllianceEmbattle)//联盟布阵，开放/灯塔提前布阵
        {
            ConfirmButton.SetActive(false);
            return;
        }
        ConfirmButton.SetActive(show);
        // Hiding the confirm button also hides quit, but showing it leaves quit unchanged.
        if (!show)
        {
            QuitButton.SetActive(show);
        }
    }

    private void OnDrop(GameObject go)
    {
    }

    private void ClearSoldierItem()
    {
        foreach (GameObject soldier in WarriorObjects)
        {
            soldier.SendMessage("ClearItem", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Unlike RefreshPage, which hides slots that lack a WarriorItem, this adds a WarriorItem to
    /// any slot without one before refreshing its number.
    /// </summary>
    public void RefreshWarroirNum()
    {
        foreach (GameObject soldier in WarriorObjects)
        {
            WarriorItem item = soldier.GetComponent<WarriorItem>();
            if (item == null)
            {
                item = soldier.AddComponent<WarriorItem>();
            }
            item.RefreshNum();
        }
    }

    /// <summary>
    /// Fills the spell heads from the army shown on the left: the right army when IsRevertShow is
    /// set, otherwise the left army. Every head is hidden first, so if the battle state disables
    /// spell headers they all stay hidden.
    /// </summary>
    private void UpdateBattleArmy()
    {

        foreach (SpellHeadWrapper wrapper in spellHeadsWrapper)
        {
            wrapper.gameObject.SetActive(false);
        }
        Battle3DState battle3DState = App.Game.GameStateMgr.ActiveState as Battle3DState;
        if (!battle3DState.BattleState.ShowSpellHeaders())
        {
            return;
        }
        BattleManager bm = battle3DState.GetBattleManager();
        Army a = bm.IsRevertShow ? bm.RightArmy : bm.LeftArmy;

        Hero[] heros = a.Heros.ToArray();

        if (heros.Length > 0)
        {
            DataSysWarrior warriorData = App.Game.DataSysMgr.GetDataSys(DataSysType.WARRIOR) as DataSysWarrior;

            // The sort key is the pos of the stored hero with the same gid as the warrior type, or
            // -1 when there is none.
            Array.Sort(heros, new CompareChain<Warrior>()
                              .Add(item => warriorData.GetHeroWithSameGid(item.Type) == null ? -1 : warriorData.GetHeroWithSameGid(item.Type).pos));
            int heroIndex = 0;
            // The hero whose Type is 20000000 fills the first three heads. Every other hero goes
            // from head 3 onwards in sorted order, so heads 0 to 2 stay hidden when that hero is
            // absent.
            int livonIndex = System.Array.FindIndex(heros, hero => hero.Type == 20000000);
            if (livonIndex != -1)
            {
                spellHeadsWrapper[heroIndex++].SetHero(heros[livonIndex]);
                spellHeadsWrapper[heroIndex++].SetHero(heros[livonIndex]);
                spellHeadsWrapper[heroIndex++].SetHero(heros[livonIndex]);
            }
            heroIndex = 3;
            for (int i = 0; i < heros.Length; i++)
            {
                if (heros[i].Type != 20000000)
                {
                    spellHeadsWrapper[heroIndex++].SetHero(heros[i]);
                }
            }
        }
        Warrior bossWarrior;
        // If the battle state reports a static boss, the boss bar is shown and tracked each frame
        // in Update.
        if (battle3DState.BattleState.ShowBossHPBarStatic(out bossWarrior))
        {
            SetBossWarrior(bossWarrior);
        }
    }

    /// <summary>
    /// Casts the spell of the head at index. During playback a toast is shown instead, and an index
    /// past the last head is ignored.
    /// </summary>
    public void AutoSpellSkill(int index)
    {
        if (Battle3DState.IsPlayingPlayBack)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_914"), 0.0f);
            return;
        }
        if (spellHeadsWrapper.Length > index)
        {
            spellHeadsWrapper[index].Spell();
        }
    }

    /// <summary>
    /// Only the first TweenAlpha found in each slot's children is reset to full alpha and stopped.
    /// </summary>
    public void StopAllAlphaTween()
    {
        foreach (GameObject warriorObj in WarriorObjects)
        {
            TweenAlpha ta = warriorObj.GetComponentInChildren<TweenAlpha>();
            if (null != ta)
            {
                ta.alpha = 1.0f;
                ta.enabled = false;
            }
        }
    }

    public void WarriorPageUp()
    {
        RefreshPage(currentPage - 1);
    }

    public void WarriorPageDown()
    {
        RefreshPage(currentPage + 1);
    }

    private void RefreshSkills()
    {
        WarriorObjects[0].GetComponent<WarriorItem>().RefreshSkills();
    }

    private void RefreshSelectedRunes()
    {
    }

    /// <summary>
    /// index is the zero-based rune slot, so slot 1 needs the level stored for 2 runes. Below that
    /// level a toast shows the stored level + 1, with separate texts for the first slot and the
    /// others; at or above it the rune choose frame opens.
    /// </summary>
    private void OpenRuneChooseFrame(int index)
    {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysType.USER) as DataSysUser;
        int openNeedLevel = runeOpenCountToLevelDic[index + 1];
        if (user.ViewUser.level < openNeedLevel)
        {
            if (index == 0)
            {
                UICommon.ShowToast(String.Format(MultilanguageMgr.GetMutiText("text_1425"), openNeedLevel + 1), 0f);
            }
            else
            {
                UICommon.ShowToast(String.Format(MultilanguageMgr.GetMutiText("text_1426"), openNeedLevel + 1), 0f);
            }
        }
        else
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.RuneChooseFrame);
        }
    }

    /// <summary>
    /// Runs every frame while a boss is set. Both HP values are cast to int for the label, so
    /// 1234.7 of 5000 shows as "1234/5000".
    /// </summary>
    void UpdateBossHP()
    {
        BossHpBar.value = BossWarrior.HpRate;
        BossHPLabel.text = (int)(BossWarrior.CurrentHp) + "/" + (int)(BossWarrior.MaxHp);
    }

    /// <summary>
    /// Showing the boss bar replaces the battle progress bar. World boss battles also hide the
    /// numeric HP label and keep only the bar.
    /// </summary>
    public void SetBossWarrior(Warrior boss)
    {
        this.BossWarrior = boss;
        BossRoot.SetActive(true);
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eWorldBoss)
        {
            BossHPLabel.gameObject.SetActive(false);
        }
        ProgressObj.SetActive(false);
        PBWarriorItemConf warrior = App.Game.ConfigureMgr.GetWarriorConf(boss.Type);
        BossName.text = MultilanguageMgr.GetMutiText(warrior.nameId);
        BossIcon.spriteName = warrior.icon;
    }

    /// <summary>
    /// Kill label clones that have been created but not yet activated. ShowKillCoroutine activates
    /// them one per frame, oldest first.
    /// </summary>
    Queue<GameObject> killAnimeQueue = new Queue<GameObject>();
    /// <summary>
    /// Shows the kill counter and starts the loop that activates queued kill labels. The loop runs
    /// until this component stops its coroutines or is destroyed.
    /// </summary>
    public void ShowKillItem()
    {
        KillItemObj.SetActive(true);
        StartCoroutine(ShowKillCoroutine());
    }
    public void ShowKillNum(int num)
    {
        // The clone is made a child of this object and placed at the template's local position. It
        // shows text_1806 formatted with num, and the counter label shows num itself.
        GameObject killObj = NGUITools.AddChild(gameObject, KillLabel);
        killObj.transform.localPosition = KillLabel.transform.localPosition;
        UILabel la = killObj.GetComponent<UILabel>();
        if (la != null)
        {
            la.text = String.Format(MultilanguageMgr.GetMutiText("text_1806"), num);
        }
        killAnimeQueue.Enqueue(killObj);
        KillItemObj.SetActive(true);
        KillItemNum.text = num.ToString();
    }

    /// <summary>
    /// Releases at most one queued kill label per frame, so several kills in one frame appear on
    /// consecutive frames.
    /// </summary>
    IEnumerator ShowKillCoroutine()
    {
        while (true)
        {
            if (killAnimeQueue.Count > 0)
            {
                GameObject killAnime = killAnimeQueue.Dequeue();
                killAnime.SetActive(true);
            }
            yield return null;
        }
    }

    public void ShowEventWave()
    {
        DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;

        PBViewUserRaidPalace palace = dataUser.ViewUser.raidPalace;
        WaveNumLabel.gameObject.SetActive(true);
        // The wave label shows waveCount + 1, so a stored waveCount of 2 is displayed as wave 3.
        // The score counter shows the stored palace score.
        WaveNumLabel.text = String.Format(MultilanguageMgr.GetMutiText("text_1792"), palace.waveCount + 1);
        ScoreItemObj.SetActive(true);
        ScoreItemNum.text = palace.score.ToString();
    }
    public void ShowKOAnime(bool anime)
    {
        KOAnime.SetActive(anime);
    }
    public void ShowFinishAnime(bool anime)
    {
        FinishAnime.SetActive(anime);
    }

    public void ShowNextWaveAnimation(int wave)
    {
        WaveComeLabel.text = String.Format(MultilanguageMgr.GetMutiText("text_1793"), wave);
        WaveComeLabel.gameObject.SetActive(true);
    }

    private void RefreshRuneIndictor()
    {
        DataSysRune runeData = App.Game.DataSysMgr.GetDataSys(DataSysType.RUNE) as DataSysRune;
        // The indicator is shown when the player can still equip another rune and hidden
        // otherwise.
        if (runeData.CanEquipedMoreRune())
        {
            GoIndictorRune.gameObject.SetActive(true);
        }
        else
        {
            GoIndictorRune.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Replaces the confirm button with the save-formation button and starts a countdown from the
    /// remaining cross-PvP bet lock time, with no callback when it finishes.
    /// </summary>
    public void SaveFormationMode()
    {
        ConfirmButton.SetActive(false);
        SaveFormation.SetActive(true);
        long timeLeft = App.Game.DataSysMgr.DataSysUser.GetCrossPvPBetLockLeftTime();
        FormationCountDown.InitLeftTime(timeLeft, null);
    }

    /// <summary>
    /// The back button surrenders first when surrender is shown. Otherwise it quits when either
    /// quit button is shown, and if neither is shown it does nothing.
    /// </summary>
    private void OnAndroidBackButton()
    {
        if (Surrender.activeSelf)
        {
            BattleMainFrame.Instance.HandleBattleSurrender(null);
            return;
        }
        if (QuitButton.activeSelf || PlayBackQuit.activeSelf)
        {
            BattleMainFrame.Instance.HandleBattleQuit(null);
            return;
        }
    }
}
