/*
 * Gathers the references of a hero to-battle frame: per-slot sprites, labels and icons for six
 * equipment slots, stat and battle power labels, hero model and group objects, three cameras,
 * selected rune items and effects. Other code fills these fields; the class itself only passes its
 * GameObject and runtime class name to CodeUpdateManager.bind in Awake. Public fields are
 * serialized with the prefab, so renaming one loses its assigned reference.
 */
using UnityEngine;

public class XDataHeroToBattleFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Six Add sprites cover Armet, Artifact, DecorationLeft, DecorationRight, Cloth and Weapon.
    /// </summary>
    public UISprite ArmetAdd;
    public UISprite ArtifactAdd;
    public UISprite DecorationLeftAdd;
    public UISprite DecorationRightAdd;
    public UISprite ClothAdd;
    public UISprite WeaponAdd;
    /// <summary>
    /// The Indicator and Gem sprites cover only five slots; Artifact has neither.
    /// </summary>
    public UISprite ArmetIndicator;
    public UISprite DecorationLeftIndicator;
    public UISprite DecorationRightIndicator;
    public UISprite ClothIndicator;
    public UISprite WeaponIndicator;
    public UISprite ArmetGem;
    public UISprite DecorationLeftGem;
    public UISprite DecorationRightGem;
    public UISprite ClothGem;
    public UISprite WeaponGem;

    /// <summary>
    /// Six tween arrays: five per equipment slot plus HeroAttTweens; each array's length comes from
    /// the prefab.
    /// </summary>
    public TweenPosition[] WeaponAttTweens;
    public TweenPosition[] ClothAttTweens;
    public TweenPosition[] ArmetAttTweens;
    public TweenPosition[] DecorationLeftAttTweens;
    public TweenPosition[] DecorationRightAttTweens;
    public TweenPosition[] HeroAttTweens;

    /// <summary>
    /// Each equipment slot has a block of icon sprite, Lv label, Quality, QualityBack, Qua sprite
    /// and StarLevel label.
    /// </summary>
    public UISprite Armet;
    public UILabel ArmetLv;
    public UISprite ArmetQuality;
    public UISprite ArmetQualityBack;
    public UISprite ArmetQua;
    public UILabel ArmetStarLevel;

    /// <summary>
    /// The artifact block has its own UIAtlas and no Qua sprite, unlike the other slots.
    /// </summary>
    public UISprite Artifact;
    public UIAtlas ArtifactAtlas;
    public UILabel ArtifactLv;
    public UISprite ArtifactQuality;
    public UILabel ArtifactStarLevel;
    public UISprite ArtifactQualityBack;

    public UILabel Atk;
    public UILabel AtkDistance;
    public UILabel BattlePower;
    public UILabel BattlePowerAll;
    public GameObject ChangeHeroBtn;
    public UISprite Cloths;
    public UILabel ClothsLv;
    public UISprite ClothsQuality;
    public UISprite ClothsQualityBack;
    public UISprite ClothsQua;
    public UILabel ClothsStarLevel;
    public UISprite DecorationLeft;
    public UILabel DecorationLeftLv;
    public UISprite DecorationLeftQuality;
    public UISprite DecorationLeftQualityBack;
    public UISprite DecorationLeftQua;
    public UILabel DecorationStarLevel;
    public UISprite DecorationRight;
    public UILabel DecorationRightLv;
    public UISprite DecorationRightQuality;
    public UISprite DecorationRightQualityBack;
    public UISprite DecorationRightQua;
    public UILabel DecorationRightStarLevel;
    public UILabel Def;
    public UILabel Desc;
    /// <summary>
    /// EquipAtlas is a separate reference from ArtifactAtlas, so equipment and artifact icons can
    /// come from different atlases.
    /// </summary>
    public UIAtlas EquipAtlas;
    public UILabel Fq;
    public GameObject Grid;
    public GameObject GridHeroGroup;
    public GameObject HeroAttr;
    /// <summary>
    /// Four separate labels rather than an array.
    /// </summary>
    public UILabel HeroCom1;
    public UILabel HeroCom2;
    public UILabel HeroCom3;
    public UILabel HeroCom4;
    public GameObject HeroDesc;
    public GameObject HeroEquip;
    public GameObject HeroGroupDesc;
    public GameObject HeroGroupItem;
    public GameObject HeroItem;
    public GameObject HeroModel;
    public GameObject HeroModelItem;
    public GameObject HeroModelPanel;
    public GameObject HeroRoot;
    public GameObject GoHeroRoot;
    public UILabel Hp;
    /// <summary>
    /// Six icon view objects, one per slot, using the short names DL and DR for the decorations.
    /// </summary>
    public GameObject IconViewArmet;
    public GameObject IconViewArt;
    public GameObject IconViewCloths;
    public GameObject IconViewDL;
    public GameObject IconViewDR;
    public GameObject IconViewWeapon;
    public UILabel Lv;
    public UILabel Mk;
    public GameObject ModelGrid;
    public UILabel Name;
    public GameObject GoBreakOut;
    public UISprite Weapon;
    public UILabel WeaponLv;
    public UISprite WeaponQuality;
    public UISprite WeaponQualityBack;
    public UISprite WeaponQua;
    public UILabel WeaponStarLevel;

    /// <summary>
    /// Three Camera references; since they are plain fields, nothing here enables or orders them.
    /// </summary>
    public Camera mainCamera;
    public Camera subCamera;
    public Camera subCameraGui;

    public UISprite HeroTypeIcon;

    public GameObject AllEquipUp;

    /// <summary>
    /// Sized in the prefab; code reading SelectedRunes by index depends on that length.
    /// </summary>
    public XDataLotteryItem[] SelectedRunes;

    public GameObject LightObj;
    public GameObject[] EquipsEffects;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
