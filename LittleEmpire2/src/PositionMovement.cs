using System;
using System.Collections.Generic;
using VALRORIO.Configs;
using VALRORIO.Data;
using UnityEngine;

/// <summary>
/// Moves this object linearly from FromPosition to ToPosition over Duration seconds after Delay
/// seconds, then calls FinishCallback.
/// </summary>
public class PositionMovement : MonoBehaviour
{
	public Vector3 FromPosition;
	public Vector3 ToPosition;
	public float Duration = 1f;
	public float Delay;
	public Action StartCallback;
	public Action FinishCallback;

	void Start()
	{
		StartCoroutine(MovementCoroutine());
	}

	System.Collections.IEnumerator MovementCoroutine()
	{
		yield return new WaitForSeconds(Delay);

		if(StartCallback != null)
		{
			StartCallback();
		}
		
		var startTime = Time.time;
		var elapsedTime = 0f;
		// Uses <= so the last frame can overshoot past t = 1; Duration of zero moves straight to
		// ToPosition on the first frame.
		while (elapsedTime <= Duration)
		{
			var t = Duration > 0f ? elapsedTime / Duration : 1f;
			transform.position = Vector3.Lerp(FromPosition, ToPosition, t);

			yield return null;

			// Elapsed time is measured from after the delay, so StartCallback runs before any
			// movement.
			elapsedTime = Time.time - startTime;
		}

		transform.position = ToPosition;

		if(FinishCallback != null)
		{
			FinishCallback();
		}
	}
}
