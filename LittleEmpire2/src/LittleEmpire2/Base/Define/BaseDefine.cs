using System;

namespace LittleEmpire2.Base.Define
{
	/// <summary>
	/// Values the client is built with. The game server's address is a setting: the environment
	/// variable GAME_SERVER_URL, else a server on this machine.
	/// </summary>
	public class BaseDefine
	{
		public static readonly string HTTP_SERVER_URL = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://localhost:8080/";
	}
}
