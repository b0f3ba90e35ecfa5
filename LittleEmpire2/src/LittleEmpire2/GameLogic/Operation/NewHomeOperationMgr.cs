/*
 * Pans the camera's world x from one-finger drags by mapping a clamped running drag total to a
 * target x and moving toward it each frame. The constructor saves InputMgr.ForceUIPenerate, forces
 * it on and registers an INPUT_OP listener; Release restores the flag and unregisters.
 * CaptureInputAction adds each drag's x change to TotalMove, SetMoveCamera converts that total to
 * CamTargetX, and Update eases the camera there.
 */
using LittleEmpire2.Base.InputManager;
using LittleEmpire2;
using UnityEngine;
using System;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.Operation
{
    class NewHomeOperationMgr : OperationMgr
    {
        bool CanMove = true;
        public NewHomeOperationMgr()
        {

            oldForceUIPenerate = InputMgr.ForceUIPenerate;
            InputMgr.ForceUIPenerate = true;
            camTrans = App.Game.LogicSceneMgr.Camera.UnityCamera.transform;
            listener = new InputActionListener();
            listener.active = true;
            listener.callBack = new InputActionListener.InputActionCallBack(CaptureInputAction);
            listener.prior = InputActionPrior.INPUT_OP;
            App.InputMgr.ActionMgr.RegisterListener(listener);
            TotalMove = 0;
        }
        public override void Release()
        {
            InputMgr.ForceUIPenerate = oldForceUIPenerate;
            App.InputMgr.ActionMgr.UnRegisterListener(listener);
        }
        public override void Update()
        {
            // CamTargetX defaults to 0, so the camera stays put until a drag sets a target.
            if (CamTargetX == 0)
                return;
            Vector3 Pos = camTrans.position;
            // Each call covers 5% of the remaining gap and snaps once within 0.05: moving from x 0
            // toward 10 it goes to 0.5, then 0.975, and so on.
            if (Math.Abs(Pos.x - CamTargetX) > 0.05f)
            {
                Pos.x += 0.05f * (CamTargetX - Pos.x);
                camTrans.position = Pos;
            }
            else
            {
                Pos.x = CamTargetX;
                camTrans.position = Pos;
            }
        }
        protected override void CaptureInputAction(InputAction inputAction)
        {
            switch (inputAction.id)
            {
                case InputActionType.TwoPointDrag:
                    {
                        break;
                    }

                case InputActionType.OnePointPress:
                    {
                        IA_OnePointPress action = inputAction as IA_OnePointPress;

                        break;
                    }
                case InputActionType.OnePointClick:
                    {
                        break;
                    }
                case InputActionType.OnePointDrag:
                    {
                        IA_OnePointDrag action = inputAction as IA_OnePointDrag;
                        // The first event of a gesture seeds previousPoint, making its delta zero.
                        // TotalMove is kept across gestures, so a new drag continues from the last
                        // offset.
                        if (!Draging)
                        {
                            Draging = true;
                            previousPoint = action.pos;
                        }
                        Vector2 cur1 = action.pos;
                        TotalMove += (cur1.x - previousPoint.x);
                        // Clamping TotalMove to [-220, 500] bounds the target x to about [-17.57,
                        // 30.43] after SetMoveCamera.
                        float r = 500f;
                        float l = -220f;
                        if (TotalMove > r)
                            TotalMove = r;
                        else if (TotalMove < l)
                            TotalMove = l;
                        SetMoveCamera(TotalMove);
                        previousPoint = cur1;
                        break;
                    }
                case InputActionType.OnePointDragEnd:
                    {
                        Draging = false;
                        break;
                    }
            }
        }

        private Transform camTrans;

        private Vector2 previousPoint;
        private float TotalMove;
        public void SetMoveCamera(float Move)
        {
            Vector3 Pos = camTrans.position;
            // Linear map: target x = -2.9 + Move / 15, so Move 150 gives 7.1.
            float t = -2.9f + Move / 15f;
            CamTargetX = t;
        }
        private float CamTargetX;
        const float FollowSpeed = 10;

        private bool oldForceUIPenerate;
        private bool Draging;
    }
}
