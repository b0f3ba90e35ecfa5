/*
 * Battle observation camera that keeps a look point on the terrain and places the camera on the
 * line toward it at a controlled height. Each LateUpdate first handles, in priority order, a timed
 * jump, an active spell freeze and an iTween on the camera. Otherwise it springs the height back
 * into range, follows the front warrior of the shown left army, and eases out pending moves,
 * rotation and pinch zoom. Every placement goes through UpdateCamera, which also raises
 * OnCameraUpdate. The user input methods only queue amounts for LateUpdate.
 */
using System;
using System.Collections;
using System.Linq;
using LittleEmpire2;
using UnityEngine;
using LittleEmpire2.GameLogic.GameState;

using Assets.Scripts.GameLogic.Camera;
using VALRORIO;
using LittleEmpire2.GameLogic.LogicObjs;
using ComboSpells = Assets.Scripts.GameLogic.Camera.ComboSpells;

namespace LittleEmpire2.GameLogic.Camera
{
	class BattleObserveCamAI : CameraAI
	{
		private const float CameraFollowSpeedRate = 2f;		//跟随武将的速度按比例变化
		private const float CameraMinRotateSpeed = 10f;		//如果调整方向比较小,最少每秒弧度值
		private const float CameraMinFollowSpeed = 0.1f;
		/// <summary>
		/// CameraMinY2 and CameraMaxY2 are hard limits in UpdateCamera; CameraMinY and CameraMaxY
		/// are the softer band the height springs back into.
		/// </summary>
		private const float CameraMinY2 = 0.8f;
		private const float CameraMinY = 2.8f;				//最小y点（高度）
		private const float RecameraLowEdgeY = 0.25f;
		private const float RecameraHighEdgeY = 0.2f;
		private const float CameraPinchSpeed = 0.003f;		//摄像机速度？
		private const float MinPinchBackSpeedRatio = 6f;	//拉远时最小速度变更
		private const float MaxPinchBackSpeedRatio = 15f;
		private const float MinAbsPinchBackSpeed = 0.5f;
		private const float lookatOffsetX = 2.1000001f;		//收到X偏移,设置的不大于这个值

		public delegate void JumpCallback();

		public static readonly int DefaultLayer = LayerMask.NameToLayer("Default");
		public static readonly int FreezingLayer = LayerMask.NameToLayer("Freezing");
		private bool rotating = false;
		private float recosLookDownAngle = 1f;
		private float CameraMaxY = 8.3f;
		private float CameraMaxY2 = 8.3f;

		private float needRotateValue;
		private float currentRotateValue;
		//单双指缩放摄像机
		private float pinchInitDistance = 0f;
		private float pinchDistance;
		private float interPinchDistance;
		private bool moving = false;
		private float needMoveValue;
		private Vector3 point;
		private float tanLookDownAngle;
		private Vector3 lookAt;		//变化较小的LookAt(observe) 与CamP是一对值
		private float minLookAtX;
		private float maxLookAtX;
		private float circleX = 0f;
		private float radius = 0f;

		private float mixWaitingTime = 4f;
		private Transform cameraTransform;

		private Ray ray;

		private ComboSpells spellTween;
		private GameObject freezingCamera;
		private CameraAnimationMix cameraMix;

		public event System.Action<float> OnCameraUpdate;

		//for follow
		private bool followFrontWarrior = false;
		private Army followArmy;

		//jump
		private JumpCallback jumpCallback;
		private float jumpTime;
		private Vector3 jumpStartPosition;
		private Vector3 jumpTargetPosition;
		private Vector3 jumpStartForward;
		private Vector3 jumpTargetForward;

		public float MinLookAtX
		{
			get { return minLookAtX; }
		}

		public float MaxLookAtX
		{
			get { return maxLookAtX; }
		}

