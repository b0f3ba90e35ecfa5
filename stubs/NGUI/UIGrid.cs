// Stand-in for NGUI's UIGrid: places its children in cells of a fixed size on Reposition.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
		CellSnap,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool animateSmoothly;
	public bool hideInactive = true;
	public bool repositionNow;

	/// <summary>
	/// The children that take a cell, in order.
	/// </summary>
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		return list;
	}

	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return index < list.Count ? list[index] : null;
	}

	/// <summary>
	/// The child's place among the children that take a cell, or -1.
	/// </summary>
	public int GetIndex(Transform trans)
	{
		return GetChildList().IndexOf(trans);
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		for (int i = 0; i < list.Count; ++i)
		{
			Transform t = list[i];
			Vector3 pos = t.localPosition;
			if (arrangement == Arrangement.CellSnap)
			{
				if (cellWidth > 0) pos.x = Mathf.Round(pos.x / cellWidth) * cellWidth;
				if (cellHeight > 0) pos.y = Mathf.Round(pos.y / cellHeight) * cellHeight;
			}
			else
			{
				int line = maxPerLine > 0 ? i / maxPerLine : 0;
				int cell = maxPerLine > 0 ? i % maxPerLine : i;
				if (arrangement == Arrangement.Horizontal) pos = new Vector3(cellWidth * cell, -cellHeight * line, pos.z);
				else pos = new Vector3(cellWidth * line, -cellHeight * cell, pos.z);
			}
			t.localPosition = pos;
		}
	}
}
