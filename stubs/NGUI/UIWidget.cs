// Stand-in for NGUI's UIWidget: a widget's colour, size, depth, pivot and anchors, held as state; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	/// <summary>
	/// One side's anchor: the target it follows and the offset from it.
	/// </summary>
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;
	}

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth;
	public int width = 100;
	public int height = 100;
	public bool autoResizeBoxCollider;
	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint();

	protected bool mChanged = true;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	/// <summary>
	/// The nearest widget above this one in the hierarchy, or null.
	/// </summary>
	public UIWidget parent
	{
		get { return transform.parent != null ? NGUITools.FindInParents<UIWidget>(transform.parent.gameObject) : null; }
	}

	public bool isChanged
	{
		get { return mChanged; }
	}

	public virtual void MarkAsChanged()
	{
		mChanged = true;
	}

	public void SetDirty()
	{
		MarkAsChanged();
	}

	/// <summary>
	/// Anchors all four sides to the target.
	/// </summary>
	public void SetAnchor(Transform t)
	{
		leftAnchor.target = t;
		rightAnchor.target = t;
		bottomAnchor.target = t;
		topAnchor.target = t;
	}
}
