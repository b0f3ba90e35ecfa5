/*
 * Time-driven interpolation of a transform. Start stores the target, the interpolators and the
 * callbacks. Each Update adds Time.deltaTime and applies position and rotation at clamped
 * progress. Update reports completion, and the owner then calls Execute.
 */
using LittleEmpire2;
using System;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	public class Lerp
	{
		public delegate void UpdateCallback(float process);

		private Transform lerpTarget;
		private float duration;
		private System.Action finishedCallback;
		private UpdateCallback updateCallback;
		private float elapsedTime;
		private IPositionLerp positionLerp;
		private IRotationLerp rotationLerp;

		public void Start(Transform lerpTarget, float duration, IPositionLerp positionLerp, IRotationLerp rotationLerp, Action finishedCallback, UpdateCallback updateCallback = null)
		{
			this.lerpTarget = lerpTarget;
			this.duration = duration;
			this.positionLerp = positionLerp;
			this.rotationLerp = rotationLerp;
			this.finishedCallback = finishedCallback;
			this.updateCallback = updateCallback;
			elapsedTime = 0;
		}

		public bool Update()
		{
			elapsedTime += Time.deltaTime;
			// With duration 0.5, after 0.25 s t is 0.5, and t is capped at 1. A destroyed target
			// skips the transform, but the update callback still runs.
			float t = Mathf.Clamp01(elapsedTime / duration);
			if (lerpTarget)
			{
				if (positionLerp != null)
					lerpTarget.position = positionLerp.GetPosition(t);
				if (rotationLerp != null)
					lerpTarget.rotation = rotationLerp.GetRotation(t);
			}

			if (updateCallback != null)
			{
				updateCallback(t);
			}

			if (t >= 1)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The finished callback runs at most once.
		/// </summary>
		public void Execute()
		{
			if (finishedCallback != null)
			{
				finishedCallback();
				finishedCallback = null;
			}
		}
	}
}
