using UnityEngine;

/// <summary>
/// Gathers every reference of a hero information frame: labels for name, level, stats and battle
/// power; attribute, skill and atlas tabs with their toggles and panels; equipment objects, effects
/// and tween arrays; skill upgrade labels, buttons and cost objects; and indicator objects. Other
/// code reads these fields and fills them in, since the class itself only binds its GameObject to
/// CodeUpdateManager by class name in Awake. Public fields are serialized, so renaming one drops
/// the reference set on the prefab.
/// </summary>
public class XDataHeroInformationFrameWapper : MonoBehaviour
{ 
    public UILabel Desc;
    public UILabel Name;
    public UILabel Lv;
    public GameObject GoBreakOut;
    public UISprite OnBattleFieldFlag;
    public GameObject IconView;

    public GameObject AttrTab;
    public GameObject SkillTab;
    public GameObject TabFightAtlas;
    public GameObject GroupTab;
    /// <summary>
    /// Three NGUI toggles that pair by name with the three panels GoHeroAttrPanel, GoHeroSkillPanel
    /// and GoHeroAtlasPanel.
    /// </summary>
    public UIToggle ToggleHeroAttr;
    public UIToggle ToggleHeroSkill;
    public UIToggle ToggleHeroAtlas;
    public GameObject GoHeroAttrPanel;
    public GameObject GoHeroSkillPanel;
    public GameObject GoHeroAtlasPanel;

    /// <summary>
    /// HeroEquips and EquipsEffects are separate arrays whose lengths are set in the prefab;
    /// nothing here keeps them the same size.
    /// </summary>
    public GameObject[] HeroEquips;
    public GameObject[] EquipsEffects;
    /// <summary>
    /// One TweenPosition array per equipment slot name; each NGUI TweenPosition moves its transform
    /// between a from and a to position.
    /// </summary>
    public TweenPosition[] WeaponAttTweens;
    public TweenPosition[] ClothAttTweens;
    public TweenPosition[] ArmetAttTweens;
    public TweenPosition[] DecorationLeftAttTweens;
    public TweenPosition[] DecorationRightAttTweens;

    /// <summary>
    /// Stat labels; Hp, Atk, Fq, Def and Mk match by name the five stat tween arrays declared
    /// further down.
    /// </summary>
    public UILabel BattlePower;
    public UILabel BattlePowerAll;
    public UILabel Hp;
    public UILabel Atk;
    public UILabel Fq;
    public UILabel Def;
    public UILabel Mk;
    public UILabel AtkDistance;

    /// <summary>
    /// Soul, LevelUp and Xp each pair a sprite with a label, and the first two also have a button.
    /// </summary>
    public UISprite Soul;
    public UILabel SoulLabel;
    public UIButton BtnSoul;

    public UISprite LevelUp;
    public UILabel LevelUpLable;
    public UIButton BtnLevelUp;

    public UISprite Xp;
    public UILabel XpLabel;

    /// <summary>
    /// Typed as XDataHeroCameraController, so the inspector only accepts an object that carries
    /// that component.
    /// </summary>
    public XDataHeroCameraController heroCameraController;

    /// <summary>
    /// Skill panel labels: current and next level, name, current and next description, energy and
    /// CD, followed by the upgrade buttons and cost displays.
    /// </summary>
    public UILabel LvSkill;
    public UILabel LvNextSkill;
    public UILabel NameSkill;
    public UILabel DescSkill;
    public UILabel NextDescSkill;
    public UILabel EnergyLabel;
    public UILabel CDLabel;
    public GameObject BtnUpgradeSkill;
    public GameObject BtnUpgradeSkillOneClick;
    public GameObject GoldObj;
    public GameObject CostItemObj;
    public UILabel Gold;
    public UILabel SkillFrag;
    public UILabel NeedLv;
    public UILabel CostItems;
    public GameObject UpgradeGroup;
    public GameObject HeroRoot;
    public GameObject innerPanel;

    public XDataGUIShowAnim guiShowAnim;

    public UISprite HeroTypeIcon;

    public GameObject SkillUpgradeEffect;
    public GameObject SkillUpgradeAllInOneEffect;
    public GameObject AllEquipUp;

    public GameObject GoHeroModelRoot;

    public GameObject PanelObj;
    public GameObject Grid;

    public UILabel InfoMasterLv;
    public UISprite Star;
    public GameObject BreakStar;
    public UILabel UpgradeDesc;

    public GameObject AdvBtnEffect;
    public GameObject ImpBtnEffect;
    public GameObject GoLevelUpTweenEffect;
    public GameObject SkillIndicator;
    public GameObject SoldierIndicator;
    public GameObject GotoShop;

    /// <summary>
    /// A second set of tween arrays, keyed by stat name rather than equipment slot.
    /// </summary>
    public TweenPosition[] AtkAttTweens;
    public TweenPosition[] DefAttTweens;
    public TweenPosition[] HpAttTweens;
    public TweenPosition[] FqAttTweens;
    public TweenPosition[] MkAttTweens;

    public GameObject SkillManageBtn;
    public GameObject SkillMgrIndicator;

    public GameObject FateBtn;
    public GameObject FateIndicator;

    public UIButton BtnRune;
    public UISprite SpRuneIndictor;

    /// <summary>
    /// Three NGUI tables for toggles, skill costs and skill buttons; their layout only updates when
    /// they are repositioned after children change.
    /// </summary>
    public UITable TableToggles;
    public UITable TableSkillCosts;
    public UITable TableSkillButtons;

    /// <summary>
    /// If these toggles share an NGUI group in the prefab, turning one on turns the others off.
    /// </summary>
    public UIToggle ToggleSkill;
    public UIToggle TogglePVE;
    public UIToggle TogglePVP;
    /// <summary>
    /// SkillObjs, SkillsPVE and SkillsPVP are separate arrays; GoSkills, GoSkillsPVE and
    /// GoSkillsPVP are their container objects by name.
    /// </summary>
    public GameObject[] SkillObjs;
    public GameObject[] SkillsPVE;
    public GameObject[] SkillsPVP;
    public GameObject GoSkills;
    public GameObject GoSkillsPVE;
    public GameObject GoSkillsPVP;

    public GameObject GoEffect;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
