/*
 * Drives the NormalCamAI camera and avatar placement from touch input: one-finger drags pan the
 * camera through CamMove, two-finger drags zoom it through CamLookScale, and a press or click
 * passes the screen position to CreateAvatar while CreateAvatarFlag is set. The constructor
 * registers an INPUT_OP listener and Release unregisters it; neither touches
 * InputMgr.ForceUIPenerate. oldCamPos and currentCamPos hold the pan state, with zero meaning no
 * drag is in progress.
 */
using LittleEmpire2.Base.InputManager;
using LittleEmpire2;
using UnityEngine;

using LittleEmpire2.GameLogic.GameState;


namespace LittleEmpire2.GameLogic.Operation
{
    class TestBattleOperation: OperationMgr
    {
        Vector2 clickPos = Vector2.zero;
        Vector2 oldCamPos = Vector2.zero;
        Vector2 currentCamPos = Vector2.zero;
        Vector2 camMoveSpeed = Vector2.zero;
        /// <summary>
        /// Public switch, true by default; when it is false, presses and clicks do nothing.
        /// </summary>
        public bool CreateAvatarFlag = true;
        public TestBattleOperation()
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
        /// <summary>
        /// Looks up the terrain point under the screen position through
        /// LogicSceneMgr.GetTerrainInsect.
        /// </summary>
        private void CreateAvatar(Vector2 Pos)
        {
            Vector3 Pos3 = App.Game.LogicSceneMgr.GetTerrainInsect(Pos);
        }
        /// <summary>
        /// Passes the previous and latest touch points; equal points give a zero step.
        /// </summary>
        private void ExecuteMoveCam()
        {
            (App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI).CamMove(oldCamPos, currentCamPos);
        }
        private void ExecuteSelect()
        {
        }
        protected override void CaptureInputAction(InputAction inputAction)
        {
            switch (inputAction.id)
            {
                case InputActionType.OnePointDrag:
                    {
                        IA_OnePointDrag oOnePointDrag = (IA_OnePointDrag)inputAction;
                        // The first event of a pan sets both points to the touch, so CamMove sees
                        // no movement; each later event moves the current point into the old one
                        // before storing the new touch.
                        if (oldCamPos == Vector2.zero)
                        {
                            oldCamPos = currentCamPos = oOnePointDrag.pos;
                        }
                        else
                        {
                            oldCamPos = currentCamPos;
                            currentCamPos = oOnePointDrag.pos;
                        }
                        ExecuteMoveCam();
                        break;

                    }
                case InputActionType.OnePointPress:
                    {
                        
                        IA_OnePointPress oOnePointPress = (IA_OnePointPress)inputAction;
                        if (CreateAvatarFlag)
                        {
                            CreateAvatar(oOnePointPress.pos);
                        }
                        break;
                    }
                case InputActionType.OnePointDragEnd:
                    {
                        // Resetting to zero lets the next drag start a new pan instead of stepping
                        // from the last touch.
                        oldCamPos = currentCamPos = Vector2.zero;
                        break;
                    }
                case InputActionType.OnePointClick:
                    {
                        IA_OnePointClick oOnePointClick = (IA_OnePointClick)inputAction;
                        if (CreateAvatarFlag)
                        {
                            CreateAvatar(oOnePointClick.pos);
                        }
                        break;
                    }
                case InputActionType.TwoPointDrag:
                    {
                        GameLogic.Camera.NormalCamAI Cam = App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI;
                        IA_TwoPointDrag action = (IA_TwoPointDrag)inputAction;
                        // Only the finger distance is used; a two-finger twist does not rotate the
                        // camera here.
                        float Distance = Vector2.Distance(action.pos0, action.pos1);
                        Cam.CamLookScale(Distance);
                        break;
                    }
                case InputActionType.MultiPtDragEnd2:
                    {
                        // Ends a multi-touch gesture: PrepareLookScale is called and the pan
                        // points are reset, so a one-finger drag afterward starts fresh.
                        GameLogic.Camera.NormalCamAI Cam = App.Game.LogicSceneMgr.Camera.CameraAI as GameLogic.Camera.NormalCamAI;
                        Cam.PrepareLookScale();
                        oldCamPos = currentCamPos = Vector2.zero;
                        break;
                    }
            }

        }
    }
}
