namespace LittleEmpire2.Base.InputManager
{
	/// <summary>
	/// A receiver of input actions: while active, InputActionMgr hands it each action, listeners of
	/// a lower prior first.
	/// </summary>
	public class InputActionListener
	{
		public delegate void InputActionCallBack(InputAction action);

		public bool active;
		public InputActionPrior prior;
		public InputActionCallBack callBack;
	}
}
