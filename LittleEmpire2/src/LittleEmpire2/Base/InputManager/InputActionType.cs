namespace LittleEmpire2.Base.InputManager
{
	/// <summary>
	/// The ids of the input actions that InputMgr raises, read from InputAction.id.
	/// </summary>
	public class InputActionType
	{
		public const int OnePointClick = 1;
		public const int OnePointPress = 2;
		public const int OnePointDrag = 3;
		public const int OnePointDragEnd = 4;
		public const int OnePointDragExit = 5;
		public const int TwoPointDrag = 6;
		public const int Drag = 7;
		public const int MultiPtDragEnd = 8;
		public const int MultiPtDragEnd2 = 9;
	}
}
