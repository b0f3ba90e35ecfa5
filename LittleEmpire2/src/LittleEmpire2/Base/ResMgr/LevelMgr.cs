using UnityEngine;

namespace LittleEmpire2.Base.ResMgr
{
	/// <summary>
	/// Loads the game's scenes by name.
	/// </summary>
	public static class LevelMgr
	{
		/// <summary>
		/// Adds the scene to the one that is open, keeping its objects; a coroutine that yields the
		/// operation waits until the scene is in.
		/// </summary>
		public static AsyncOperation LoadAdditiveAsync(string name)
		{
			return Application.LoadLevelAdditiveAsync(name);
		}
	}
}
