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
	/// The box around the widgets under the view, about the view's own position.
	/// </summary>
	public Bounds bounds
	{
		get
		{
			UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
			if (widgets == null || widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
			Bounds b = new Bounds();
			for (int i = 0; i < widgets.Length; ++i)
			{
				Vector3 p = widgets[i].transform.position - transform.position;
				Vector4 e = widgets[i].localEdges;
				Bounds wb = new Bounds();
				wb.SetMinMax(new Vector3(p.x + e.x, p.y + e.y, p.z), new Vector3(p.x + e.z, p.y + e.w, p.z));
				if (i == 0) b = wb;
				else b.Encapsulate(wb);
			}
			return b;
		}
	}

	/// <summary>
	/// Puts the content at a share (0 to 1) of the way along its scrollable size.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		SaveStart();
		Vector3 size = bounds.size;
		Vector3 target = mStartPosition;
		if (canMoveHorizontally) target.x -= Mathf.Clamp01(x) * Mathf.Max(0f, size.x - panel.width);
		if (canMoveVertically) target.y += Mathf.Clamp01(y) * Mathf.Max(0f, size.y - panel.height);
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
		float d = delta * 25f;
		MoveRelative(canMoveVertically ? new Vector3(0f, d, 0f) : new Vector3(d, 0f, 0f));
	}
}