		private Warrior lastFrontWarrior;
		private bool firstMove = false;
	    /// <summary>
	    /// 为指定的LogicObj设置冻效果
	    /// </summary>
	    /// <param name="owner"></param>
	    /// <param name="go"></param>
	    public static void AddToFreezingLayer(LogicObj owner, GameObject go)
		{
			// Both static helpers act only while the scene camera's active AI is a
			// BattleObserveCamAI.
			var cai = App.Game.LogicSceneMgr.Camera.CameraAI as BattleObserveCamAI;
			if (cai != null)
				cai.AttachCombo(owner, go);
		}

	    public static bool IsBadDeviceModel()
	    {
	        return true;
	    }

	    /// <summary>
	    /// 指定logicObject 播放冻屏效果
	    /// </summary>
	    /// <param name="owner"></param>
	    /// <param name="duration"></param>
	    public static void AddToFreezingLayer(LogicObj owner, float duration)
		{
            if (IsBadDeviceModel())
            {
                return;
            }

			var cai = App.Game.LogicSceneMgr.Camera.CameraAI as BattleObserveCamAI;
			if (cai != null)
				cai.TweenSpell(owner, duration);
		}

		public BattleObserveCamAI(int id, GameCamera cam) : base(id,cam)
		{

		}

		/// <summary>
		/// param must be a NormalCamAIParam, because it is cast and used without a check. The
		/// height band comes from the start height: at y 7.3, CameraMaxY is 8.3 and the hard cap
		/// CameraMaxY2 is 11.3. The look angle is measured after the position and rotation above
		/// are set.
		/// </summary>
		public override void Active(CameraAIParam param)
		{
			cameraTransform = cam.UnityCamera.transform;
			cam.Orthographic = false;
			NormalCamAIParam normalParam = param as NormalCamAIParam;
			cam.OrthographicSize = normalParam.middleSize;
			cam.Position = normalParam.positon;
			cam.Rotation = normalParam.rotation;
			cam.Near = normalParam.near;
			cam.Far = normalParam.far;

			if (normalParam.OnCameraUpdate != null)
			{
				OnCameraUpdate += normalParam.OnCameraUpdate;
			}

			CameraMaxY = cam.Position.y + 1;
			CameraMaxY2 = CameraMaxY + 3;

			CalculateTanLookDownAngle();

			followArmy = null;
			followFrontWarrior = true;
			jumpCallback = null;
			lastFrontWarrior = null;
		}

		/// <summary>
		/// Setting the event to null drops every subscriber, including the one added in Active, so
		/// each Active must pass its handler again.
		/// </summary>
		public override void DeActive()
		{
			base.DeActive();
			if (cameraMix != null)
			{
				UnityEngine.Object.Destroy(cameraMix);
				cameraMix = null;
			}

			jumpCallback = null;
		    OnCameraUpdate = null;
		}

		//public methods
	    /// <summary>
	    /// 给指定的logicObject 增加摄像机播放冻屏效果
	    /// </summary>
	    /// <param name="owner"></param>
	    /// <param name="duration"></param>
		public void TweenSpell(LogicObj owner, float duration)
		{
			if (null == cam || null == cam.UnityCamera)
			{
				return;
			}

			// The FreezingCamera lookup and the ComboSpells component are made on first use and
			// reused later, also by AttachCombo, which does nothing before then.
			if (null == freezingCamera)
			{
				freezingCamera = GameObject.FindWithTag("FreezingCamera");
			}

			if (null == spellTween)
			{
				spellTween = cam.UnityCamera.gameObject.AddComponent<ComboSpells>();
				spellTween.Initiate(cam.UnityCamera.gameObject, freezingCamera);
			}

			spellTween.Combo(owner, duration);
		}

		public void AttachCombo(LogicObj owner, GameObject go)
		{
			if (null != spellTween)
			{
				spellTween.Attach(owner, go);
			}
		}

