// Stand-in for NGUI's UICamera: the event camera's global delegates and the current touch; Notify raises an event on an object.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);

	/// <summary>
	/// One touch or the mouse: where it is and how far it moved last.
	/// </summary>
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
	}

	public static Camera currentCamera;
	public static MouseOrTouch currentTouch;
	public static GameObject hoveredObject;

	public static VoidDelegate onClick;
	public static VoidDelegate onDragStart;
	public static VectorDelegate onDrag;
	public static ObjectDelegate onDragOver;
	public static ObjectDelegate onDragOut;
	public static VoidDelegate onDragEnd;
	public static ObjectDelegate onDrop;

	public LayerMask eventReceiverMask = -1;

	public static bool IsHighlighted(GameObject go)
	{
		return go != null && hoveredObject == go;
	}

	/// <summary>
	/// Raises the named event on the object, first handing a click to the global onClick.
	/// </summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		if (funcName == "OnClick" && onClick != null) onClick(go);
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
