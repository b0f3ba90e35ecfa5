/*
 * Walks a soldier in a straight line between two points at a fixed speed while its walk animation
 * plays, then destroys the soldier's object. Walk stores both endpoints and starts the coroutine
 * that does the moving.
 */
using System;
using System.Collections;
using UnityEngine;

public class CrusadeSoldier : MonoBehaviour
{
	private const string WalkAnimationName = "walk";
	private Vector3 fromPosition;
	private Vector3 toPosition;
	private float WalkSpeed = 4.5f;

	public void Walk(Vector3 fromPosition, Vector3 toPosition)
	{
		this.fromPosition = fromPosition;
		this.toPosition = toPosition;
		base.GetComponent<Animator>().Play("walk");
		base.StartCoroutine(this.WalkCoroutine());
	}

	private IEnumerator WalkCoroutine()
	{
		if (this.toPosition != this.fromPosition)
		{
			Vector3 fromToVector = this.toPosition - this.fromPosition;
			float distance = fromToVector.magnitude;
			// Travel time is distance over speed, for example 9 units / 4.5 = 2 seconds, and t is
			// the elapsed time divided by it.
			float duration = distance / this.WalkSpeed;
			float startTime = Time.time;
			base.transform.LookAt(this.toPosition - this.fromPosition + base.transform.position);
			float t = 0f;
			while (t < 1f)
			{
				base.transform.position = Vector3.Lerp(this.fromPosition, this.toPosition, t);
				yield return null;
				t = (Time.time - startTime) / duration;
			}
		}
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}
}
