// Stand-in for NGUI's UIRoot: the top of a UI tree, scaling its content to a fixed height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;

	/// <summary>
	/// UI units for each screen pixel under the object's root.
	/// </summary>
	public static float GetPixelSizeAdjustment(GameObject go)
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(go);
		return root != null && Screen.height > 0 ? (float)root.manualHeight / Screen.height : 1f;
	}
}
