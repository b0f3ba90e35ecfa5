/*
 * Handles input while a battle is being watched. The constructor registers CaptureInputAction with
 * the input manager at INPUT_OP priority, and Release unregisters it. CaptureInputAction returns
 * at once unless the camera AI is a BattleObserveCamAI and GUI frame 166 is not active.
 * RotateCamera and MoveCamera turn a new angle or a screen point into rotate and move calls on
 * that camera AI.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.InputManager;

namespace LittleEmpire2.GameLogic.Operation
{
    /// <summary>
    /// 观看战斗的操作管理类
    /// </summary>
    class BattleObserveOperationMgr : OperationMgr
    {
        public BattleObserveOperationMgr()
            : base()
        {
            this.listener = new InputActionListener();
            this.listener.active = true;
            this.listener.callBack = new InputActionListener.InputActionCallBack(this.CaptureInputAction);
            this.listener.prior = InputActionPrior.INPUT_OP;
            App.InputMgr.ActionMgr.RegisterListener(this.listener);
        }

        override public void Release()
        {
            App.InputMgr.ActionMgr.UnRegisterListener(this.listener);
        }

        /// <summary>
        /// Previous and current angles in radians; their difference drives RotateCamera.
        /// </summary>
        private float oldRotation;
        private float currentRotation;
        private Vector2 previousPoint;
        private bool startDrag = false;

        override protected void CaptureInputAction(InputAction inputAction)
        {
            BattleObserveCamAI camAI = App.Game.LogicSceneMgr.Camera.CameraAI as BattleObserveCamAI;
            if (camAI == null || App.Game.GUIFrameMgr.IsActive(166))
                return;

            switch(inputAction.id)
            {
                case InputActionType.OnePointDrag:
                    break;

                case InputActionType.TwoPointDrag:
                    break;

                case InputActionType.OnePointPress:
                    break;
                case InputActionType.OnePointDragExit:
                    break;
            }
        }

        private void RotateCamera(BattleObserveCamAI camAI, float newRotation)
        {
            oldRotation = currentRotation;
            currentRotation = newRotation;

            // Converts the angle change from radians to degrees (57.29578 is 180/π).
            float offset = (currentRotation - oldRotation) * 57.29578f;
            // Wraps the change into -180..180 and then folds it into -90..90, so turns that differ
            // by 180° give the same offset. Example: a change of 3.5 rad is 200.5°, which wraps to
            // -159.5° and folds to 20.5°.
            if (offset > 180f)
            {
                offset -= 360f;
            }
            else if (offset < -180f)
            {
                offset += 360f;
            }
            if (offset > 90f)
                offset -= 180f;
            else if (offset < -90f)
                offset += 180f;
            camAI.RotateByUser(offset);
        }

        private void MoveCamera(BattleObserveCamAI camAI, Vector2 currentPoint)
        {
            // Projects both screen points onto the terrain and moves the camera by the difference
            // of their x values. Example: points that hit the terrain at world x 10 (previous) and
            // 12 (current) move the camera by -2.
            Vector3 previousInsect = App.Game.LogicSceneMgr.GetTerrainInsect(previousPoint);
            Vector3 currentInsect = App.Game.LogicSceneMgr.GetTerrainInsect(currentPoint);
            camAI.MoveByUser(previousInsect.x - currentInsect.x);
        }
    }
}
