/*
 * Serves as the item icon component that XDataArtSynItem, XDataLootArtifactItem and
 * XDataLootFragmentItem extend and that XDataBagItem and XDataRuneItem reference. It holds several
 * atlases, icon and marker sprites, number, name and level labels, star and view objects, and two
 * tuning fields. Awake registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataLotteryItem : MonoBehaviour 
{
    public UIAtlas HeadAtlas;
    public UIAtlas ItemAtlas;
    public UIAtlas ArtifactAtlas;
    public UIAtlas IconAtlas;
    public UIAtlas SkillAtlas;
	// 公用attention
	public UIAtlas AtlasCommon;
	// 公用UI元素：Desc,Num,框,等
	public UIAtlas AtlasUI;
    
    public UISprite Icon;
    public UISprite SoulIcon;
    public UISprite EquipFragmentIcon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UISprite IconDecoration;
    public UISprite IconSoulFlag;
    public UISprite SelectSprite;
    public UISprite HeroStarSprite;
    public UISprite SpEquipRefineLv;
    public UILabel NumText;
    public UILabel NameText;
    public UILabel Level;
	public UILabel LevelDistinctive ;
    public GameObject Star;
    public GameObject StarParent;
    public GameObject GoIconView;
    public GameObject ArtifactBoarder;

    /// <summary>
    /// New components start at 1, while saved scenes and prefabs keep whatever value was stored
    /// with them.
    /// </summary>
    public float StarPosScaleX = 1;


    /// <summary>
    /// False by default, so a new component has this off until it is enabled in the Inspector or by
    /// code.
    /// </summary>
    public bool ShowItemInfoOnClick = false;

	// Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
