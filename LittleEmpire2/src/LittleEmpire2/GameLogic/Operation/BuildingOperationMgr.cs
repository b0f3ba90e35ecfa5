/*
 * Turns input actions into city operations: the constructor registers a listener at operation
 * priority, and its callback sends clicks to building selection and drags to camera panning.
 * Release must be called to take the listener off the input action manager. The selected building
 * sits in a static field, so every instance shares one selection and Unselect needs no instance.
 * Panning works on pairs of drag points, so the first drag event of a gesture only records where
 * it began.
 */
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Operation
{
    /// <summary>
    /// The city's everyday operation: a click on a building selects it and a click elsewhere
    /// drops the selection; a drag pans the city camera.
    /// </summary>
    public class BuildingOperationMgr : OperationMgr
    {
        /// <summary>
        /// Static so that the static Unselect can reset the selection from anywhere; a new instance
        /// starts with whatever selection an earlier one left.
        /// </summary>
        private static LogicObj selected;
        private bool dragging;
        private Vector2 lastDragPos;

        public BuildingOperationMgr()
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
            switch (action.id)
            {
                case InputActionType.OnePointClick:
                    {
                        Vector2 pos = ((IA_OnePointClick)action).pos;
                        // The raycast hit is resolved to a logic object with 500 as the second
                        // argument; a miss or anything that is not a building drops the selection.
                        LogicObj obj = App.Game.LogicSceneMgr.SelectObj(App.Game.LogicSceneMgr.GetRaycastGo(pos), 500);
                        if (obj != null && obj.Type == LogicObjTypeID.OT_BUILDING)
                        {
                            SelectBuilding(obj);
                        }
                        else
                        {
                            Unselect();
                        }
                    }
                    break;
                case InputActionType.OnePointDrag:
                    {
                        Vector2 pos = ((IA_OnePointDrag)action).pos;
                        NormalCamAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
                        // The camera moves from the previous drag point to this one; the first
                        // event after a drag end only stores its point, so a new gesture never
                        // jumps from where the last one stopped.
                        if (dragging && cameraAI != null)
                        {
                            cameraAI.CamMove(lastDragPos, pos);
                        }
                        dragging = true;
                        lastDragPos = pos;
                    }
                    break;
                case InputActionType.OnePointDragEnd:
                    dragging = false;
                    break;
            }
        }

        /// <summary>
        /// The building goes to its selected state; the one selected before goes back to normal.
        /// </summary>
        public void SelectBuilding(LogicObj building)
        {
            // Clicking the building that is already selected does nothing, so its selected state
            // is not entered again.
            if (building == selected)
            {
                return;
            }
            Unselect();
            selected = building;
            building.LogicObjStateMgr.ChangeToState(LogicObjStateID.BST_SELECTED);
        }

        public static void Unselect()
        {
            if (selected != null)
            {
                selected.LogicObjStateMgr.ChangeToState(LogicObjStateID.BST_NORMAL);
                selected = null;
            }
        }
    }
}
