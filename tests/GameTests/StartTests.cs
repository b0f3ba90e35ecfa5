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

	[Fact]
	public void MainStartsAppAndGame_PassesTheAssetDownloadState_AndGoesOnToLogin()
	{
		StartGame();

		Assert.NotNull(App.Game);
		Assert.IsType<LoginState>(App.Game.GameStateMgr.ActiveState);
		Assert.False(EngineLoop.QuitRequested);
	}

	[Fact]
	public void AServerListThatAsksForAnUpgrade_StopsTheStartAtTheVersionScreen()
	{
		StartGame(mustUpgrade: true);

		Assert.IsType<BundleDownLoadState>(App.Game.GameStateMgr.ActiveState);
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.VersionUpdateFrame));
	}
}
