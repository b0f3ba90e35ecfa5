/*
 * Handles input while a building is being moved. It starts with the building passed in; a click on
 * another building switches to that one and puts it into its transforming state. A drag snaps the
 * current building to the ground through CreateBuildingOperation.MoveBuilding, which also records
 * its last free position. The listener is registered at construction and must be removed by
 * Release.
 */
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Operation
{
    /// <summary>
    /// Moving the city's buildings: a click picks the building to move, a drag moves it over the
    /// ground a whole grid unit at a time.
    /// </summary>
    public class TranslateBuildingOperation : OperationMgr
    {
        public enum ETransformType
        {
            eNormalOperation,
            eSelectRow,
        }

        /// <summary>
        /// selected may be null; drags are then ignored until a click picks a building.
        /// </summary>
        public TranslateBuildingOperation(LogicObj selected)
        {
            CurrentSelected = selected;
            listener = new InputActionListener();
            listener.active = true;
            listener.callBack = new InputActionListener.InputActionCallBack(CaptureInputAction);
            listener.prior = InputActionPrior.INPUT_OP;
            App.InputMgr.ActionMgr.RegisterListener(listener);
        }

        public LogicObj CurrentSelected { get; private set; }

        /// <summary>
        /// Whether a building taken out of the city goes on into the bag.
        /// </summary>
        public bool ContinueToBox { get; set; }

        public ETransformType TransformType { get; set; }

        public override void Release()
        {
            App.InputMgr.ActionMgr.UnRegisterListener(listener);
        }

        protected override void CaptureInputAction(InputAction action)
        {
            switch (action.id)
            {
                case InputActionType.OnePointClick:
                    {
                        Vector2 pos = ((IA_OnePointClick)action).pos;
                        LogicObj obj = App.Game.LogicSceneMgr.SelectObj(App.Game.LogicSceneMgr.GetRaycastGo(pos), 500);
                        // A click on the building already being moved, on empty ground or on a
                        // non-building leaves the choice as it is; nothing here changes the state
                        // of the building switched from.
                        if (obj != null && obj != CurrentSelected && obj.Type == LogicObjTypeID.OT_BUILDING)
                        {
                            CurrentSelected = obj;
                            obj.LogicObjStateMgr.ChangeToState(LogicObjStateID.BST_TRANSFORMING);
                        }
                    }
                    break;
                // There is no drag-start tracking here: each drag event places the building under
                // its own point, snapped to whole units.
                case InputActionType.OnePointDrag:
                    if (CurrentSelected != null)
                    {
                        CreateBuildingOperation.MoveBuilding(CurrentSelected, ((IA_OnePointDrag)action).pos);
                    }
                    break;
            }
        }
    }
}
