/*
 * Holds the widgets of a building upgrade frame: barracks, gold mine, house and training groups,
 * current and next gold and population labels, cost icons, new soldier info, title and upgrade
 * button. Awake binds the GameObject to CodeUpdateManager. Each group is a separate reference that
 * other code can show or hide on its own.
 */
using UnityEngine;

public class XDataBuildingUpgradeFrameWrapper : MonoBehaviour
{
    public GameObject BarracksGroup;
    public UISprite CostResIcon;
    public GameObject CostGold;
    public GameObject CostTime;
    public UILabel GoldCur;
    public UILabel GoldCurValue;
    public UISprite GoldIcon;
    public UILabel GoldNext;
    public UILabel GoldNextValue;
    public UILabel GoldTitle;
    public UILabel GoldTitleStore;
    public GameObject GoldmineGroup;
    public GameObject Grid;
    public GameObject HouseGroup;
    public UILabel Name;
    // new house icon
    public GameObject NewIcon;
    //New Soldier to unlock
    public GameObject NewSoldier;

    //Novice new Soldier 
    public UILabel NewSoldierName;  
    public UILabel PopulationCurValue;
    public UISprite PopulationIcon;
    public UILabel PopulationNextValue;
    public UILabel PopulationTitle;
    public GameObject SoldierRoot;
    /// <summary>
    /// SoldierSpace and SoldierSpace2 are two distinct labels; nothing here keeps their text in
    /// step.
    /// </summary>
    public UILabel SoldierSpace;
    public UILabel SoldierSpace2;

    public UILabel Title;
    public GameObject TrainingInstituteGroup;
    public GameObject UpgradeBtn;
    public GameObject UpgradeItem;
    public UILabel UpgradeLabel;
    public GameObject textureUI;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
