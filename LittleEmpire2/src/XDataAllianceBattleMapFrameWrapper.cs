/*
 * Collects every widget of the alliance battle map frame: both sides' icons and scores, the
 * countdown, the player's level, name and power, the view buttons, blood and avatar grids, result
 * groups and tweeners. The class has no logic of its own beyond Awake, which binds the GameObject
 * to the CodeUpdateManager singleton by runtime class name.
 */
using UnityEngine;

public class XDataAllianceBattleMapFrameWrapper : MonoBehaviour
{

    /// <summary>
    /// The Left and Right fields form two matching sets of icon, name, score and fight time, one
    /// for each side.
    /// </summary>
    public XDataLotteryItem LeftIcon;
    public UILabel LeftName;
    public UILabel LeftScore;
    public UILabel LeftFightTime;
    public XDataLotteryItem RightIcon;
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
    /// <summary>
    /// BloodItem and AvatarItem sit next to the grids BloodGrid and AvatarGrid.
    /// </summary>
    public GameObject BloodItem;
    public UIGrid BloodGrid;
    public GameObject CountdownBannerObj;
    public GameObject AvatarItem;
    public UIGrid AvatarGrid;
    public XDataHeroUIItem HeroUIItem;
    public GameObject HeroUIGroupObj;
    public Camera uiCamera;

    /// <summary>
    /// Win, lose and draw each have their own GameObject rather than one shared group.
    /// </summary>
    public GameObject WinGroup;
    public GameObject LoseGroup;
    public GameObject DrawGroup;

    /// <summary>
    /// Three tweeners are kept here: one for the previous view, one for the next view and one for
    /// switching.
    /// </summary>
    public UITweener ViewPrevTweener;
    public UITweener ViewNextTweener;
    public UITweener SwitchingTween;

    #region FrameMethod

    // Use this for initialization
    void Start()
    {
    }

    #endregion

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