		/// <summary>
		/// lookAt is where the view ray meets the terrain. tanLookDownAngle is horizontal distance
		/// over height, and recosLookDownAngle, sqrt(1+tan²), is the length along the view line per
		/// unit of height. A camera 4 up and 3 away gives 0.75 and 1.25. The X limits are lookAt.x
		/// ± 2.1.
		/// </summary>
		private void CalculateTanLookDownAngle()
		{
			var camPos = cameraTransform.position;
			var ray1 = new Ray(camPos, cameraTransform.forward);
			lookAt = App.Game.LogicSceneMgr.GetTerrainInsect(ray1);
			var offset = lookatOffsetX;
			minLookAtX = lookAt.x - offset;
			maxLookAtX = lookAt.x + offset;

			tanLookDownAngle = camPos.y != 0 ? Vector2.Distance(new Vector2(camPos.x, camPos.z), new Vector2(lookAt.x, lookAt.z)) / camPos.y : 0;
			recosLookDownAngle = Mathf.Sqrt((1 + tanLookDownAngle * tanLookDownAngle));
			float a = tanLookDownAngle * CameraMaxY;
			float b = Mathf.Sqrt(a * a + CameraMaxY * CameraMaxY);
			radius = b / tanLookDownAngle;
			circleX = Mathf.Sqrt(b * b + radius * radius);
		}

