// Stand-in for NGUI's TweenAlpha: tweens the alpha of the object's widget or panel.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIWidget mWidget;
	UIPanel mPanel;

	void Cache()
	{
		if (mWidget == null) mWidget = GetComponent<UIWidget>();
		if (mWidget == null && mPanel == null) mPanel = GetComponent<UIPanel>();
	}

	public float value
	{
		get
		{
			Cache();
			if (mWidget != null) return mWidget.alpha;
			return mPanel != null ? mPanel.alpha : 1f;
		}
		set
		{
			Cache();
			if (mWidget != null) mWidget.alpha = value;
			else if (mPanel != null) mPanel.alpha = value;
		}
	}

	public float alpha
	{
		get { return value; }
		set { this.value = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}
