/*
 * Drives the NormalCamAI camera from touch input: one-finger drags pan it through CamMove, and
 * two-finger drags zoom it through CamLookScale and rotate it through RotateCam. The constructor
 * and Release only register and unregister the INPUT_OP listener. Pan state lives in OldClickPos
 * and CurrentClickPos, and twist state in currentRotation and oldRotation; zero in a pair means no
 * gesture in progress, and end events reset both pairs so each new gesture starts fresh. Drags
 * force InputMgr.ForceUIPenerate on, and a click turns it off.
 */
using LittleEmpire2.Base.InputManager;
using LittleEmpire2;
using UnityEngine;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.Operation
{
    class OtherViewOperationMgr : OperationMgr
    {
        private float currentRotation;
        private float oldRotation;
        Vector2 OldClickPos = Vector2.zero;
        Vector2 CurrentClickPos = Vector2.zero;
        Vector2 OldRotate = Vector2.zero;
        Vector2 CurrentRotate = Vector2.zero;
        Vector2 camMoveSpeed = Vector2.zero;
        public OtherViewOperationMgr()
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
        private void ExecuteMoveCam()
        {
            (App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI).CamMove(OldClickPos, CurrentClickPos);
        }


        protected override void CaptureInputAction(InputAction inputAction)
        {

            GameLogic.Camera.NormalCamAI Cam = App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI;
            switch (inputAction.id)
            {
                case InputActionType.OnePointDrag:
                    {
                        // Each one-finger drag also clears the twist state and calls
                        // PrepareLookScale before panning.
                        InputMgr.ForceUIPenerate = true;
                        currentRotation = oldRotation = 0;
                        Cam.PrepareLookScale();
                        IA_OnePointDrag oOnePointDrag = (IA_OnePointDrag)inputAction;
                        // Zero marks the start of a pan, so the first event sets both points to
                        // the touch and CamMove gets a zero step; later events shift the current
                        // point into the old one.
                        if (OldClickPos == Vector2.zero)
                        {
                            OldClickPos = CurrentClickPos = oOnePointDrag.pos;
                        }
                        else
                        {
                            OldClickPos = CurrentClickPos;
                            CurrentClickPos = oOnePointDrag.pos;
                        }
                        ExecuteMoveCam();
                        break;

                    }

                case InputActionType.OnePointPress:
                    {
                        break;

                    }
                case InputActionType.OnePointClick:
                    {
                        InputMgr.ForceUIPenerate = false;
                        currentRotation = oldRotation = 0;
                        OldClickPos = CurrentClickPos = Vector2.zero;
                        Cam.PrepareLookScale();
                        IA_OnePointClick oOnePointClick = (IA_OnePointClick)inputAction;
                        Vector2 Pos = oOnePointClick.pos;
                        break;

                    }
                case InputActionType.OnePointDragEnd:
                    {
                        // The last step between the two points is kept in camMoveSpeed before the
                        // pan state is cleared.
                        camMoveSpeed = CurrentClickPos - OldClickPos;
                        OldClickPos = CurrentClickPos = Vector2.zero;
                        Cam = App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI;
                        Cam.PrepareLookScale();
                        OldRotate = CurrentRotate = Vector2.zero;
                        break;

                    }
                case InputActionType.Drag:
                case InputActionType.MultiPtDragEnd:
                    {
                        // Clearing the pan points here makes the next one-finger drag start a new
                        // pan.
                        OldClickPos = CurrentClickPos = Vector2.zero;
                        break;
                    }
                case InputActionType.TwoPointDrag:
                    {
                         OldClickPos = CurrentClickPos = Vector2.zero;
                        IA_TwoPointDrag action = (IA_TwoPointDrag)inputAction;
                        // The distance between the fingers is passed as-is to CamLookScale on
                        // every event.
                        float Distance = Vector2.Distance(action.pos0, action.pos1);
                        Cam.CamLookScale(Distance);
                        // Both rotations being zero marks the first sample of a twist, so only its
                        // angle, in radians from Atan2, is stored.
                        if (currentRotation == 0 && oldRotation == 0)
                        {
                            Vector2 delta = action.pos1 - action.pos0;
                            currentRotation = Mathf.Atan2(delta[1], delta[0]);
                        }
                        else
                        {
                            Vector2 delta = action.pos1 - action.pos0;
                            oldRotation = currentRotation;
                            currentRotation = Mathf.Atan2(delta[1], delta[0]);
                            float dAngle = Mathf.Rad2Deg * (currentRotation - oldRotation);
                            // Wraps the change in degrees into [-180, 180]; for example, 170° to
                            // -170° gives -340, which becomes 20.
                            if (dAngle > 180)
                            {
                                dAngle -= 360;
                            }
                            else if (dAngle < -180)
                            {
                                dAngle += 360;
                            }

                            // Then folds it into [-90, 90], so 100 becomes -80. The finger line is
                            // treated without direction, so a 180° flip of pos1 - pos0 counts as
                            // no turn.
                            if (dAngle > 90)
                            {
                                dAngle -= 180;
                            }
                            else if (dAngle < -90)
                            {
                                dAngle += 180;
                            }
                            Cam.RotateCam(dAngle);
                            
                        }
                        break;
                    }
                case InputActionType.MultiPtDragEnd2:
                    {
                        // Ending a multi-touch gesture resets the zoom preparation, the pan points
                        // and the twist state.
                        Cam.PrepareLookScale();
                        OldClickPos = CurrentClickPos = Vector2.zero;
                        currentRotation = oldRotation=0;
                        break;
                    }
            }
        }
    }
}
