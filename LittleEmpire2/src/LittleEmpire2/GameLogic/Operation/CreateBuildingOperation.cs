using LittleEmpire2.Base.InputManager;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using Assets.Scripts.GameLogic.LogicObjs;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Operation
{
    /// <summary>
    /// Placing a new building: a drag moves it over the ground, a whole grid unit at a time;
    /// where it covers no other building, that place is kept as its last free one.
    /// </summary>
    public class CreateBuildingOperation : OperationMgr
    {
        public LogicObj createdObj;
        public LogicObj curSelectedObj;

        public CreateBuildingOperation()
        {
            listener = new InputActionListener();
            listener.active = true;
            listener.callBack = new InputActionListener.InputActionCallBack(CaptureInputAction);
            listener.prior = InputActionPrior.INPUT_OP;
            App.InputMgr.ActionMgr.RegisterListener(listener);
        }

        public override void Release()
        {
            App.InputMgr.ActionMgr.UnRegisterListener(listener);
        }

        protected override void CaptureInputAction(InputAction action)
        {
            if (action.id == InputActionType.OnePointDrag && curSelectedObj != null)
            {
                MoveBuilding(curSelectedObj, ((IA_OnePointDrag)action).pos);
            }
        }

        /// <summary>
        /// Moves the building to the grid unit under the screen point.
        /// </summary>
        public static void MoveBuilding(LogicObj building, Vector2 screenPos)
        {
            Vector3 ground = App.Game.LogicSceneMgr.GetTerrainInsect(new Vector3(screenPos.x, screenPos.y, 0));
            Vector3 position = new Vector3(Mathf.Round(ground.x), ground.y, Mathf.Round(ground.z));
            building.LocalPosition = position;
            SampleBuildingDataComp data = building.GetComp(ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            if (data != null && !App.Game.LogicSceneMgr.IsForbidenBuild(position, building))
            {
                data.LastValidPos = position;
            }
        }
    }
}
