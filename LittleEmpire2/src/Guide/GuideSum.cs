/*
 * Holds one parsed guide: its ordered step list, its forcing mode and the gid it was received
 * under, all set through Init.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Guide
{
	public class GuideSum
	{
		public enum Type
		{
			no_force = 0,
			force = 1,
			force_no_mask = 2,	// 强制性引导，但是不使用遮罩
			optional = 4,		// 可选性引导
		}

		public Type GuideType;
		public int GuideGid;

		public List<GuideItem> GuideList { get; private set; }

		public void Init(List<GuideItem> list, Type type)
		{
			this.GuideList = list;
			this.GuideType = type;
		}
	}
}
