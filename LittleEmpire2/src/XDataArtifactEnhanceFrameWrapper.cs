/*
 * Holds the artifact enhance frame's labels, icon views, slot sprites, progress bar, enhance
 * button, two atlases and a particle system. The fields are public, so Unity serializes them for
 * Inspector assignment. Awake binds the GameObject to CodeUpdateManager, and Start is empty.
 */
using UnityEngine;

public class XDataArtifactEnhanceFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// EffectLabels, IconSprites, SelectedIconViews and SlotSprites are arrays whose sizes come
    /// from the Inspector.
    /// </summary>
    public UILabel[] EffectLabels;
    public UISprite[] IconSprites;
    public UILabel TitleLabel;
    public UILabel WearerLabel;
    public UILabel PassiveSkillLabel;
    public UILabel InfoLabel;
    public UILabel XPLabel;
    public UILabel CashbackLabel;
    public UILabel LevelLabel;
    public UILabel LevelLabel1;
    public UILabel LevelLabel2;
    public GameObject IconView;
    public GameObject[] SelectedIconViews;
    public UISprite[] SlotSprites;
    public XDataProgressBarView EXProgressBar;
    public UIButton EnhanceButton;
    public GameObject AnimationLabelObj;

    /// <summary>
    /// Both an artifact atlas and an equip atlas are referenced, so sprites from either atlas are
    /// at hand.
    /// </summary>
    public UIAtlas ArtifactAtlas;
    public UIAtlas EquipAtlas;
    /// <summary>
    /// enhanceParticle is a ParticleSystem component, not a GameObject.
    /// </summary>
    public ParticleSystem enhanceParticle;

    public UILabel UpgradeLv;
    public UILabel XPProgressLabel;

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
