namespace LittleEmpire2.Alliance.SequentialFriendSystem
{
	/// <summary>
	/// The one friend system of a crusade run, made on first use; the crusade screen initialises
	/// it while a run is in progress.
	/// </summary>
	public class SequentialFriendSystem
	{
		private static SequentialFriendSystem singleton;

		public static SequentialFriendSystem GetSingleton()
		{
			if (singleton == null)
			{
				singleton = new SequentialFriendSystem();
			}
			return singleton;
		}

		/// <summary>
		/// Nothing in this tree reads the system's state, so there is nothing to set up.
		/// </summary>
		public void Init()
		{
		}
	}
}