		public override void LateUpdate()
		{
			if (cameraTransform == null)
			{
				return;
			}

			// A jump blends position and forward linearly over 0.7 s and blocks all other control.
			// Its callback fires once, on the first frame past 0.7 s.
			if (jumpCallback != null)
			{
				jumpTime += Time.deltaTime;
				var w = jumpTime / 0.7f;
				if (w > 1)
				{
					jumpCallback();
					jumpCallback = null;
				}
				else
				{
					cameraTransform.position = jumpStartPosition * (1 - w) + jumpTargetPosition * w;
					cameraTransform.forward = jumpStartForward * (1 - w) + jumpTargetForward * w;
				}
				return;
			}

			if (null != spellTween && spellTween.enabled)
			{
				return;
			}

			// A tween on the camera cancels pending rotation and movement so the two don't fight.
			if (iTween.tweens.Count > 0)
			{
				for (var i = 0; i < iTween.tweens.Count; i++)
				{
					Hashtable hash = iTween.tweens[i];
					GameObject go = (GameObject)hash["target"];
					if (go == cameraTransform.gameObject)
					{
						StopRotate();
						StopMove();
						return;
					}
				}
			}

            bool cameraMoving = false;

            //校正下这个东西.如果底部的话,补僵持0.5        
            if (Input.touchCount == 0)
            {
                // With no fingers down, the height springs back into [CameraMinY, CameraMaxY] at
                // max(0.5, overshoot × ratio) per second. At y 2.0 the overshoot is 0.8 and the
                // speed 4.8. pinchInitDistance is zeroed so the next pinch sets a new baseline.
                if (cam.Position.y < CameraMinY)
                {
                    float diffY = CameraMinY - cam.Position.y;
                    float diffZ = diffY * recosLookDownAngle;
                    float t = Mathf.Max(MinAbsPinchBackSpeed, diffY * MinPinchBackSpeedRatio);
                    float dz = Mathf.Min(App.Clock.DeltaTimeSec * t, diffZ);
                    UpdateCamera(cameraTransform.position.y + dz);
                    cameraMoving = true;
                }
                else if (cam.Position.y > CameraMaxY)
                {
                    float diffY = cam.Position.y - CameraMaxY;
                    float diffZ = diffY * recosLookDownAngle;
                    float t = Mathf.Max(MinAbsPinchBackSpeed, diffY * MaxPinchBackSpeedRatio);
                    float dz = Mathf.Min(App.Clock.DeltaTimeSec * t, diffZ);
                    UpdateCamera(cameraTransform.position.y - dz);
                    cameraMoving = true;
                }
                pinchInitDistance = 0;
            }

		    // The look point moves forward whenever the front warrior passes it. It can also move
		    // back when the previous front warrior has died or, after a first move, when the new
		    // one is more than 2 units behind. The full gap replaces any pending move: lookAt.x 10
		    // and a warrior at 12.5 give 2.5.
		    if (followFrontWarrior)
			{
				var gameState = App.Game.GameStateMgr.ActiveState as Battle3DState;
				var battle = gameState == null ? null : gameState.GetBattleManager();

				if (followArmy == null && battle != null)
				{
					followArmy = battle.ShowingLeftArmy;
				}

				if (followArmy != null)
				{
					var warrior = followArmy.MostFrontWarrior;
					if (warrior != null)
					{
						//起跳：上一个武将有战死时立去看下一个
						bool bfrontChanged = false;
						if (lastFrontWarrior != null && !battle.IsFinished)
						{
							if (lastFrontWarrior.IsDead)
							{
								bfrontChanged = true;
							}

							var diffX = lookAt.x - warrior.WorldX;
                            if (firstMove && diffX > 2f)
                                bfrontChanged = true;
						}

						lastFrontWarrior = warrior;

						//按比例跟随
                        if (bfrontChanged || warrior.WorldX > lookAt.x)
						{
							needMoveValue = warrior.WorldX - lookAt.x;
							moving = true;
						    firstMove = true;
						}
					}
				}
			}

			if (moving)
			{
				//move
				Moving();
			}

			// Rotation runs at twice the remaining angle per second, with a floor of 10: 30° left
			// gives 60°/s, 3° left gives 10°/s. The last step is cut to the remainder so it lands
			// exactly, and UpdateCamera then re-seats the camera at its height.
			if (rotating)
			{
				var leaveRotateValue = needRotateValue - currentRotateValue;

				var rv = leaveRotateValue * 2;
				if (Mathf.Abs(rv) < CameraMinRotateSpeed)
					rv = CameraMinRotateSpeed * Mathf.Sign(leaveRotateValue);
				var r = rv * Time.deltaTime;

				if (Mathf.Abs(r) > Mathf.Abs(leaveRotateValue))
				{
					r = leaveRotateValue;
					leaveRotateValue = 0;
				}

				currentRotateValue += r;
				cameraTransform.RotateAround(lookAt, Vector3.up, r);
				UpdateCamera(cameraTransform.position.y);
                cameraMoving = true;
                if (leaveRotateValue == 0)
				{
					StopRotate();
				}
			}

			// interPinchDistance eases toward the latest finger distance at 20 times the gap per
			// second. The height step scales with forward.y, which is negative when looking down,
			// and with the current height, so spreading fingers lowers the camera. Past CameraMinY
			// or CameraMaxY the step is damped linearly by the overshoot, reaching zero 4 units
			// beyond the low edge or 5 beyond the high one.
			if (pinchInitDistance != 0)
			{
				//pinchdistance normal
				//以前是InitDistance之间距离,现在调整为当前值与距离缓冲值的距离
				var rv2 = pinchDistance - interPinchDistance;
				var rv3 = rv2 * 20 * App.Clock.DeltaTimeSec;
				if (Mathf.Abs(rv3) > Mathf.Abs(rv2))
				{
					rv3 = rv2;
				}
				interPinchDistance += rv3;

				var dy = cameraTransform.forward.y * rv3 * CameraPinchSpeed * cam.Position.y;
				var newDy = recosLookDownAngle * cameraTransform.forward;
				var leftUp = (cam.Position.y - CameraMinY) * newDy;
				var leftBottom = (cam.Position.y - CameraMaxY) * newDy;
				if (dy < leftUp.y && dy < 0)
				{
					dy *= Mathf.Max(0, 1.0f - (leftUp.y - dy) * RecameraLowEdgeY);
				}
				else if (dy > leftBottom.y && dy > 0)
				{
					dy *= Mathf.Max(0, 1.0f - (dy - leftBottom.y) * RecameraHighEdgeY);
				}

				UpdateCamera(cameraTransform.position.y + dy);
                cameraMoving = true;
            }

			// While the camera moves, the mix is paused for 4 s and the idle wait is held at 8 s
			// or more. When the idle wait runs out, a clip starts and the wait is parked at 40 s
			// until the clip's finish callback sets a random 4–16 s.
			if (cameraMix != null)
			{
                if (cameraMoving)
                {
                    if (mixWaitingTime < 8)
                    {
                        mixWaitingTime = 8;
                    }

                    cameraMix.Pause(4);
                }
                else
                {
                	mixWaitingTime -= Time.deltaTime;
                	if (mixWaitingTime < 0)
                	{
                        cameraMix.Play(delegate
                        {
                            mixWaitingTime = UnityEngine.Random.Range(4f, 16f);
                        });
                        mixWaitingTime = 40;
                	}
                }			    
			}

        }

