/*
 * Pans the home-scene camera sideways with one-finger drags, easing toward the finger rather than
 * jumping. The constructor forces InputMgr.ForceUIPenerate on, registers an INPUT_OP listener, and
 * caches the camera transform and its CameraTest component, whose Factor and limits scale and
 * clamp every move. Release restores the flag and unregisters. CaptureInputAction only records the
 * finger x as targetX, and Update moves currentX toward it each frame, shifting the camera through
 * MoveMethod.
 */
using LittleEmpire2.Base.InputManager;
using LittleEmpire2;
using UnityEngine;
using System;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.Operation
{
    class HomeOperationMgr: OperationMgr
    {
        private HomeState homeState;
        public event Action<bool> OnDrag;

        private const float kDragDegreeFactor = 10;

        //视角露出空隙最小角度
        private const float kMinYAngle = 165;
        //视角露出空隙最大角度
        private const float kMaxYAngle = 195;

        private bool inDrag;
        private Vector2 previousPoint; 
        
        private Transform camTrans;
        private CameraTest test;

        /// <summary>
        /// targetX is the latest finger x and currentX is the x the camera has followed so far; the
        /// NaN start value keeps Update idle until the first drag.
        /// </summary>
        private float targetX;
        private float currentX;

        const float FollowSpeed = 10;

        private bool oldForceUIPenerate;

        public HomeOperationMgr()
        {
            oldForceUIPenerate = InputMgr.ForceUIPenerate;
            InputMgr.ForceUIPenerate = true;
            listener = new InputActionListener();
            listener.active = true;
            listener.callBack = new InputActionListener.InputActionCallBack(CaptureInputAction);
            listener.prior = InputActionPrior.INPUT_OP;
            App.InputMgr.ActionMgr.RegisterListener(listener);
            
            camTrans = App.Game.LogicSceneMgr.Camera.UnityCamera.transform;
            test = camTrans.GetComponent<CameraTest>();
            homeState = App.Game.GameStateMgr.ActiveState as HomeState;
            targetX = float.NaN;
            
        }

        public override void Release()
        {
            InputMgr.ForceUIPenerate = oldForceUIPenerate;
            App.InputMgr.ActionMgr.UnRegisterListener(listener);
        }

        public override void Update()
        {
            if (!float.IsNaN(targetX))
            {
                // The step is diff times FollowSpeed times the frame time: a gap of 100 at 0.02 s
                // gives 100*10*0.02 = 20, a fifth of the gap per frame.
                if (currentX != targetX)
                {
                    float diff = targetX - currentX;
                    float fact = diff * FollowSpeed * App.Clock.DeltaTimeSec;

                    // A frame longer than 0.1 s would make the step overshoot, so the code snaps
                    // to targetX and moves by the whole remaining gap instead.
                    if (Mathf.Abs(fact) > Mathf.Abs(diff))
                    {
                        currentX = targetX;
                        MoveMethod(-diff);
                    }
                    else
                    {
                        currentX += fact;

                        // The step is negated because MoveMethod subtracts its argument, so the
                        // net effect is camera x += fact / test.Factor, following the finger's
                        // direction.
                        MoveMethod(-fact);
                    }
                    
                }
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
                case InputActionType.OnePointClick:
                    {
                        break;
                    }
                case InputActionType.OnePointDrag:
                    {
                        IA_OnePointDrag action = inputAction as IA_OnePointDrag;
                        Vector2 cur = action.pos;

                        if (inDrag)
                        {
                            targetX = cur.x;
                        }
                        else
                        {
                            inDrag = true;
                            if (OnDrag != null) OnDrag(true);

                            // Setting both to the touch x makes the gap zero, so the camera does
                            // not jump to where the finger lands; any easing left over from the
                            // previous gesture is dropped here.
                            currentX = targetX = cur.x;
                        }
                        
                        previousPoint = cur;
                        break;
                    }
                case InputActionType.OnePointDragEnd:
                    {
                        // targetX is kept, so Update finishes easing after the finger lifts.
                        inDrag = false;
                        if (OnDrag != null) OnDrag(false);
                        break;
                    }
            }
        }

        /// <summary>
        /// The camera x is clamped to [MinPosX, MaxPosX]; at a bound, further steps in that
        /// direction do nothing while currentX still advances.
        /// </summary>
        private void MoveMethod(float delta)
        {
            Vector3 trans = camTrans.localPosition;
            trans.x -= (delta/test.Factor);

            trans.x = Mathf.Min(trans.x, test.MaxPosX);
            trans.x = Mathf.Max(trans.x, test.MinPosX);

            camTrans.localPosition = trans;
        }

        /// <summary>
        /// Leaves currentX and targetX alone, so any easing still pending in Update continues from
        /// the new position.
        /// </summary>
        public void MoveTo(float to)
        {
            Vector3 trans = camTrans.localPosition;
            trans.x = to;
            trans.x = Mathf.Min(trans.x, test.MaxPosX);
            trans.x = Mathf.Max(trans.x, test.MinPosX);

            camTrans.localPosition = trans;
        }

        /// <summary>
        /// The yaw step is delta / Factor, capped at ±Limit and cut by getLimitDegree. Afterwards x
        /// is set by mapping yaw linearly from [MinAngle, MaxAngle] onto [-3.5, 3.5]; for example,
        /// with limits 160 and 200 the factor is 7/40, and yaw 180 gives x 0.
        /// </summary>
        private void RoateMethod1(float delta)
        {
            float deltaAngle = delta/test.Factor;

            if (Mathf.Abs(deltaAngle) > test.Limit)
                deltaAngle = Mathf.Sign(deltaAngle)*test.Limit;

            float cur = camTrans.localRotation.eulerAngles.y;
            deltaAngle = getLimitDegree(cur, deltaAngle);
            cur += deltaAngle;

            camTrans.Rotate(0, deltaAngle, 0);

            float factor = 7/(test.MaxAngle - test.MinAngle);
            if(cur >= test.MinAngle && cur <= test.MaxAngle)
            {
                float cx = -3.5f + (cur - test.MinAngle)*factor;
                Vector3 trans = camTrans.localPosition;
                trans.x = cx;
                camTrans.localPosition = trans;
            }
        }

        /// <summary>
        /// Clamps the requested yaw, turns the camera by its difference from the current local yaw,
        /// then sets x with the same yaw-to-x mapping as RoateMethod1.
        /// </summary>
        public void RotateCamera(float angle)
        {
            angle = Math.Max(angle, test.MinAngle);
            angle = Math.Min(angle, test.MaxAngle);

            float deltaAngle = angle - camTrans.localRotation.eulerAngles.y;

            camTrans.Rotate(0, deltaAngle, 0);

            float factor = 7/(test.MaxAngle - test.MinAngle);
            if (angle >= test.MinAngle && angle <= test.MaxAngle)
            {
                float cx = -3.5f + (angle - test.MinAngle)*factor;
                Vector3 trans = camTrans.localPosition;
                trans.x = cx;
                camTrans.localPosition = trans;
            }
        }

        /// <summary>
        /// Orbits the camera about test.AroundPos, then sets the yaw by lerping across [MinAngle,
        /// MaxAngle]. The lerp fraction is the angle, seen from the pivot, swept from the (3.5, y,
        /// 0) direction toward the (-3.5, y, 0) direction; Mathf.Lerp clamps that fraction to [0,
        /// 1].
        /// </summary>
        private void RoateMethod2(float delta)
        {
            float deltaAngle = delta / test.Factor;

            if (Mathf.Abs(deltaAngle) > test.Limit)
                deltaAngle = Mathf.Sign(deltaAngle) * test.Limit;

            Vector3 rota = camTrans.localEulerAngles;
            deltaAngle = getLimitDegree(rota.y, deltaAngle);

            camTrans.RotateAround(test.AroundPos.localPosition, Vector3.up, deltaAngle);

            Vector3 around = test.AroundPos.localPosition;
            Vector3 mid = new Vector3(3.5f, around.y, 0) - around;
            Vector3 left = new Vector3(-3.5f, around.y, 0) - around;
            Vector3 cur = camTrans.localPosition - around;

            float total = SignedAngleBetween(mid, left, Vector3.up);
            float midToCurrent = SignedAngleBetween(mid, cur, Vector3.up);
            rota.y = Mathf.Lerp(test.MinAngle, test.MaxAngle, midToCurrent/total);
            camTrans.localEulerAngles = rota;

            
        }

        /// <summary>
        /// Uses the same capped step, but holds the yaw to the fixed range [160, 200] instead of
        /// test's limits.
        /// </summary>
        private void RoateMethod3(float delta)
        {
            float deltaAngle = delta / test.Factor;

            if (Mathf.Abs(deltaAngle) > test.Limit)
                deltaAngle = Mathf.Sign(deltaAngle) * test.Limit;


            float cur = camTrans.localRotation.eulerAngles.y;
            if (cur + deltaAngle < 160)
                deltaAngle = 160 - cur;
            if (cur + deltaAngle > 200)
                deltaAngle = 200 - cur;


            camTrans.Rotate(Vector3.up, deltaAngle);


        }

        /// <summary>
        /// Shrinks the step so that angle + degree stays within [MinAngle, MaxAngle]; for example,
        /// angle 190, degree 15 and MaxAngle 195 returns 5.
        /// </summary>
        private float getLimitDegree(float angle, float degree)
        {
            if (angle + degree < test.MinAngle)
                degree = test.MinAngle - angle;
            if (angle + degree > test.MaxAngle)
                degree = test.MaxAngle - angle;

            return degree;
        }

        /// <summary>
        /// Vector3.Angle gives 0 to 180, and the sign comes from which side of n the cross product
        /// a×b lies on; Mathf.Sign(0) is 1. In a360mode the result is mapped into [0, 360), so -90
        /// becomes 270.
        /// </summary>
        public static float SignedAngleBetween(Vector3 a, Vector3 b, Vector3 n, bool a360mode = true)
        {
            float angle = Vector3.Angle(a, b); // will output only positive values
            float sign = Mathf.Sign(Vector3.Dot(n, Vector3.Cross(a, b))); // is always 1.0 or -1.0
            float signed = angle * sign;
            if (a360mode)
            {
                float res = (signed + 360)%360;
                return res;
            }
            return signed;
        }

        /// <summary>
        /// Maps (x, y) to (x, 0, y) and measures about Vector3.up, so (1,0) to (0,1) gives the
        /// cross product (0,-1,0): a counter-clockwise quarter turn reads -90, or 270 in 360 mode.
        /// </summary>
        public static float SignedAngleBetween(Vector2 a2, Vector2 b2, bool a360mode = true)
        {
            Vector3 a = new Vector3(a2.x, 0, a2.y);
            Vector3 b = new Vector3(b2.x, 0, b2.y);

            return SignedAngleBetween(a, b, Vector3.up, a360mode);
        }
    }
}
