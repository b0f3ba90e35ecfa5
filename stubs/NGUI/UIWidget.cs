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

	/// <summary>
	/// A widget's start hands on to OnStart, which derived widgets override.
	/// </summary>
	protected void Start()
	{
		OnStart();
	}

	protected virtual void OnStart()
	{
	}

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

	public Transform cachedTransform
	{
		get { return transform; }
	}

	/// <summary>
	/// Shown: enabled, active, not transparent and, under a clipping panel, inside its clip region.
	/// </summary>
	public bool isVisible
	{
		get
		{
			if (!enabled || !gameObject.activeInHierarchy || alpha < 0.001f) return false;
			UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
			return panel == null || panel.IsVisible(this);
		}
	}

	/// <summary>
	/// The widget's left, bottom, right and top edges about its own position, by its pivot.
	/// </summary>
	internal Vector4 localEdges
	{
		get
		{
			int col = (int)pivot % 3;
			int row = (int)pivot / 3;
			float left = -width * 0.5f * col;
			float top = height * 0.5f * row;
			return new Vector4(left, top - height, left + width, top);
		}
	}

	/// <summary>
	/// Puts the widget on whole units.
	/// </summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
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
