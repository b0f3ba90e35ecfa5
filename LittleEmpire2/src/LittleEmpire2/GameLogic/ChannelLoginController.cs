namespace LittleEmpire2.GameLogic
{
	/// <summary>
	/// What the channel's login left for the game: the server-list reply and the credentials it
	/// got, read once by the download and login states, and the channel's token.
	/// </summary>
	public class ChannelLoginController
	{
		private static ChannelLoginController instance = new ChannelLoginController();

		public static rpc.PBGetServerListMessage2 CachedGetServerListMessageRespone;
		public static string CachedNewUserPassword = string.Empty;
		public static string LoginCachedEmail = string.Empty;
		public static string LoginCachedPassword = string.Empty;

		/// <summary>
		/// The channel's login token: comma-separated "name":"value" pairs.
		/// </summary>
		public string cachedChannelToken = string.Empty;

		public static ChannelLoginController Instance
		{
			get { return instance; }
		}
	}
}
