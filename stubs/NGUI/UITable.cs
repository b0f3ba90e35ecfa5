// Stand-in for NGUI's UITable: places its children down in rows and columns by their widgets' sizes on Reposition.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public int columns;
	public bool hideInactive = true;
	public Vector2 padding = Vector2.zero;
	public bool repositionNow;
	public System.Comparison<Transform> onCustomSort;

	/// <summary>
	/// The children that take a place, sorted by onCustomSort when it is set.
	/// </summary>
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		if (onCustomSort != null) list.Sort(onCustomSort);
		return list;
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	static Vector2 SizeOf(Transform t)
	{
		UIWidget w = t.GetComponent<UIWidget>();
		return w != null ? new Vector2(w.width, w.height) : Vector2.zero;
	}

	/// <summary>
	/// Each column is as wide as its widest child and each row as high as its highest, with padding around each child.
	/// </summary>
	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
		int rows = list.Count == 0 ? 0 : (list.Count + cols - 1) / cols;
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < list.Count; ++i)
		{
			Vector2 size = SizeOf(list[i]);
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], size.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], size.y);
		}
		for (int i = 0; i < list.Count; ++i)
		{
			int col = i % cols;
			int row = i / cols;
			float x = padding.x;
			for (int c = 0; c < col; ++c) x += colWidth[c] + padding.x * 2f;
			float y = padding.y;
			for (int r = 0; r < row; ++r) y += rowHeight[r] + padding.y * 2f;
			Vector3 pos = list[i].localPosition;
			list[i].localPosition = new Vector3(x, -y, pos.z);
		}
	}
}
