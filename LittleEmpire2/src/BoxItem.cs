/*
 * Represents one building in a box list. InitBoxItemID reads the building's type and level from
 * the LogicObj's SampleBuildingDataComp, then takes the icon from the upgrade config and the name
 * from the building config. A click sends a DeleteBoxItemMsg carrying that LogicObj to the GUI
 * message manager.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using config;
using view;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;

using UnityObject = UnityEngine.Object;

public class BoxItem : MonoBehaviour
{
    public LogicObj LObj;
    public GameObject nameLabel;
    public GameObject textureUI;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// The icon depends on the building's level, through the upgrade config. The name depends only
    /// on its type.
    /// </summary>
    void InitBoxItemID(LogicObj Obj)
    {
        LObj = Obj;
        SampleBuildingDataComp sbd = LObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
        if (sbd == null)
        {
        }
        PBBuildingUpgradeConf confBuilding = App.Game.ConfigureMgr.GetBuildingUpgradeConf(sbd.BuildingData.type,
            sbd.BuildingData.level);
        PBBuildingConf confBuildingType =
            App.Game.ConfigureMgr.GetBuildingConf(sbd.BuildingData.type);

        UISprite spData = textureUI.GetComponent<UISprite>();
        spData.spriteName = confBuilding.icon;

        UILabel lblname = nameLabel.GetComponent<UILabel>();
        lblname.text = MultilanguageMgr.GetMutiText(confBuildingType.nameId);
    }

    /// <summary>
    /// The handler does nothing itself: it forwards the stored LogicObj to whichever GUI code
    /// handles "DeleteBoxItemMsg".
    /// </summary>
    void OnClick()
    {
        DeleteBoxItemMsg go = new DeleteBoxItemMsg("DeleteBoxItemMsg");
        go.Obj = LObj;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(go);


    }
    void Awake()
    {
        XDataBoxItem xDataBoxItem = GetComponent<XDataBoxItem>();
        if (xDataBoxItem != null)
        {
            this.enabled = xDataBoxItem.enabled;
            // The LogicObj is taken from the GameObject of the referenced XData entry. One is
            // added if that object has none, so LObj is set whenever the XData reference is.
            if (xDataBoxItem.LObj != null)
            {
                this.LObj = xDataBoxItem.LObj.gameObject.GetComponent<LogicObj>();
                if (this.LObj == null)
                {
                    this.LObj = xDataBoxItem.LObj.gameObject.AddComponent<LogicObj>();
                }
            }
            this.nameLabel = xDataBoxItem.nameLabel;
            this.textureUI = xDataBoxItem.textureUI;
        }
    }
}
