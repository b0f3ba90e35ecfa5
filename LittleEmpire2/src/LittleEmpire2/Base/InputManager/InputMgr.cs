using System;
using UnityEngine;

namespace LittleEmpire2.Base.InputManager
{
	/// <summary>
	/// Turns the pointer and the back key into input actions each frame: a press and release
	/// without moving is a click, a move while pressed is a drag, its release the drag's end.
	/// </summary>
	public class InputMgr
	{
		/// <summary>
		/// When false, a pointer over an NGUI widget does not reach the scene's listeners.
		/// </summary>
		public static bool ForceUIPenerate = false;
		/// <summary>
		/// The NGUI object dragged last, set by the widgets that drag.
		/// </summary>
		public static GameObject LastDragedNGUIObject;

		private const float DragThreshold = 5f;

		private InputActionMgr actionMgr = new InputActionMgr();
		private bool pressed;
		private bool dragging;
		private Vector2 pressPos;
		private Vector2 lastPos;

		public InputActionMgr ActionMgr { get { return actionMgr; } }

		public event Action OnAndroidBackButton;

		public void Update()
		{
			if (Input.GetKeyDown(KeyCode.Escape) && OnAndroidBackButton != null)
			{
				OnAndroidBackButton();
			}

			Vector2 pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			if (Input.GetMouseButtonDown(0))
			{
				if (!ForceUIPenerate && UICamera.hoveredObject != null)
				{
					return;
				}
				pressed = true;
				dragging = false;
				pressPos = pos;
				lastPos = pos;
				actionMgr.Dispatch(new IA_OnePointPress(pos));
			}
			else if (pressed && Input.GetMouseButton(0))
			{
				if (dragging || Vector2.Distance(pos, pressPos) > DragThreshold)
				{
					dragging = true;
					actionMgr.Dispatch(new IA_OnePointDrag(pos, pos - lastPos));
					lastPos = pos;
				}
			}
			else if (pressed)
			{
				pressed = false;
				if (dragging)
				{
					actionMgr.Dispatch(new InputAction(InputActionType.OnePointDragEnd));
					actionMgr.Dispatch(new IA_OnePointDragExit(pos));
				}
				else
				{
					actionMgr.Dispatch(new IA_OnePointClick(pos));
				}
				dragging = false;
			}
		}
	}
}
