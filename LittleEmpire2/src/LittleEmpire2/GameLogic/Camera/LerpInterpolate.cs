/*
 * Interpolators used by Lerp. Each maps progress in [0,1] to a position or rotation between fixed
 * endpoints, except FocusRotationLerp, which turns toward a direction read from live transforms.
 */
using LittleEmpire2;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	public class LinearPositionLerp : IPositionLerp
	{
		private bool accelerate;
		private Vector3 startPosition;
		private Vector3 targetPosition;

		public LinearPositionLerp(Vector3 startPosition, Vector3 targetPosition, bool accelerate = false)
		{
			this.startPosition = startPosition;
			this.targetPosition = targetPosition;
			this.accelerate = accelerate;
		}

		public Vector3 GetPosition(float progress)
		{
			// Squaring gives an ease-in: progress 0.5 covers 0.25 of the way.
			if (accelerate)
				progress *= progress;
			return Vector3.Lerp(startPosition, targetPosition, progress);
		}
	}

	public class LinearRotationLerp : IRotationLerp
	{
		private Quaternion startRotation;
		private Quaternion targetRotation;

		public LinearRotationLerp(Quaternion startRotation, Quaternion targetRotation)
		{
			this.startRotation = startRotation;
			this.targetRotation = targetRotation;
		}

		public Quaternion GetRotation(float progress)
		{
			return Quaternion.Lerp(startRotation, targetRotation, progress);
		}
	}

	//https://zh.wikipedia.org/wiki/%E8%B2%9D%E8%8C%B2%E6%9B%B2%E7%B7%9A
	public class BezierPositionLerp : IPositionLerp
	{
		private Vector3 startPosition;
		private Vector3 targetPosition;
		private Vector3 controlPoint;

		public BezierPositionLerp(Vector3 startPosition, Vector3 targetPosition, Vector3 controlPoint)
		{
			this.startPosition = startPosition;
			this.targetPosition = targetPosition;
			this.controlPoint = controlPoint;
		}

		//B(t) = (1-t)^2 * P0 + 2(1-t)t*P1 + t^2*P2 	, t = [0,1]
		public Vector3 GetPosition(float t)
		{

			// Two rounds of linear blending give the quadratic curve: at t 0.5 the point is
			// 0.25·start + 0.5·control + 0.25·target.
			var P01 = startPosition * (1 - t) + controlPoint * t;
			var P12 = controlPoint * (1 - t) + targetPosition * t;
			var P = P01 * (1 - t) + P12 * t;

			return P;
		}
	}

	public class FocusRotationLerp : IRotationLerp
	{
		private Quaternion startRotation;
		private Transform sourceTarget;
		private Transform faceTarget;

		public FocusRotationLerp(Quaternion startRotation, Transform sourceTarget, Transform faceTarget)
		{
			this.startRotation = startRotation;
			this.sourceTarget = sourceTarget;
			this.faceTarget = faceTarget;
		}

		/// <summary>
		/// The facing is recomputed from the transforms on every call, so it follows moving
		/// objects. Progress is doubled and Quaternion.Lerp clamps it, so the full turn is reached
		/// at progress 0.5 and held after that.
		/// </summary>
		public Quaternion GetRotation(float progress)
		{
			return Quaternion.Lerp(
				startRotation,
				Quaternion.LookRotation(faceTarget.position - sourceTarget.position),
				progress * 2);
		}
	}
}
