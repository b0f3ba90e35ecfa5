using System;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	/// <summary>
	/// The city camera: a drag pans it over the ground and it glides on after the finger lifts, a
	/// pinch moves it along its view, it turns about the point it looks at, and it can circle a
	/// building once. A constrain keeps the pan inside a rectangle of the ground.
	/// </summary>
	public class NormalCamAI : CameraAI
	{
		public enum SurroundState
		{
			NotSurrounding,
			Sourounding,
			Pause,
		}

		/// <summary>
		/// The rectangle (x and z) the camera's base may move in, the heights its zoom stays
		/// between, and the ground plane the pan follows.
		/// </summary>
		public class Constrain
		{
			public Rect cameraBaseBound;
			public float CameraMinY;
			public float CameraMaxY;
			public Plane plane = new Plane(Vector3.up, Vector3.zero);
		}

		private const float SurroundDuration = 4f;

		private static NormalCamAI current;

		public SurroundState CameraSurroundState = SurroundState.NotSurrounding;
		public bool PinchBackFlag;
		public bool ChangeViewBegin;
		public bool SelectionCameraEnable = true;
		/// <summary>
		/// 1 in the normal view, -1 once ChangeView has turned the camera round.
		/// </summary>
		public int rotateFlag = 1;

		private NormalCamAIParam param = new NormalCamAIParam();
		private Constrain constrain;
		private Vector3 velocity;
		private float lookScaleStart = -1f;
		private Vector3 lookScaleStartPos;
		private Vector3 surroundCenter;
		private float surroundTime;
		private Action surroundCallback;

		public NormalCamAI(int id, GameCamera gameCamera) : base(id, gameCamera)
		{
		}

		public static bool IsSourounding()
		{
			return current != null && current.CameraSurroundState == SurroundState.Sourounding;
		}

		/// <summary>
		/// A NormalCamAIParam places the camera; any other parameter leaves it where it is.
		/// </summary>
		public override void Active(CameraAIParam aiParam)
		{
			NormalCamAIParam normalParam = aiParam as NormalCamAIParam;
			if (normalParam != null)
			{
				param = normalParam;
				cam.Go.transform.localPosition = normalParam.positon;
				cam.Go.transform.localRotation = normalParam.rotation;
				cam.Near = normalParam.near;
				cam.Far = normalParam.far;
			}
			current = this;
		}

		public override void DeActive()
		{
			if (current == this)
			{
				current = null;
			}
		}

		public void SetConstrain(Constrain constrain)
		{
			this.constrain = constrain;
		}

		/// <summary>
		/// The camera may pan anywhere again.
		/// </summary>
		public void ResetConstrain()
		{
			constrain = null;
		}

		/// <summary>
		/// Pans by the drag from one screen point to the next: the ground point under the finger
		/// stays under it.
		/// </summary>
		public void CamMove(Vector2 from, Vector2 to)
		{
			Vector3 a, b;
			if (!GroundPoint(from, out a) || !GroundPoint(to, out b))
			{
				return;
			}
			Vector3 delta = (a - b) * param.moveSpeed;
			MoveBy(delta);
			velocity = delta / Mathf.Max(Time.deltaTime, 0.001f);
		}

		public void StopMoveCam()
		{
			velocity = Vector3.zero;
		}

		public void PrepareLookScale()
		{
			lookScaleStart = -1f;
		}

		/// <summary>
		/// Zooms by the pinch: the first call after PrepareLookScale takes the fingers' distance
		/// as the start, later calls move along the view by how much it has changed.
		/// </summary>
		public void CamLookScale(float distance)
		{
			if (lookScaleStart < 0)
			{
				lookScaleStart = distance;
				lookScaleStartPos = cam.Position;
				return;
			}
			Transform t = cam.Go.transform;
			Vector3 pos = lookScaleStartPos + t.forward * ((distance - lookScaleStart) * param.scaleSpeed);
			if (constrain != null && (pos.y < constrain.CameraMinY || pos.y > constrain.CameraMaxY))
			{
				return;
			}
			t.position = pos;
		}

		/// <summary>
		/// Turns the camera by the angle (degrees) about the vertical through the point it looks
		/// at.
		/// </summary>
		public void RotateCam(float angle)
		{
			Vector3 center;
			if (!GroundPoint(new Vector2(Screen.width / 2f, Screen.height / 2f), out center))
			{
				center = cam.Position;
			}
			cam.Go.transform.RotateAround(center, Vector3.up, angle);
		}

		public void ChangeView()
		{
			RotateCam(180f);
			rotateFlag = -rotateFlag;
		}

		public void SetCacheSurroundingCenterPosition(Vector3 center)
		{
			surroundCenter = center;
		}

		/// <summary>
		/// Circles the camera once round the point, then calls back.
		/// </summary>
		public void PlaySurroundingEffect(Vector3 center, Action callback)
		{
			surroundCenter = center;
			surroundTime = 0;
			surroundCallback = callback;
			CameraSurroundState = SurroundState.Sourounding;
		}

		public override void LateUpdate()
		{
			base.LateUpdate();
			if (CameraSurroundState == SurroundState.Sourounding)
			{
				float step = Mathf.Min(Time.deltaTime, SurroundDuration - surroundTime);
				cam.Go.transform.RotateAround(surroundCenter, Vector3.up, 360f * step / SurroundDuration);
				surroundTime += step;
				if (surroundTime >= SurroundDuration)
				{
					CameraSurroundState = SurroundState.NotSurrounding;
					Action callback = surroundCallback;
					surroundCallback = null;
					if (callback != null)
					{
						callback();
					}
				}
			}
			else if (velocity.sqrMagnitude > 0.0001f)
			{
				MoveBy(velocity * Time.deltaTime);
				// moveAcceler is negative: the glide slows by that share a frame.
				velocity *= Mathf.Clamp01(1f + param.moveAcceler * 10f);
			}
		}

		private void MoveBy(Vector3 delta)
		{
			delta.y = 0;
			Vector3 pos = cam.Position + delta;
			if (constrain != null)
			{
				Rect r = constrain.cameraBaseBound;
				pos.x = Mathf.Clamp(pos.x, r.xMin, r.xMax);
				pos.z = Mathf.Clamp(pos.z, r.yMin, r.yMax);
			}
			cam.Position = pos;
		}

		private bool GroundPoint(Vector2 screenPos, out Vector3 point)
		{
			Ray ray = cam.UnityCamera.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
			Plane plane = constrain != null ? constrain.plane : new Plane(Vector3.up, Vector3.zero);
			float enter;
			if (plane.Raycast(ray, out enter))
			{
				point = ray.GetPoint(enter);
				return true;
			}
			point = Vector3.zero;
			return false;
		}
	}
}
