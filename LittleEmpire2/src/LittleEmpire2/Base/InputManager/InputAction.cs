/*
 * Each subclass fixes its id in its call to the base constructor, so the id tells which kind of
 * action it is, and the positions are in screen pixels as InputMgr reads them from the mouse. A
 * drag's end has no subclass: InputMgr raises it as a bare InputAction with the OnePointDragEnd
 * id.
 */
using UnityEngine;

namespace LittleEmpire2.Base.InputManager
{
	/// <summary>
	/// One input event: its InputActionType id; the subclasses carry the screen positions.
	/// </summary>
	public class InputAction
	{
		public int id;

		public InputAction(int id)
		{
			this.id = id;
		}

		public override string ToString()
		{
			// For example "IA_OnePointClick(1)", or "InputAction(4)" for a drag's end.
			return GetType().Name + "(" + id + ")";
		}
	}

	public class IA_OnePointClick : InputAction
	{
		public Vector2 pos;
		public IA_OnePointClick(Vector2 pos) : base(InputActionType.OnePointClick) { this.pos = pos; }
	}

	public class IA_OnePointPress : InputAction
	{
		public Vector2 pos;
		public IA_OnePointPress(Vector2 pos) : base(InputActionType.OnePointPress) { this.pos = pos; }
	}

	public class IA_OnePointDrag : InputAction
	{
		public Vector2 pos;
		/// <summary>
		/// The move since the last drag action (or the press).
		/// </summary>
		public Vector2 deltaPos;
		/// <summary>
		/// The first drag after a press starts from the press point, so its deltaPos is always
		/// longer than InputMgr's 5-pixel drag threshold.
		/// </summary>
		public IA_OnePointDrag(Vector2 pos, Vector2 deltaPos) : base(InputActionType.OnePointDrag) { this.pos = pos; this.deltaPos = deltaPos; }
	}

	public class IA_OnePointDragExit : InputAction
	{
		public Vector2 pos;
		public IA_OnePointDragExit(Vector2 pos) : base(InputActionType.OnePointDragExit) { this.pos = pos; }
	}

	public class IA_TwoPointDrag : InputAction
	{
		public Vector2 pos0;
		public Vector2 pos1;
		public IA_TwoPointDrag(Vector2 pos0, Vector2 pos1) : base(InputActionType.TwoPointDrag) { this.pos0 = pos0; this.pos1 = pos1; }
	}
}
