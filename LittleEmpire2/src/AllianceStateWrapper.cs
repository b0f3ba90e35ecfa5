/*
 * Shows an alliance state icon on a building and, on tap, selects the building it sits under.
 * OnClick matches by comparing each building logic object's GameObject with this object's parent,
 * so the component only works as a direct child of the building.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.Operation;
using UnityEngine;

public class AllianceStateWrapper : MonoBehaviour {

    public UISprite Icon;

    void Start() {

    }

    void Update() {

    }

    public void SetIcon(string Name) {
        Icon.spriteName = Name;
    }

    void OnClick() {
        // 打开建筑信息
        var operationMgr = App.Game.LogicSceneMgr.OperationMgr as BuildingOperationMgr;
        if (operationMgr != null) {
            var logicObjs = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_BUILDING);
            foreach (LogicObj logicObj in logicObjs) {
                if (logicObj != null && logicObj.Go == gameObject.transform.parent.gameObject) {
                    // Selection is skipped while a newbie guide is active. Every matching building
                    // is selected, because the loop does not stop after a hit.
                    if (LittleEmpire2.App.Game.NewbieGuideMgr.ActiveNewbieGuide == null) {						//新手引导之后没有点击效果，不能弹出建筑界面

                        operationMgr.SelectBuilding(logicObj);
					}
                }
            }
        }
    }

    void Awake() {
        var xData = GetComponent<XDataAllianceStateWrapper>();
        if (xData != null) {
            enabled = xData.enabled;
            Icon = xData.Icon;
        }
    }

}
