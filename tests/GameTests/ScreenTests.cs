using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using Xunit;

// Screens as the game opens them: GUIFrameMgr applies Active and DeActive on its next Update, and GUIMsgMgr hands a message to the frames that registered for it (once, when GUIFrameID made them).
[Collection("EngineLoop")]
public class ScreenTests
{
	[Fact]
	public void ScreenOpensOnTheNextUpdate_BoundToItsWrapper_AndDeActiveClosesIt()
	{
		StartTests.StartGame();
		GUIFrameMgr frames = App.Game.GUIFrameMgr;

		GUIFrame frame = frames.Active(GUIFrameID.UserCreateFrame);
		Assert.False(frame.IsActive);
		EngineLoop.Run(1);
		Assert.True(frame.IsActive);
		Assert.True(frame.Root.activeSelf);
		Assert.NotNull(frame.Root.GetComponent<UserCreateFrameWrapper>());

		frames.DeActive(GUIFrameID.UserCreateFrame);
		EngineLoop.Run(1);
		Assert.False(frame.IsActive);
		Assert.False(frame.Root.activeSelf);
		Assert.False(frames.IsActive(GUIFrameID.UserCreateFrame));
	}

	[Fact]
	public void MessageReachesTheFrameThatRegisteredForIt_AndNoOther()
	{
		StartTests.StartGame();
		GUIFrameMgr frames = App.Game.GUIFrameMgr;
		frames.Active(GUIFrameID.EquipDecomposeFrame);
		frames.Active(GUIFrameID.UserCreateFrame);
		EngineLoop.Run(1);

		frames.GUIMsgMgr.SendMsg(new GUIMsg("CloseEquipDecompose"));
		// The frame that hears it closes with its closing zoom (0.1 s).
		for (int i = 0; i < 4; i++)
			EngineLoop.Step(0.1f);

		Assert.False(frames.IsActive(GUIFrameID.EquipDecomposeFrame));
		Assert.True(frames.IsActive(GUIFrameID.UserCreateFrame));
	}
}
