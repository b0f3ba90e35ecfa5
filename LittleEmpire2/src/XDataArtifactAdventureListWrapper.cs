/*
 * Holds the Inspector references for an artifact adventure list view: the artifact's icon, frame
 * and background, its name, level, count, drop title and description labels, a scroll view and
 * grid with an item template, and several buttons and objects. Awake binds the GameObject to the
 * CodeUpdateManager singleton by runtime type name.
 */
using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

public class XDataArtifactAdventureListWrapper : MonoBehaviour
{
    /// <summary>
    /// The icon, frame and background are held as three separate component fields, not one combined
    /// item.
    /// </summary>
    public XDataItemIcon ArtifactIcon;
    public XDataItemFrame ArtifactFrame;
    public XDataItemBackground ArtifactBackground;
    public UILabel ItemNameLabel;
    public UILabel LabLevelDistinct;
    public UILabel CountLabel;
    public UILabel DropTitleLabel;
    public UILabel ItemDescriptionLabel;
    public UIScrollView ScrollView;
    public UIGrid Grid;
    public GameObject ItemObj;
    public UIButton OpenComposeButton;
    public GameObject ArtifactOutLine;
    public UILabel CenterShowTextLable;
    public GameObject GoToLootButton;
    public GameObject SoulIconItem;
    public GameObject GoEquipFrag;
    /// <summary>
    /// There are two detail buttons, BtnDetailsHero and BtnDetailsEquip.
    /// </summary>
    public UIButton BtnDetailsHero;
    public UIButton BtnDetailsEquip;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
