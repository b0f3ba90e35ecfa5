/// <summary>
/// The token of the channel's login, kept until the game logs in with it.
/// </summary>
public static class ChannelTokenHelper
{
	public static string token;

	public static void Clear()
	{
		token = null;
	}
}
