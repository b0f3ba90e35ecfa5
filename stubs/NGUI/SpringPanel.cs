// Stand-in for NGUI's SpringPanel: moves a panel to a target position over frames, keeping its clip offset on the same content.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	UIPanel mPanel;

	void Start()
	{
		mPanel = GetComponent<UIPanel>();
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		// This stub uses the scaled Time.deltaTime, so at a timeScale of 0 the panel never moves.
		// NGUI's SpringPanel uses RealTime.deltaTime and keeps moving.
		Vector3 after = Vector3.Lerp(before, target, Mathf.Clamp01(strength * Time.deltaTime));
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		transform.localPosition = after;
		if (mPanel != null)
		{
			Vector3 offset = after - before;
			mPanel.clipOffset = new Vector2(mPanel.clipOffset.x - offset.x, mPanel.clipOffset.y - offset.y);
		}
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}
