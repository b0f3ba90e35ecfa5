/*
 * Holds the alliance main frame's icon, name, people count, ID, apply count, rank, exp and level,
 * its member and button objects, its indicators, a player sub-panel tween, a list populator and
 * the notice panel. Awake binds the GameObject to the CodeUpdateManager singleton under
 * GetType().Name.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;


public class XDataAllianceMainFrameWrapper : MonoBehaviour
{
    public XDataLotteryItem Icon;
    public UILabel AllianceName;
    public UILabel AlliancePeopleNum;
    public UILabel AllianceID;
    public UILabel ApplyNum;
    /// <summary>
    /// AllianceDesc is a UIInput, not a label, and has its own background object, AllianceDescBack.
    /// </summary>
    public UIInput AllianceDesc;
    public UILabel AllianceRank;
    public UILabel AllianceExp;
    public UILabel LabAllianceLevel;
    public UISprite SpEditIcon;

    public GameObject MemberItem;
    public GameObject MailButton;
    public GameObject ApplyButton;
    public GameObject GoButtonManage;
    public GameObject AllianceDescBack;

    /// <summary>
    /// Each of the three indicators is a GameObject of its own.
    /// </summary>
    public GameObject GoIndictorNewApply;
    public GameObject GoIndictorNewMail;
    public GameObject GoIndictorDailyReward;

    public UIPlayTween TweenPlayerSubPanel;
    public XDataInfiniteListPopulator listPopulator;
    public UITable TableAttributes;
    public UITable TableButtons;

    /// <summary>
    /// The notice is made of a panel, a label and a TweenPosition.
    /// </summary>
    public UIPanel NoticePanel;
    public UILabel NoticeLabel;
    public TweenPosition NoticeEffect;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
