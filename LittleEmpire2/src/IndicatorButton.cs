/*
 * On click, when the scene's operation manager is a BuildingOperationMgr, this finds the building
 * among logic objects of type 1 whose GameObject is this button's parent. It selects that building
 * only while no newbie guide is active.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2;

public class IndicatorButton : MonoBehaviour
{
	void OnClick()
    {
    	BuildingOperationMgr opMgr = App.Game.LogicSceneMgr.OperationMgr as BuildingOperationMgr;
    	if(opMgr != null)
    	{
    		List<LogicObj> buildings = App.Game.LogicSceneMgr.GetLogicObjsByType(1);
            foreach (LogicObj b in buildings)
            {
                if (null != b && b.Go == transform.parent.gameObject && App.Game.NewbieGuideMgr.ActiveNewbieGuide == null)
                {
                    opMgr.SelectBuilding(b);
                }
            }
    	}
    }
}
