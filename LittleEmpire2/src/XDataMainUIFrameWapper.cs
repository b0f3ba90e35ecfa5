using UnityEngine;

/// <summary>
/// Gathers the many references of the main UI frame: resource and player info objects, stat labels,
/// menu and activity buttons, indicator objects and flags, chat and notice widgets, and cross PvP
/// and time zone labels. Awake passes the GameObject and runtime class name to
/// CodeUpdateManager.bind, and other code reads and fills these fields.
/// </summary>
public class XDataMainUIFrameWapper : MonoBehaviour
{
    /// <summary>
    /// These are typed GameObject, not labels, so their text components are reached through the
    /// object.
    /// </summary>
    public GameObject Gold;
    public GameObject Population;
    public GameObject Mojo;
    public GameObject UserLevel;
    public GameObject Name;
    public GameObject Exp;
    public UILabel LabCombatPower;
    public UISprite HeadIcon;
    public GameObject NewMailIndicator;
    public GameObject AdventureIndicatorObj;
    public UILabel Power;
    public UILabel Stamina;
    public UILabel Vip;
    public UILabel Xp;
    public GameObject ResBar;
    public GameObject TaskIcon;
    public GameObject DailyTaskIcon;
    public GameObject DailyTaskNew;
    public GameObject ServerPartyBtn;
    public GameObject BagIcon;
    public GameObject GiftBtn;

    public GameObject GoNewbieGift;
    public GameObject GoGuideTask;
    public GameObject GoActivityMobileFee;
    public GameObject GiftMenu;
    public GameObject FirstBuyActBtn;
    public GameObject LevelActBtn;
    public GameObject LoginActBtn;
    public GameObject ActivityBtn;
    public GameObject SignInBtn;

    public GameObject Flower;
    public GameObject Top;
    public GameObject Box;

    /// <summary>
    /// Indicator objects for the menu, sign-in, first buy, friend, building, cycle activity and
    /// server party buttons.
    /// </summary>
    public GameObject IndicatorActMenu;
    public GameObject IndicatorSignIn;
    public GameObject IndicatorFirstBuy;
    public GameObject IndicatorFriend;
    public GameObject IndicatorBuilding;
    public GameObject IndicatorCycleAct;
    public GameObject IndicatorServerParty;

    /// <summary>
    /// Serialized bools that default to false unless set in the prefab.
    /// </summary>
    public bool bIndicatorSignIn;
    public bool bIndicatorLogin;
    public bool bIndicatorNewLv;

    public GameObject IndicatorHeroToBattle;

    public GameObject IndicatorActivity;
    public UILabel ActivityIndicatorNum;

	public GameObject IndicatorChat;
	public GameObject IndicatorShop;
	public UILabel ChatNum;	

    public GameObject NoticeGo;
    public UILabel NoticeInfo;
    /// <summary>
    /// An NGUI position tween for the notice text; NoticeInfoTpCB below is public and
    /// parameterless, so the inspector can pick it as an NGUI event callback.
    /// </summary>
    public TweenPosition NoticeInfoTp;

    public GameObject SignAnimation;
    public GameObject SignAniLabel;

    public GameObject GoogleRankBtn;
    public GameObject RedPacketBtn;

    public GameObject CrossPvpBtn;
    public UISprite CrossPvp;
    public UILabel CrossPvpText;

    public UILabel LabTimeZone;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }


    public void NoticeInfoTpCB()
    {
     
    }
}
