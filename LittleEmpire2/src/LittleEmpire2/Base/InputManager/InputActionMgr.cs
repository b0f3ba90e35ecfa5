using System.Collections.Generic;

namespace LittleEmpire2.Base.InputManager
{
	/// <summary>
	/// Keeps the registered listeners in prior order and dispatches each action to the active ones.
	/// </summary>
	public class InputActionMgr
	{
		private List<InputActionListener> listeners = new List<InputActionListener>();

		public void RegisterListener(InputActionListener listener)
		{
			if (listeners.Contains(listener))
			{
				return;
			}
			int i = 0;
			while (i < listeners.Count && listeners[i].prior <= listener.prior)
			{
				i++;
			}
			listeners.Insert(i, listener);
		}

		public void UnRegisterListener(InputActionListener listener)
		{
			listeners.Remove(listener);
		}

		public void Dispatch(InputAction action)
		{
			// A copy, so that a callback may register or unregister listeners.
			foreach (InputActionListener listener in listeners.ToArray())
			{
				if (listener.active && listener.callBack != null)
				{
					listener.callBack(action);
				}
			}
		}
	}
}
