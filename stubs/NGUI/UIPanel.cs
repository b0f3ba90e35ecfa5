// Stand-in for NGUI's UIPanel: the alpha, depth and clip region of the widgets under it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public enum Clipping
	{
		None,
		SoftClip,
		ConstrainButDontClip,
	}

	public Clipping clipping = Clipping.None;
	public int depth;
	public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
	public Vector2 clipOffset = Vector2.zero;
	public Vector2 clipSoftness = new Vector2(4f, 4f);

	float mAlpha = 1f;
	bool mChanged;

	public float alpha
	{
		get { return mAlpha; }
		set { float a = Mathf.Clamp01(value); if (a != mAlpha) { mAlpha = a; SetDirty(); } }
	}

	public Transform cachedTransform
	{
		get { return transform; }
	}

	public GameObject cachedGameObject
	{
		get { return gameObject; }
	}

	public float width
	{
		get { return baseClipRegion.z; }
	}

	public float height
	{
		get { return baseClipRegion.w; }
	}

	/// <summary>
	/// Whether the widget overlaps the clip region, moved by the clip offset; always when the panel does not clip.
	/// </summary>
	public bool IsVisible(UIWidget w)
	{
		if (clipping == Clipping.None) return true;
		Vector3 pos = transform.InverseTransformPoint(w.transform.position);
		Vector4 edges = w.localEdges;
		float cx = baseClipRegion.x + clipOffset.x;
		float cy = baseClipRegion.y + clipOffset.y;
		float hw = baseClipRegion.z * 0.5f;
		float hh = baseClipRegion.w * 0.5f;
		return pos.x + edges.z > cx - hw && pos.x + edges.x < cx + hw && pos.y + edges.w > cy - hh && pos.y + edges.y < cy + hh;
	}

	/// <summary>
	/// The clip region: its centre and its size.
	/// </summary>
	public void SetRect(float x, float y, float width, float height)
	{
		baseClipRegion = new Vector4(x, y, width, height);
		SetDirty();
	}

	public void SetDirty()
	{
		mChanged = true;
	}
}
