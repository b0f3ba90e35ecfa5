/*
 * Base for camera behaviours: each holds an id, the GameCamera it drives and at most one running
 * Lerp. The LerpTo variants build interpolators from the camera's current transform and start a
 * fresh Lerp, replacing any running one without calling its callback. The base LateUpdate steps
 * the lerp and, once it completes, calls StopLerp(true). A subclass that overrides LateUpdate
 * advances the lerp only if it calls the base.
 */
using System;
using LittleEmpire2;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	public abstract class CameraAIParam {}

	public abstract class CameraAI
	{
		protected int id;
		protected GameCamera cam;
		private Lerp lerp;

		public CameraAI(int id, GameCamera gameCamera)
		{
			this.id = id;
			this.cam = gameCamera;
		}

		public int ID { get { return id; } }
		public GameCamera Camera { get { return cam; } }

		public virtual void Release() {}

		public virtual void LateUpdate()
		{
			if (lerp != null && lerp.Update())
			{
				StopLerp(true);
			}
		}

		public virtual void Active(CameraAIParam param) {}

		public virtual void DeActive() {}

		public void LinearLerpTo(Vector3 position, Quaternion rotation, float duration, System.Action callback)
		{
			lerp = new Lerp();

			var t	= cam.Go.transform;
			PrepareLerp(t, 
				new LinearPositionLerp(t.position, position),
				new LinearRotationLerp(t.rotation, rotation),
				duration, callback, null);
		}
		
		public void BezierLerpTo(Vector3 position, Quaternion rotation, Vector3 controlPoint, float duration, System.Action callback)
		{
			lerp = new Lerp();

			var t	= cam.Go.transform;
			PrepareLerp(t, 
				new BezierPositionLerp(t.position, position, controlPoint),
				new LinearRotationLerp(t.rotation, rotation),
				duration, callback, null);
		}

		public void LerpTo(IPositionLerp positionLerp, IRotationLerp rotationLerp, float duration, System.Action finishedCallback, Lerp.UpdateCallback updateCallback = null)
		{
			lerp = new Lerp();

			var t	= cam.Go.transform;
			PrepareLerp(t, positionLerp, rotationLerp, duration, finishedCallback, updateCallback);
		}

		/// <summary>
		/// With a duration of zero or less, nothing is started and OnStartLerp is not called.
		/// </summary>
		private void PrepareLerp(Transform target, IPositionLerp positionLerp, IRotationLerp rotationLerp, float duration, System.Action finishedCallback, Lerp.UpdateCallback updateCallback)
		{
			if (duration > 0)
			{
				lerp.Start(target, duration, positionLerp, rotationLerp, finishedCallback, updateCallback);
				OnStartLerp();
			}
		}

		/// <summary>
		/// lerp is cleared before the callback runs, so a callback that starts another lerp keeps
		/// it. OnStopLerp runs even when no lerp exists.
		/// </summary>
		public void StopLerp(bool invokeCallback)
		{
			OnStopLerp();
			if (lerp != null)
			{
				var finished = lerp;
				lerp = null;
				if (invokeCallback)
					finished.Execute();
			}
		}

		protected virtual void OnStartLerp() {}
		protected virtual void OnStopLerp() {}
	}
}
