// Stand-in for NGUI's UIScrollView: moves its panel's content by drags, scrolls and drag amounts, and back to the start on ResetPosition.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
		Custom,
	}

	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public float scrollWheelFactor = 0.25f;
	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;

	UIPanel mPanel;
	Vector3 mStartPosition;
	Vector2 mStartOffset;
	bool mStartSaved;
	bool mPressed;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
			{
				mPanel = GetComponent<UIPanel>();
				if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
			}
			return mPanel;
		}
	}

	public bool canMoveHorizontally
	{
		get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; }
	}

	public bool canMoveVertically
	{
		get { return movement == Movement.Vertical || movement == Movement.Unrestricted; }
	}

	void SaveStart()
	{
		if (mStartSaved) return;
		mStartSaved = true;
		mStartPosition = transform.localPosition;
		mStartOffset = panel.clipOffset;
	}

	void Awake()
	{
		SaveStart();
	}

	/// <summary>
	/// Moves the content by the offset along the axes it may move on, shifting the clip offset the other way.
	/// </summary>
	public void MoveRelative(Vector3 relative)
	{
		SaveStart();
		if (!canMoveHorizontally) relative.x = 0f;
		if (!canMoveVertically) relative.y = 0f;
		transform.localPosition = transform.localPosition + relative;
		panel.clipOffset = new Vector2(panel.clipOffset.x - relative.x, panel.clipOffset.y - relative.y);
	}

	/// <summary>
	/// How far the widgets under the view reach beyond the panel's clip region, across and down.
	/// </summary>
	Vector2 ScrollableSize()
	{
		UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
		if (widgets == null || widgets.Length == 0) return Vector2.zero;
		float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
		foreach (UIWidget w in widgets)
		{
			Vector3 p = w.transform.position - transform.position;
			minX = Mathf.Min(minX, p.x - w.width * 0.5f);
			maxX = Mathf.Max(maxX, p.x + w.width * 0.5f);
			minY = Mathf.Min(minY, p.y - w.height * 0.5f);
			maxY = Mathf.Max(maxY, p.y + w.height * 0.5f);
		}
		return new Vector2(Mathf.Max(0f, maxX - minX - panel.width), Mathf.Max(0f, maxY - minY - panel.height));
	}

	/// <summary>
	/// Puts the content at a share (0 to 1) of the way along its scrollable size.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		SaveStart();
		Vector2 size = ScrollableSize();
		Vector3 target = mStartPosition;
		if (canMoveHorizontally) target.x -= Mathf.Clamp01(x) * size.x;
		if (canMoveVertically) target.y += Mathf.Clamp01(y) * size.y;
		MoveRelative(target - transform.localPosition);
	}

	public void ResetPosition()
	{
		SaveStart();
		transform.localPosition = mStartPosition;
		panel.clipOffset = mStartOffset;
	}

	public void Press(bool pressed)
	{
		if (pressed == mPressed) return;
		mPressed = pressed;
		if (pressed && onDragStarted != null) onDragStarted();
		if (!pressed && onDragFinished != null) onDragFinished();
	}

	/// <summary>
	/// Moves the content by the current touch's movement.
	/// </summary>
	public void Drag()
	{
		if (UICamera.currentTouch != null) MoveRelative(new Vector3(UICamera.currentTouch.delta.x, UICamera.currentTouch.delta.y, 0f));
	}

	public void Scroll(float delta)
	{
		float d = delta * scrollWheelFactor * 100f;
		MoveRelative(canMoveVertically ? new Vector3(0f, d, 0f) : new Vector3(d, 0f, 0f));
	}
}
