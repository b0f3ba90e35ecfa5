/*
 * Holds the main Crusade frame's references: buff and player grids with template items, count
 * labels, action buttons, a wave info panel, four TweenPosition components, a level indicator, a
 * UI camera and a coin label. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrusadeFrameWrapper : MonoBehaviour
{
    public UIGrid BuffGrid;
    public GameObject BuffTemplateItem;
    public UIGrid PlayerGrid;
    public GameObject PlayerTemplateItem;
    public UILabel remainCrusadeNum;//当前远征次数，用字符串方便显示
    public UILabel curWaveNum;
    public UILabel warriorNum;
    public GameObject HeroToBattleButton;
    public GameObject RewardButton;
    public GameObject ResetButton;
    public GameObject ReturnWarriorButton;

    public GameObject WaveInfoPanel;
    public GameObject StartButton;//侠客出征按钮

    public TweenPosition posTweenTopRight;
    public TweenPosition posTweenTopLeft;
    public TweenPosition posTweenLeft;
    public TweenPosition posTweenBottomLeft;

    public GameObject LevelIndicatorObj;

    /// <summary>
    /// A serialized reference like the widgets, so it stays null unless assigned in the inspector
    /// or set at runtime.
    /// </summary>
    public Camera uiCamera;
    public UILabel crusadeCoin;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }


    void Start()
    {

    }
}
