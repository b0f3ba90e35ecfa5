using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using System.Reflection;
using UnityEngine;
using Xunit;

// The program's start, as stubs/Player runs it: the first scene's object with Main, frame by frame.
[Collection("EngineLoop")]
public class StartTests
{
	// What the channel's login leaves for the game (a server list that names no bundles and asks for no upgrade), then Main.
	internal static void StartGame(bool mustUpgrade = false)
	{
		App.Destroy();
		ChannelLoginController.CachedGetServerListMessageRespone = new rpc.PBGetServerListMessage2
		{
			commonResponse = new rpc.PBCommonResponse { success = true },
			response = new rpc.PBGetServerListMessage2.PBResponse { mustUpgrade = mustUpgrade },
		};
		var scene = new GameObject("Main");
		scene.AddComponent<Main>();
		EngineLoop.Run(3);
		RegisterFrames();
	}

	// GUIFrameID makes the frames once a process, and each registers its handlers with the game of that
	// time; a test process starts games again, so the frames register once with this one.
	internal static void RegisterFrames()
	{
		GUIMsgMgr mgr = App.Game.GUIFrameMgr.GUIMsgMgr;
		foreach (GUIFrameID.GUIFrameConf conf in GUIFrameID.Dict.Values)
		{
			GUIFrame frame = conf.GetFrame();
			if (frame == null)
				continue;
			Invoke(frame, "UnRegisterHandlers", mgr);
			Invoke(frame, "RegisterHandlers", mgr);
		}
	}

	static void Invoke(GUIFrame frame, string method, GUIMsgMgr mgr)
	{
		frame.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frame, new object[] { mgr });
	}

	// The way in, as the Player runs it: the channel's sign-in takes the server list from the server stand-in,
	// Main passes the download state, the quick login's tap logs in once, and the home city shows the user.
	[Fact]
	public void QuickLoginFromTheStart_EntersTheHomeCity_ShowingTheLoginReplysUser()
	{
		using var session = new Session();
		session.Login();

		Assert.IsType<HomeState>(App.Game.GameStateMgr.ActiveState);
		GUIFrame main = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.MainUIFrame);
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.MainUIFrame));
		Assert.True(main.Root != null && main.Root.activeInHierarchy);
		// The shipped login reply's user is level 5, which the main UI shows counting from 1.
		Assert.Contains("UserLevel: label \"6\"", session.Do("screen"));
		Assert.Single(session.Server.Received, m => m.action == rpc.PBBaseMessage.Action.ACTION_LOGIN);
	}

	[Fact]
	public void AServerListThatAsksForAnUpgrade_StopsTheStartAtTheVersionScreen()
	{
		using var session = new Session();
		session.Reply("ACTION_GET_SERVER_LIST", "{ \"response\": { \"mustUpgrade\": true } }");
		session.Start();
		Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.VersionUpdateFrame));

		Assert.IsType<BundleDownLoadState>(App.Game.GameStateMgr.ActiveState);
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.VersionUpdateFrame));
	}
}
