// Stand-in for NGUI's TweenTransform: tweens position, rotation and scale from one transform's to another's.
using UnityEngine;

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	Vector3 mPos;
	Quaternion mRot;
	Vector3 mScale;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		if (to == null) return;
		if (from == null)
		{
			// Unlike NGUI, this stub makes a new object holding the start pose to lerp from.
			from = new GameObject(name + " From").transform;
			from.position = mPos;
			from.rotation = mRot;
			from.localScale = mScale;
		}
		transform.position = from.position * (1f - factor) + to.position * factor;
		transform.localScale = from.localScale * (1f - factor) + to.localScale * factor;
		transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
	}

	public static TweenTransform Begin(GameObject go, float duration, Transform to)
	{
		TweenTransform comp = Begin<TweenTransform>(go, duration);
		comp.mPos = go.transform.position;
		comp.mRot = go.transform.rotation;
		comp.mScale = go.transform.localScale;
		comp.from = null;
		comp.to = to;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}
