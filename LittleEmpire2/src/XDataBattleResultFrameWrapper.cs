/*
 * Collects the objects of a battle result screen. These cover dead warrior grids for both sides,
 * the reward grid, win and fail groups, replay, retry and next buttons, star and hero experience
 * arrays, alliance rewards, conditions and loss hints. Beside them sit tuning numbers for chest
 * item timing and spacing and for a fly-in motion, plus a string queue and a flag, all public.
 * Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class XDataBattleResultFrameWrapper : MonoBehaviour
{
    public GameObject MyDeadWarriorsGrid;
    public GameObject MyDeadItem;
    public GameObject EnemyDeadWarriorsGrid;
    public GameObject EnemyDeadItem;
    public GameObject RewardItemGrid;
    public GameObject RewardItem;
    public GameObject PlayPlayBack;
    public GameObject GoPlayBack;
    public GameObject QuitUI;
    public GameObject NoBattleLostHint;
    public GameObject NoBattleRewardHint;
    public GameObject BattleRewardHint;
    public GameObject WinObject;
    public GameObject FailObject;
    public GameObject FailButtons;
    public GameObject FightAgainButton;
    public GameObject GoFightAgainButton;
    public GameObject FightNextButton;
    public GameObject GoFightNextButton;
    public GameObject StarRoot;
    public GameObject HeroHeadRoot;

    /// <summary>
    /// The hero arrays from HeroPic to HeroDecoration get their lengths from the scene; nothing
    /// here checks that they match, so indexing them together relies on the scene.
    /// </summary>
    public GameObject[] UnlockStars;
    public GameObject[] Stars;
    public GameObject[] HeroPic;
    public GameObject[] HeroLevelLabel;
    public GameObject[] HeroExpBar;
    public GameObject[] HeroExpTitle;
    public GameObject[] HeroExpLabel;
    public GameObject[] HeroExpFullLabel;
    public GameObject[] HeroLevelSprite;
    public UISprite[] HeroStarSprite;
    public UISprite[] HeroQulitySprite;
    public UISprite[] HeroQulitySpriteBack;
    public UISprite[] HeroDecoration;

    public GameObject WinFlagObject;
    public GameObject LightObject;
    public GameObject DeadWarriorObject;
    public GameObject RewardObject;

    public GameObject AllianceObject;
    public UILabel AllianceCoin;
    public UILabel AllianceHonor;

    public GameObject ResultRoot;

    /// <summary>
    /// A first-in, first-out queue of strings that starts empty. Dequeue on an empty queue throws
    /// InvalidOperationException, so readers need to check Count first.
    /// </summary>
    public Queue<string> InvokingQueue = new Queue<string>();

    /// <summary>
    /// Initializers are only defaults: a value saved on the serialized component replaces them when
    /// the object loads, so changing 1.23f here does not alter an existing scene object.
    /// </summary>
    public float showChestItemDelay = 1.23f;
    public float showContinueTextDelay = 1.5f;

    /// <summary>
    /// Both ints are serialized, so 50 and -120 apply only where the scene has not stored other
    /// values.
    /// </summary>
    public int chestItemSpace = 50;
    public int chestItemTargetYoffSet = -120;

    public float flyDelay = 0.2f;

    public float flyDuration = 0.5f;

    public float flyStartYpos = 170f;
    public float flyStartStartzRotate = 270f;
    public float flyStartScale = 0.5f;

    public GameObject NonConditionGroup;
    public GameObject ConditionGroup;
    public UILabel ConditionLabel;
    public GameObject[] LoseHintItems;

    public UILabel CrossPvpText;

    /// <summary>
    /// Starts false on each new component and nothing here sets it; as a public bool it is
    /// serialized, so a value saved in the scene wins.
    /// </summary>
    public bool QuickSettedButtonPosition = false;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
