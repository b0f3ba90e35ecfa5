namespace LittleEmpire2.GameLogic.GameState
{
	/// <summary>
	/// The mask shown while GameStateMgr switches scenes: up from the scene load until the new
	/// state has entered, or until a state that loads more closes it itself.
	/// </summary>
	public static class SwitchingState
	{
		private static bool maskActive;

		public static bool IsMaskActive()
		{
			return maskActive;
		}

		public static void OpenSwitching()
		{
			maskActive = true;
		}

		public static void CloseSwitchingManually()
		{
			maskActive = false;
		}
	}
}