		/// <summary>
		/// Speed is twice the remaining distance per second, with a floor of 0.1. With 2.5 left
		/// that is 5 units/s, or 0.1 per 0.02 s frame. Only lookAt.x changes, and UpdateCamera
		/// carries the camera along. Under 0.01 left, the move stops.
		/// </summary>
		void Moving()
		{
			var ab2dy = System.Math.Abs(needMoveValue);
			var rv = Mathf.Max(ab2dy * CameraFollowSpeedRate, CameraMinFollowSpeed);

			var dy = Mathf.Min(rv * Time.deltaTime, ab2dy);
			if (needMoveValue < 0)
				dy = -dy;
			needMoveValue -= dy;
			if (System.Math.Abs(needMoveValue) < 0.01f)
				StopMove();

			//应该不修改Pos ，只修改源头,影响LookAt
			lookAt.x += dy;

			UpdateCamera(cameraTransform.position.y);
		}

		private void StopRotate()
		{
			rotating = false;
			needRotateValue = 0;
			currentRotateValue = 0;
		}

		private void StopMove()
		{
			moving = false;
			needMoveValue = 0;
		}

        /// <summary>
        /// nextY is clamped, and the camera slides along its line to lookAt to reach that height.
        /// lookAt changes shift the camera by the X delta.
        /// </summary>
        private void UpdateCamera(float nextY)
		{
            // This hard band also holds during spring-back and pinch.
            if (nextY < CameraMinY2)
            {
                nextY = CameraMinY2;
            }
            else if (nextY > CameraMaxY2)
            {
                nextY = CameraMaxY2;
            }

            // The camera stays on its line to lookAt, scaled to the new height, with its x set to
            // lookAt.x. For lookAt (5,0,0), camera (5,4,-3) and nextY 2, the result is (5,2,-1.5).
            // A level line (diffPos.y 0) keeps its offset.
            var diffPos = lookAt - cameraTransform.position;
            if (diffPos.y != 0)
                diffPos *= (lookAt.y - nextY) / diffPos.y;
            diffPos.x = 0;
			//相机始终面向lookAt
            cameraTransform.position = lookAt - diffPos;

			if (OnCameraUpdate != null)
				OnCameraUpdate(cameraTransform.position.x);
		}

		/// <summary>
		/// User rotations and moves add onto whatever is pending and turn off front-warrior
		/// following until the next Active.
		/// </summary>
		public void RotateByUser(float value)
		{
			needRotateValue += value;
			rotating = true;
			followFrontWarrior = false;
		}

		public void MoveByUser(float value)
		{
			needMoveValue += value;
			moving = true;
			followFrontWarrior = false;
		}

		public void PrepareLookScale()
		{
			pinchInitDistance = 0;
		}

		/// <summary>
		/// Only the first call after a reset sets both the baseline and the eased distance; later
		/// calls only update the target.
		/// </summary>
		public void CamLookScale(float distance)
		{
			pinchDistance = distance;
			if (pinchInitDistance == 0)
			{
				interPinchDistance = pinchInitDistance = pinchDistance;
			}
		}

		
		private void SetRenders(GameObject go, bool visible)
		{
			var renders = go.GetComponentsInChildren<Renderer>();
			if (null != renders)
			{
				foreach (var rend in renders)
				{
					rend.enabled = visible;
				}
			}
		}
	}
}
