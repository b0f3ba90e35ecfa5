/*
 * Reference holder for the equipment information frame: equip icon layers, name, level and user
 * labels, attribute, star and gem widgets, and action buttons. It also keeps strength, level-up
 * and refine widgets, refine cost widgets, and enhance and level-up effect objects. Suit attribute
 * grids, compose objects, and a scroll view with a section object round it out. Awake binds its
 * GameObject to CodeUpdateManager under its class name, and the class has no other logic.
 */
using UnityEngine;

public class XDataEquipInformationFrameWapper : MonoBehaviour
{
	public UISprite Icon;
	public UISprite IconBackGound;
	public UISprite IconBackGoundTex;
	public UISprite IconDecoration;
	public UILabel Desc;
	public UILabel EquipName;
	public UISprite SpEquipLevelIcon;
	public UILabel Level;
	public UILabel LevelDistinct;
	public UILabel User;

	/// <summary>
	/// Atts and AttObject, like GemSlots, GemIcons, GemAtts and GemUnloadLabel, are separate
	/// serialized arrays whose lengths come from the inspector; nothing here keeps them equal.
	/// </summary>
	public UILabel[] Atts;
	public GameObject[] AttObject;
	public GameObject Star;
	public GameObject StarParent;
	public GameObject[] GemSlots;
	public GameObject[] GemIcons;
    public UILabel[] GemAtts;
	public UILabel[] GemUnloadLabel;

	public GameObject ChangeButton;
	public GameObject UnloadButton;
    public GameObject UpgradeButton;
	public GameObject InlayButton;
    public GameObject StrengthButton2;
    public GameObject InlayButton2;

    /// <summary>
    /// UIButton references, kept apart from the GameObject buttons above, so their NGUI button
    /// component can be reached without a lookup.
    /// </summary>
    public UIButton ButtonStrength;
    public UIButton ButtonLevelUp;
    public UIButton ButtonRefine;

    public UIWidget WdLevelUp;
    public UIWidget WdRefine;

    public UILabel superValue;

	public GameObject effect;

	public Transform GemParent;
	public GameObject GemItem;
	public UIGrid AttGrid;
	public GameObject AttItem;
	public UIGrid HeroTypeGrid;
	public GameObject HeroTypeItem;
	public GameObject EquipUpgradeShowMark;
	public GameObject HeroWearBackGround;

    // 精炼界面
    public UILabel RefineCoin;
    public UISprite RefineICON;
    public UILabel Gold;
    public GameObject GoCostMaterials;
    public UISprite SpIconCostMaterial;
    public UILabel LabCountCostMaterial;

    public GameObject GoRefine;
    public GameObject GoEnforce;    //装备强化

    public GameObject GoEffectEnhance;  //装备强化特效
    public GameObject GoEffectLevelUp;  //装备升级特效


    /// <summary>
    /// A serialized array of TweenPosition components, sized in the inspector.
    /// </summary>
    public TweenPosition[] WeaponAttTweens;
    public GameObject leftEquipButton;
    public GameObject rightEquipButton;
    public GameObject ScrollPanel;

    //装备套装属性
    public GameObject MainTitle;
    public GameObject SuitTitle;
    public UIGrid SuitGrid;
    public GameObject SuitEquipItem;
    public UIGrid SuitAttGrid;
    public GameObject SuitAttItem;

    public GameObject FinialDescObj;

    public GameObject EquipCompose;
    public GameObject ComposeTable;
    public GameObject ComposeObj;
    public GameObject GoIndictorUnEquipped; //橙装专属提示

    //ScrolView控件获得滚动范围
    public UIScrollView ScrollCtl;  //ScrollView控件
    public GameObject GoScrollSectionSuiteDestiny;  //ScrollView内需要定位的游戏物件

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);

    }
}
