/*
 * Holds the widgets used to present bistro lottery results. These include atlases for heroes,
 * items and artifacts, hero star and icon sprites, reward grid and labels, three cameras, a mask
 * panel, effects and buttons. It also carries timing and shake defaults for showing heroes and
 * ten-recruit icons. There is no logic beyond Awake, which binds the GameObject to
 * CodeUpdateManager; everything else is public state for other code.
 */
using UnityEngine;

public class XDataBistroLotteryFrameWrapper : MonoBehaviour
{
    public UIAtlas RalrorexAtlas;
    public UIAtlas ArtifactAtlas;

    public UILabel ChangeToSoul;
    public UILabel ContinueLabel;
    public GameObject recruitButton;
    public UILabel GetHeroLeftTime;

    public UIAtlas HeroAtlas;
    public GameObject HeroRoot;
    public GameObject HeroStar;
    public GameObject HeroStarParent;
    public UISprite Icon;
    public GameObject SoulIcon;
    public GameObject EquipFragmentIcon;
    public UISprite IconBackGound;
    public UISprite IconBackGoundTex;
    public UISprite IconDecoration;
    public UILabel ItemNum;
    public GameObject IconGameObject;
    public UIAtlas ItemAtlas;

    // Gold or Mojo icon
    public GameObject Mojo;
    public UILabel MojoNum;

   

    public GameObject RewardGrid;
    public GameObject RewardItem;
    public UILabel RewardName;
    public UILabel RewardDesc;
    public GameObject Star;
    public GameObject StarFlag;
    public GameObject StarParent;
    public GameObject oneShootEffect;

    public GameObject TenRecruitEffect1;
    public GameObject TenRecruitEffect2;

    // Animation duration
    public float HeroShowHeroModelTimeDelay = 4f;
    /// <summary>
    /// Defaults to 5 against 4 for HeroShowHeroModelTimeDelay, one unit later. Both values are
    /// serialized, so the scene can change or even reverse that order.
    /// </summary>
    public float HeroShowUITimeDelay = 5f;

    public GameObject soulDes; 
    public UILabel soulNum;
    public GameObject ArtifactBoarder;

    public UILabel UserGoldLabel;
    public UILabel UserMojoLabel;

    public GameObject leftPanel;

    public UISprite HeroStarLevel;
    
    public UISprite RewardIcon;
    public UISprite RewardIconBackground;

    /// <summary>
    /// The three cameras are stored as plain references; nothing here enables, disables or orders
    /// them.
    /// </summary>
    public Camera mainCamera;
    public Camera uiCamera;
    public Camera buildingCamera;

    public UIPanel maskPanel;

    public GameObject lightObj;

    public GameObject skipButton;

    public GameObject rightPanel;

    public GameObject confirmButton;

    public GameObject buttonsRoot;

    public GameObject heroTavernAdvanceEffect;

    public GameObject heroGo;

    public GameObject FragmentPieceIcon;

    public GameObject SoulPieceIcon;

    public GameObject ArtifactFrame;
    public GameObject IconLight;

    public UILabel BuyItemDesc;

    public UILabel BuyItemCongratulationText;

    /// <summary>
    /// The delay, move and shake values each default to 0.3, and a value saved in the scene
    /// overrides these initializers.
    /// </summary>
    public float TenRecruitIconShowDelay = 0.3f;

    public float TenRecruitIconTransDuration = 0.3f;
    public float TenRecruitIconShakeDuration = 0.3f;

    /// <summary>
    /// The default shake is 0.1 on every axis, so it is uniform. Vector3 is a struct, so each
    /// component holds its own copy and changing one instance's value leaves the others unchanged.
    /// </summary>
    public Vector3 TenRecruitIconShakeAmount = new Vector3(0.1f, 0.1f, 0.1f);


    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
