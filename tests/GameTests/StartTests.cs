using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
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
