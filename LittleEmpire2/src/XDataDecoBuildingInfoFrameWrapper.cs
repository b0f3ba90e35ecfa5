/*
 * Holds the decoration building info frame's references: title and description, an
 * XDataDecoAttrItem, idle, gold and soldier sections with their labels, an icon grid and template,
 * name and level labels, two icons, a grid and a selected XDataLogicObj. Awake binds it to
 * CodeUpdateManager.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic;

public class XDataDecoBuildingInfoFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel DescriptionLabel;


    public XDataDecoAttrItem Item;

    public GameObject Idle;

    public GameObject GoldItem;
    public UILabel GoldSpeed;
    public UILabel GoldTime;

    public GameObject SoldierItem;
    public UILabel SSpace;

    public GameObject IconGrid;
    public GameObject IconItem;

    public GameObject SoldierUpgradeItem;

    public UILabel Name;
    public UILabel Level;
    public UILabel NextLevel;
    public UISprite Icon;
    public UISprite BuildingIcon;
    public UIGrid Grid;

    public XDataLogicObj SelBuilding;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
