/*
 * Routes input actions on the crusade field. A click goes to the CrusadeField component, which is
 * found by its path and hit-tests the click's screen point. Drags pan the normal camera in the
 * same way as in the city. The constructor registers the listener, and Release must unregister it.
 */
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.City;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Operation
{
    /// <summary>
    /// The crusade field's operation: a click goes to the field's levels and chests, a drag pans
    /// the camera along the field.
    /// </summary>
    public class CrusadeOperationMgr : OperationMgr
    {
        private bool dragging;
        private Vector2 lastDragPos;

        public CrusadeOperationMgr()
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
                        // The field is looked up by path on every click; when it is not in the
                        // scene, the click is dropped.
                        GameObject fieldGo = GameObject.Find(CrusadeField.FieldPath);
                        if (fieldGo != null)
                        {
                            fieldGo.GetComponent<CrusadeField>().HitTest(new Vector3(pos.x, pos.y, 0));
                        }
                    }
                    break;
                case InputActionType.OnePointDrag:
                    {
                        Vector2 pos = ((IA_OnePointDrag)action).pos;
                        NormalCamAI cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
                        // The first drag event of a gesture only records its position; each later
                        // one moves the camera by the step from the last point to this one, and a
                        // drag end starts this over.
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
    }
}
