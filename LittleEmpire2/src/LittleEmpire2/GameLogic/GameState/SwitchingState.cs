using UnityEngine;

namespace LittleEmpire2.GameLogic.GameState
{
	/// <summary>
	/// The state between two scenes (ST_SWITCHING): GameStateMgr enters it to load the next state's
	/// scene under the switching mask, and it enters that state once the scene has loaded. The mask
	/// stays up until the new state has entered, or until a state that loads more closes it itself.
	/// </summary>
	public class SwitchingState : GameState
	{
		private static bool maskActive;
		private GameState next;
		private GameStateParam nextParam;

		public SwitchingState(int id)
			: base(id)
		{
		}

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

		internal void Load(GameState state, GameStateParam param)
		{
			next = state;
			nextParam = param;
			OpenSwitching();
			Application.LoadLevel(param.Scene);
		}

		public override void Update()
		{
			if (!Application.isLoadingLevel)
			{
				Mgr.Enter(next, nextParam);
			}
		}
	}
}
