using UnityEngine;

namespace Guide
{
	/// <summary>
	/// Where a guide's arrow goes: on its target's centre, sized like the target's widget, else
	/// like its box collider.
	/// </summary>
	public abstract partial class GuideUI
	{
		protected void CaculateTargetPosSize(GameObject target, out Vector3 position, out int width, out int height)
		{
			position = target.transform.position;
			UIWidget widget = target.GetComponent<UIWidget>();
			if (widget != null)
			{
				width = widget.width;
				height = widget.height;
				return;
			}
			BoxCollider box = target.GetComponent<BoxCollider>();
			if (box != null)
			{
				position = target.transform.TransformPoint(box.center);
				width = Mathf.RoundToInt(box.size.x);
				height = Mathf.RoundToInt(box.size.y);
				return;
			}
			width = 0;
			height = 0;
		}
	}
}
