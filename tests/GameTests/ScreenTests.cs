using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using Xunit;

// Screens as the game opens them: GUIFrameMgr applies Active and DeActive on its next Update, and GUIMsgMgr hands a message to the frames that registered for it (once, when GUIFrameID made them).
[Collection("EngineLoop")]
public class ScreenTests
{
	// What the user-create screen shows from a new user's login reply: the random names and the main character's conf.
	static void NewUsersLoginReply()
	{
		App.Game.NameMgr.NameMale.Add("Abe");
		App.Game.NameMgr.NameFemale.Add("Eve");
		App.Game.ConfigureMgr.GetAllWarriorConfDic()[20000000] = new config.PBWarriorItemConf { gid = 20000000 };
	}

	[Fact]
	public void ScreenOpensOnTheNextUpdate_BoundToItsWrapper_AndDeActiveClosesIt()
	{
		StartTests.StartGame();
		NewUsersLoginReply();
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
		NewUsersLoginReply();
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
