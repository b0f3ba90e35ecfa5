/*
 * Holds the widgets of the main battle screen: control and formation boards, action buttons,
 * player and boss panels, skill heads and effects, wave and kill counters, defender info and the
 * formation countdown. It has no logic beyond Awake, which binds the GameObject to
 * CodeUpdateManager under its runtime class name. Every field is public for other code to read and
 * set. Arrays such as WarriorObjects, spellHeads, Locks and Adds get their lengths from the
 * serialized scene, so code that indexes them has to stay within those sizes.
 */
using UnityEngine;

public class XDataBattleMainFrameWapper : MonoBehaviour
{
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

    public UISprite SpUserPlayerHeadIcon;

    public GameObject LeftPlayerObj;
    public GameObject RightPlayerObj;

    public UILabel InstanceName;

    public GameObject ConfirmLayOutButton;



    /// <summary>
    /// the erect order of player troops
    /// </summary>
    public GameObject[] WarriorObjects;


    /// <summary>
    /// spellHeads and GoSpellEffects are separate arrays; nothing here ties their lengths together,
    /// so pairing them by index relies on how the scene fills them.
    /// </summary>
    public GameObject[] spellHeads;
    public GameObject[] GoSpellEffects;
    public GameObject MainPlane;

    /// <summary>
    /// The camera is a plain serialized reference; nothing here fills it from Camera.main.
    /// </summary>
    public Camera myCamera;

    /// <summary>
    /// View Other Formations
    /// </summary>
    public GameObject viewOther;

    public GameObject PlayBackQuit;


    public GameObject Surrender;

    // 两边战力
    public UILabel FightCapLeft;
    public UILabel FightCapRight;
    public GameObject AutoSkill;
    public GameObject AutoSkillActive;
    public GameObject AutoSkillLockIcon;

    // 箭头
    public TweenPosition LeftArrow;
    public TweenPosition RightArrow;

    /// <summary>
    /// Rune slots whose count comes from the serialized scene rather than from code.
    /// </summary>
    public XDataLotteryItem[] SelectedRunes;
    public GameObject GoIndictorRune;
    public GameObject Indicator;

    // 上阵锁
    public GameObject[] Locks;
    // 上阵+号
    public GameObject[] Adds;

    public GameObject ChallengeObj;
    public GameObject GoNextPvEObj;

    /// <summary>
    /// The KO and finish animations are separate objects, so showing one does not hide the other.
    /// </summary>
    public GameObject KOAnime;
    public GameObject FinishAnime;
    public GameObject BossRoot;
    public GameObject BossHpBar;
    public UILabel BossHPLabel;
    public UILabel BossName;
    public UISprite BossIcon;

    public GameObject SkillGuide;
    public UILabel SkillGuideLabel;
    public GameObject KillLabel;
    public GameObject KillItemObj;
    public UILabel KillItemNum;
    public GameObject ScoreItemObj;
    public UILabel ScoreItemNum;

    public UILabel WaveNumLabel;
    public UILabel WaveComeLabel;
    public GameObject ProgressObj;
    public UISprite ProgressHead;

    // defence battle
    public GameObject DefenderObj;
    public UILabel DefenderName;
    public UILabel DefenderSign;
    public UISprite DefenderIcon;

    public GameObject SkillNameParent;
    public GameObject SkillNameItem;

    public GameObject SkillNameParentLeft;
    public GameObject SkillNameParentRight;
    public GameObject SkillNameSmallItem;

    public GameObject SaveFormation;

    // out stage time count down
    public CountDownLabel FormationCountDown;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
