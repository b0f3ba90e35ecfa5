using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using LittleEmpire2;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

// The shared login of the job tests: the game server's stand-in run in-process on loopback with a fresh copy of
// its shipped data, then the program's start as stubs/Player runs it (the channel's sign-in, Main) and the taps.
internal sealed class Session : IDisposable
{
	// The server's address, the setting GAME_SERVER_URL of this test process: a free port on loopback.
	public static readonly string Url;

	public readonly GameServer Server;
	public readonly string DataFolder;

	static Session()
	{
		var port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		Url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
		port.Stop();
	}

	// Before the game reads its settings.
	[ModuleInitializer]
	internal static void SetServerUrl()
	{
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", Url);
	}

	public Session()
	{
		DataFolder = Path.Combine(Path.GetTempPath(), "GameServerData-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(DataFolder);
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "GameServerData")))
			File.Copy(file, Path.Combine(DataFolder, Path.GetFileName(file)));
		// A new device: its saved files in a folder of its own.
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(DataFolder, "Device", "Data"));
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(DataFolder, "Device", "PersistentData"));
		Server = new GameServer(Url, DataFolder);
		Server.Start();
	}

	// The reply data of one action, in JSON with the contracts' field names (read by the server at each request).
	public void Reply(string action, string json)
	{
		// Whole or not at all, as the server may be reading it.
		string file = Path.Combine(DataFolder, action + ".json");
		File.WriteAllText(file + ".tmp", json);
		File.Move(file + ".tmp", file, true);
	}

	// The last message of that action that the server got, once it has got one and the game has handled the reply
	// (null after 20 s).
	public rpc.PBBaseMessage Sent(rpc.PBBaseMessage.Action action)
	{
		Until(() => { lock (Server.Received) return Server.Received.Any(m => m.action == action); });
		Answered();
		lock (Server.Received)
			return Server.Received.LastOrDefault(m => m.action == action);
	}

	// The start as the Player makes it: the channel's sign-in, then Main, until the game has started.
	public void Start()
	{
		App.Destroy();
		// The login state's first entry (once a process) takes the channel's server list.
		typeof(LoginState).GetField("firstEnter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		// No session token yet, and no level loaded or loading.
		LittleEmpire2.GameLogic.DataSystem.DataSysUser.Token = null;
		foreach (string level in new[] { "s_LoadedLevel", "s_LevelToLoad" })
			typeof(EngineLoop).GetField(level, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// The storage folders (the cache that the voice chat writes to) of this device, not of a game before.
		typeof(LittleEmpire2.GameLogic.Storage.StorageConfig).GetField("config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Program.Install();
		ChannelLogin.Run(Url);
		new GameObject("Main").AddComponent<Main>();
		Until(() => App.Instance != null && App.Game != null);
		StartTests.RegisterFrames();
	}

	// The start, the login screen, then the quick login's tap, until the home city and its main UI.
	public void Login()
	{
		Start();
		Until(() => App.Game.GameStateMgr.ActiveState is LoginState);
		Do("button QuickLogin");
		Until(() => App.Game.GameStateMgr.ActiveState is HomeState && App.Game.GUIFrameMgr.GetFrame(GUIFrameID.MainUIFrame).IsActive);
	}

	// One line of the device's input, as the Player takes it.
	public string Do(string line)
	{
		return PlayerInput.Run(line);
	}

	// Runs frames until the game has no request out: the replies that it waits for are in and handled.
	public static bool Answered()
	{
		return Until(() => App.Instance == null || App.HttpManager.State != HttpManagerBase.SendingState.Sending);
	}

	// Runs frames (with the network's replies coming in between) until the condition holds; false after 20 s.
	public static bool Until(Func<bool> condition)
	{
		var clock = Stopwatch.StartNew();
		while (!condition())
		{
			if (clock.Elapsed.TotalSeconds > 20)
				return false;
			EngineLoop.Step(0.05f);
			System.Threading.Thread.Sleep(5);
		}
		return true;
	}

	// The game ends with its scene: every object goes (Main's going ends App) but the singletons, which live as
	// long as the process (one that goes says the application is quitting).
	static bool IsSingleton(MonoBehaviour b)
	{
		for (Type t = b.GetType(); t != null; t = t.BaseType)
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Singleton<>))
				return true;
		return false;
	}

	public void Dispose()
	{
		// No reply of this game comes into the next.
		Answered();
		Server.Stop();
		// No screen stays open for the next game: the frames live as long as the process, as GUIFrameID makes them.
		if (App.Instance != null && App.Game != null)
			foreach (GUIFrameID.GUIFrameConf conf in GUIFrameID.Dict.Values)
				if (conf.GetFrame() != null)
					typeof(GUIFrame).GetField("isActive", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(conf.GetFrame(), false);
		foreach (GameObject go in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
			if (go.transform.parent == null && !Array.Exists(go.GetComponents<MonoBehaviour>(), IsSingleton))
				UnityEngine.Object.Destroy(go);
		EngineLoop.Step(0.05f);
		App.Destroy();
		Directory.Delete(DataFolder, true);
	}
}
