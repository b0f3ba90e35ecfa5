/*
 * Drives the whole game through a Session to check the account, login, home-city, settings,
 * notice, guide and speaker-test flows. Each test opens its own Session and registers the server's
 * reply for an action with Reply, often the shipped login reply edited as JSON. It then starts the
 * game or logs in and sends text commands through Do: button taps, clicks on paths, typing into
 * inputs, named triggers and frame steps. Results are read from the screen dump, the frames
 * GUIFrameMgr reports open, the requests the server recorded, and the game's own managers.
 * Session.Until waits for a condition over frames, and the EngineLoop collection keeps these
 * tests, which share the static App.Game, from running at the same time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.GameState;
using rpc;
using Xunit;

// Accounts, the home city, the player, settings and notices, run from the start as the Player runs them: the
// game server's stand-in with the test's reply data, then typed taps.
[Collection("EngineLoop")]
public class AccountTests
{
	/// <summary>
	/// The server adds to its received list while the game runs, so the list is read under its
	/// lock. This returns the latest request for the action, or null if none went out, which lets
	/// tests assert that a refused form sent nothing.
	/// </summary>
	static PBBaseMessage Sent(Session s, PBBaseMessage.Action action)
	{
		lock (s.Server.Received)
			return s.Server.Received.LastOrDefault(m => m.action == action);
	}

	/// <summary>
	/// Counts every request for the action under the same lock. Tests use it to prove a step was
	/// not resent, for example exactly 2 logins after logging in, switching account and logging in
	/// again.
	/// </summary>
	static int Count(Session s, PBBaseMessage.Action action)
	{
		lock (s.Server.Received)
			return s.Server.Received.Count(m => m.action == action);
	}

	/// <summary>
	/// A plain substring test on the dump, where lines read as path, kind and value. A bare name
	/// such as LabContent therefore matches any line that contains it.
	/// </summary>
	static bool Shows(Session s, string text)
	{
		return s.Do("screen").Contains(text);
	}

	// The shipped login reply, to add to.
	static JsonNode ShippedLogin(Session s)
	{
		// Reads the file again on each call, so a test's edits to the returned node change only
		// that test's reply.
		return JsonNode.Parse(File.ReadAllText(Path.Combine(s.DataFolder, "ACTION_LOGIN.json")));
	}

	static bool Open(int frame)
	{
		// True while the frame with that GUIFrameID is active in the frame manager.
		return App.Game.GUIFrameMgr.IsActive(frame);
	}

	// The login with this login reply.
	static void LoginWith(Session s, JsonNode login)
	{
		// The reply has to be registered before Login, because the login request is answered with
		// it.
		s.Reply("ACTION_LOGIN", login.ToJsonString());
		s.Login();
	}

	// The city's castle button: the player's info.
	static void OpenPlayerInfo(Session s)
	{
		s.Do("button OpenCastleFrameMsg");
		s.Do("frames 5");
	}

	// The player's info's settings.
	static void OpenSettings(Session s)
	{
		OpenPlayerInfo(s);
		// Settings are reached only from the player's info, so that frame is opened first.
		s.Do("button SettingMsg");
		s.Do("frames 5");
	}

	// The player's info with the typed sign, closed: the sign is sent.
	static void ChangeSign(Session s, string sign)
	{
		OpenPlayerInfo(s);
		s.Do("type PlayerInfo(Clone)/SignInput " + sign);
		// No wait follows, so callers wait on the sent request or on the screen themselves.
		s.Do("button ClosePlayerInfoMsg");
	}

	// The start to the login screen, then the account login's typed account and password.
	static void AccountLogin(Session s, string email, string password)
	{
		s.Start();
		// The result is not asserted here. The wait is only there so the account-login button
		// exists on the quick login before it is tapped.
		Session.Until(() => App.Game.GameStateMgr.ActiveState is LoginState && Open(GUIFrameID.QuickLoginFrame));
		s.Do("button OpenAccountLogin");
		s.Do("frames 5");
		s.Do("type AccountLogin(Clone)/Account " + email);
		s.Do("type AccountLogin(Clone)/input " + password);
		s.Do("button AccountLogin(Clone)/AccountLogin");
		// Asserted here so that every caller continues from the quick login, after the server list
		// was asked for with the typed credentials.
		Assert.True(Session.Until(() => Sent(s, PBBaseMessage.Action.ACTION_GET_SERVER_LIST) != null && Open(GUIFrameID.QuickLoginFrame)));
	}

	// The account login's change-password screen, from the quick login.
	static void OpenChangePassword(Session s)
	{
		// Starts from the quick login, so it is called after AccountLogin, which leaves the game
		// there.
		s.Do("button OpenAccountLogin");
		s.Do("button OpenChangePassword");
		s.Do("frames 5");
	}

	// The change-password form's typed passwords, sent with its button.
	static void ChangePassword(Session s, string oldPassword, string password, string repeat)
	{
		s.Do("type AccountChangePassword(Clone)/OldPassword " + oldPassword);
		s.Do("type AccountChangePassword(Clone)/Password " + password);
		s.Do("type AccountChangePassword(Clone)/PasswordRepeat " + repeat);
		s.Do("button AccountChangePassword(Clone)/ChangePassword");
	}

	// The register screen, from the quick login's account login.
	static void OpenRegister(Session s)
	{
		// Unlike OpenChangePassword, this starts the game itself, so a test calls it first.
		s.Start();
		Session.Until(() => Open(GUIFrameID.QuickLoginFrame));
		s.Do("button OpenAccountLogin");
		s.Do("button UserRegMsg");
		s.Do("frames 5");
	}

	// The register form's typed account and passwords, sent with its button.
	static void Register(Session s, string email, string password, string repeat)
	{
		s.Do("type AccountRegister(Clone)/Account " + email);
		s.Do("type AccountRegister(Clone)/Password " + password);
		s.Do("type AccountRegister(Clone)/PasswordRepeat " + repeat);
		s.Do("button AccountRegister(Clone)/RegisterAccount");
	}

	[Fact]
	public void AccountLogin_AsksForTheTypedAccountsServers_AndQuickLoginLogsItInToTheCity()
	{
		using var s = new Session();
		// The server-list reply names account id 7, last server 1, one server and the user name
		// held on server 1. The quick login should show all three.
		s.Reply("ACTION_GET_SERVER_LIST", "{ \"response\": { \"account\": { \"id\": 7, \"email\": \"ann@example.com\", \"lastServerId\": 1 },"
			+ " \"servers\": [ { \"serverId\": 1, \"name\": \"North\" } ], \"userServers\": [ { \"serverIdInt\": 1, \"userName\": \"Ann\" } ] } }");
		AccountLogin(s, "ann@example.com", "secret1");

		PBGetServerListMessage.PBRequest asked = Sent(s, PBBaseMessage.Action.ACTION_GET_SERVER_LIST).getServerList.request;
		Assert.Equal("ann@example.com", asked.email);
		Assert.Equal("secret1", asked.password);
		Assert.True(Shows(s, "QuickLogin(Clone)/AccountLabel: label \"ann@example.com\""));
		Assert.True(Shows(s, "QuickLogin(Clone)/NameLabel: label \"Ann\""));
		Assert.True(Shows(s, "QuickLogin(Clone)/ServerLabel: label \"North\""));

		s.Do("button QuickLogin");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState));
		PBLoginMessage.PBRequest login = Sent(s, PBBaseMessage.Action.ACTION_LOGIN).login.request;
		// The id comes from the server-list reply's account, which shows the quick login carries
		// that reply's account into the login request.
		Assert.Equal(7, login.id);
		Assert.Equal("ann@example.com", login.email);
		Assert.Equal("secret1", login.password);
	}

	[Fact]
	public void Register_CompletesTheDevicesAccountWithTheTypedEmailAndPassword_AndQuickLoginShowsIt()
	{
		using var s = new Session();
		OpenRegister(s);
		// A tap with the fields empty: the game's message, and nothing is sent.
		s.Do("button AccountRegister(Clone)/RegisterAccount");
		s.Do("frames 5");
		// Only the toast is checked here; the Count below proves the empty tap sent no request.
		Assert.True(Session.Until(() => Shows(s, "ToastUI(Clone)/MessageLabel: label \"text_302\"")));
		Register(s, "ann@example.com", "secret1", "secret1");

		Assert.True(Session.Until(() => Sent(s, PBBaseMessage.Action.ACTION_REGISTER) != null && !Open(GUIFrameID.AccountRegisterFrame)));
		// Exactly one register request: the earlier empty tap added none.
		Assert.Equal(1, Count(s, PBBaseMessage.Action.ACTION_REGISTER));
		PBRegisterMessage.PBRequest asked = Sent(s, PBBaseMessage.Action.ACTION_REGISTER).register.request;
		Assert.Equal("ann@example.com", asked.email);
		Assert.Equal("secret1", asked.newPassword);
		Assert.Equal(1, asked.accountId);
		Assert.True(Open(GUIFrameID.QuickLoginFrame));
		Assert.True(Shows(s, "QuickLogin(Clone)/AccountLabel: label \"ann@example.com\""));
	}

	[Fact]
	public void ServerList_ShowsTheServerListRepliesTimeZones_AndClosesToTheQuickLogin()
	{
		using var s = new Session();
		// One time zone with offsetHour 8 and a localized name; the server-zone row should show
		// the name and UTC+8 joined by a line break.
		s.Reply("ACTION_GET_SERVER_LIST", "{ \"response\": { \"account\": { \"id\": 1 }, \"servers\": [ { \"serverId\": 1, \"name\": \"Local\" } ],"
			+ " \"suggestServerIdInt\": 1, \"timezones\": [ { \"id\": 1, \"offsetHour\": 8, \"l10nName\": { \"msg\": [ { \"l10nKey\": 2, \"value\": \"Asia\" } ] } } ] } }");
		s.Start();
		Session.Until(() => Open(GUIFrameID.QuickLoginFrame));
		s.Do("button OpenServerList");

		Assert.True(Session.Until(() => Shows(s, "ServerSelect(Clone)/TableServerZone/GoPrefabServerZoneItem(Clone)/LabUTCName: label \"Asia\\nUTC+8\"")));
		// Opening the server list takes the place of the quick login instead of opening over it.
		Assert.False(Open(GUIFrameID.QuickLoginFrame));
		s.Do("button CloseSelectServer");
		Assert.True(Session.Until(() => Open(GUIFrameID.QuickLoginFrame) && !Open(GUIFrameID.ServerSelectFrame)));
	}

	[Fact]
	public void ServerList_AChosenServer_IsShownAtTheQuickLogin_WhichLogsInToIt()
	{
		using var s = new Session();
		// Both servers point at Session.Url, so a login on either one reaches the session's
		// server. A user name is listed only for server 2.
		s.Reply("ACTION_GET_SERVER_LIST", "{ \"response\": { \"account\": { \"id\": 1 }, \"suggestServerIdInt\": 1, \"servers\": [ { \"serverId\": 1, \"name\": \"Local\", \"url\": \"" + Session.Url + "\" },"
			+ " { \"serverId\": 2, \"name\": \"East\", \"url\": \"" + Session.Url + "\" } ], \"userServers\": [ { \"serverIdInt\": 2, \"userName\": \"Eve\" } ] } }");
		s.Start();
		Session.Until(() => Open(GUIFrameID.QuickLoginFrame));
		s.Do("button OpenServerList");
		// Two titles, then one row a server, each with its name; the second server's row taps its own button.
		Assert.True(Session.Until(() => Shows(s, "ServerSelect(Clone)/GoPanelServer/Table/Row3/Server/LabServerName: label \"East\"")));
		Assert.True(Shows(s, "ServerSelect(Clone)/GoPanelServer/Table/Row2/Server/LabServerName: label \"Local\""));
		s.Do("click ServerSelect(Clone)/GoPanelServer/Table/Row3/Server");

		Assert.True(Session.Until(() => Open(GUIFrameID.QuickLoginFrame) && !Open(GUIFrameID.ServerSelectFrame)));
		Assert.True(Shows(s, "QuickLogin(Clone)/ServerLabel: label \"East\""));
		Assert.True(Shows(s, "QuickLogin(Clone)/NameLabel: label \"Eve\""));
		s.Do("button QuickLogin");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState));
		// serverId 2 shows that the row tapped in the list, not the suggested server 1, reached
		// the login request.
		Assert.Equal(2, Sent(s, PBBaseMessage.Action.ACTION_LOGIN).login.request.serverId);
	}

	[Fact]
	public void NewUser_AfterTheIntroMovie_ChoosesSexAndARandomNameFromTheLoginReply_ThenGoesToTheFirstBattle()
	{
		using var s = new Session();
		JsonNode login = ShippedLogin(s);
		// isSetName false marks a user who has no name yet. The confs added below give the first
		// battle, level 84000001, a monster and a scene to load.
		login["commonResponse"]["city"]["userInfo"] = JsonNode.Parse("{ \"id\": 1, \"isSetName\": false }");
		login["commonResponse"]["conf"]["newWarriorConf"] = JsonNode.Parse("{ \"warriors\": [ { \"gid\": 20000000, \"category\": \"Monster\", \"moveSpeed\": [ 2 ], \"monsterLevelConf\": [ { \"level\": 0 } ] } ] }");
		login["commonResponse"]["conf"]["monsterSkillConf"] = JsonNode.Parse("[ { \"gid\": 20000000 } ]");
		login["commonResponse"]["conf"]["instanceNewConf"] = JsonNode.Parse("{ \"instanceArts\": [ { \"id\": 1, \"scene\": \"zc01\" } ],"
			+ " \"normalInstances\": [ { \"instanceId\": 81000001, \"levelId\": 84000001, \"levelIndex\": 1, \"artId\": 1 } ] }");
		// One name in each list, so the random pick is fixed: one name for male and one for
		// female.
		login["response"]["name"] = JsonNode.Parse("[ \"Abe\" ]");
		login["response"]["femaleName"] = JsonNode.Parse("[ \"Eve\" ]");
		s.Reply("ACTION_LOGIN", login.ToJsonString());
		s.Start();
		Session.Until(() => App.Game.GameStateMgr.ActiveState is LoginState);
		s.Do("button QuickLogin");
		Assert.True(Session.Until(() => Open(GUIFrameID.MoviePlayerFrame)));
		Assert.False(Open(GUIFrameID.MainUIFrame));
		s.Do("button MoviePlayerClose");

		// User creation opens once the movie closes, showing the female list's name before any sex
		// is chosen.
		Assert.True(Session.Until(() => Shows(s, "UserCreate(Clone)/IpName/label: label \"Eve\"") && !Open(GUIFrameID.MoviePlayerFrame)));
		s.Do("frames 2");
		s.Do("click UserCreate(Clone)/BtnUserMale");
		Assert.True(Shows(s, "UserCreate(Clone)/IpName/label: label \"Abe\""));
		s.Do("click UserCreate(Clone)/BtnUserFemale");
		s.Do("click UserCreate(Clone)/BtnConfirm");

		PBSetNameMessage.PBRequest asked = s.Sent(PBBaseMessage.Action.ACTION_SET_NAME).setName.request;
		Assert.Equal("Eve", asked.name);
		// The sex is 1 after the female button was clicked last, following a click on male.
		Assert.Equal(1, asked.sex);
		Assert.Equal(84000001, s.Sent(PBBaseMessage.Action.InstancePrepare).instancePrepare.request.levelId);
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is Battle3DState && Shows(s, "BattleMain(Clone)")));
		// The local-account store, fetched by its id, keeps the new name as the last user name.
		var accounts = (LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys(13);
		Assert.Equal("Eve", accounts.GetLastLoginUserAccount().lastUserName);
	}

	[Fact]
	public void ChangePassword_SendsTheOldAndNewPassword_AndGoesBackToTheAccountLogin()
	{
		using var s = new Session();
		AccountLogin(s, "ann@example.com", "secret1");
		OpenChangePassword(s);
		ChangePassword(s, "secret1", "secret2", "secret2");

		// After the request, the account login comes back; both are waited on together, since the
		// frame may open in a later frame.
		Assert.True(Session.Until(() => Sent(s, PBBaseMessage.Action.ACTION_EDIT_PASSWORD) != null && Open(GUIFrameID.AccountLoginFrame)));
		PBChangePasswordMessage.PBRequest asked = Sent(s, PBBaseMessage.Action.ACTION_EDIT_PASSWORD).changePassword.request;
		Assert.Equal("secret1", asked.oldPassword);
		Assert.Equal("secret2", asked.password);
		Assert.True(Session.Until(() => !Open(GUIFrameID.AccountChangePasswordFrame)));
		Assert.True(Session.Until(() => Shows(s, "ToastUI(Clone)/MessageLabel: label \"text_1463\"")));
	}

	[Fact]
	public void SwitchAccount_FromThePlayersInfo_GoesBackToTheQuickLogin_WhichLogsInAgain()
	{
		using var s = new Session();
		s.Login();
		OpenPlayerInfo(s);
		s.Do("button ChangeAccountMsg");

		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is LoginState && Open(GUIFrameID.QuickLoginFrame)));
		Assert.False(Open(GUIFrameID.MainUIFrame));
		s.Do("button QuickLogin");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState && Open(GUIFrameID.MainUIFrame)));
		// Two logins: the first from s.Login and the second after switching account.
		Assert.Equal(2, Count(s, PBBaseMessage.Action.ACTION_LOGIN));
	}

	[Fact]
	public void HomeCity_ShowsTheUser_AndALaterRepliesUserChanges_AfterThePlayersSignIsSent()
	{
		using var s = new Session();
		s.Login();
		string home = s.Do("screen");
		// Values come from the shipped login reply. The level label counts from 1, so it shows one
		// more than the reply's level; the level-up test below turns a reply level 6 into 7.
		foreach (string shown in new[] { "UserLevel: label \"6\"", "Xp: label \"40/100\"", "Power: label \"0/20\"", "Stamina: label \"0/60\"",
			"Gold: label \"1000\"", "Mojo: label \"50\"", "Vip: label \"2\"" })
			Assert.Contains("MainUI(Clone)/" + shown, home);

		OpenPlayerInfo(s);
		Assert.True(Shows(s, "PlayerInfo(Clone)/Lv: label \"6\""));
		s.Do("type PlayerInfo(Clone)/SignInput Hello all");
		// Registered before the close, because closing is what sends the sign. The reply carries
		// only gold and mojo, so only those labels change.
		s.Reply("ChangeSign", "{ \"commonResponse\": { \"city\": { \"gold\": 1500, \"mojo\": 70 } } }");
		s.Do("button ClosePlayerInfoMsg");

		Assert.True(Session.Until(() => Shows(s, "MainUI(Clone)/Gold: label \"1500\"")));
		Assert.Equal("Hello all", Sent(s, PBBaseMessage.Action.ChangeSign).changeSign.request.sign);
		Assert.True(Shows(s, "MainUI(Clone)/Mojo: label \"70\""));
		Assert.True(Session.Until(() => !Open(GUIFrameID.PlayerInfoFrame)));
		// Opened and closed again with no change: nothing more is sent.
		OpenPlayerInfo(s);
		s.Do("button ClosePlayerInfoMsg");
		Assert.True(Session.Until(() => !Open(GUIFrameID.PlayerInfoFrame)));
		s.Do("frames 10");
		// Still 1: an unchanged sign is not sent again on close.
		Assert.Equal(1, Count(s, PBBaseMessage.Action.ChangeSign));
	}

	[Fact]
	public void HomeCity_ExpandFoldsTheMenu_ChangeViewTurnsTheCamera_AndTheTimeZoneIsTold()
	{
		using var s = new Session();
		s.Login();
		var camera = (NormalCamAI)App.Game.LogicSceneMgr.Camera.CameraAI;

		s.Do("button ExpandFrmMsg");
		s.Do("frames 5");
		// With the menu folded the hero button is inactive, so the click reports "No active
		// object". The second ExpandFrmMsg unfolds it again.
		Assert.Contains("No active object", s.Do("click MainUI(Clone)/Camera/Panel/BottomRight/ButtonHero"));
		s.Do("button ExpandFrmMsg");
		s.Do("button ChangeView");
		s.Do("button ShowTimeZoneInfoMsg");
		s.Do("frames 5");

		// An empty answer means the click found an active button.
		Assert.Equal("", s.Do("click MainUI(Clone)/Camera/Panel/BottomRight/ButtonHero"));
		// ChangeView leaves the camera AI's rotate flag at -1.
		Assert.Equal(-1, camera.rotateFlag);
		Assert.True(Session.Until(() => Shows(s, "ToastUI(Clone)/MessageLabel: label \"text_1818\"")));
	}

	[Fact]
	public void LevelUp_AReplysHigherLevel_IsShownWhenTheSettingsQualityReloadsTheCity()
	{
		using var s = new Session();
		JsonNode login = ShippedLogin(s);
		// Adds the level configuration for level 6, the level the ChangeSign reply below moves the
		// player to.
		login["commonResponse"]["conf"]["levelConf"].AsArray().Add(JsonNode.Parse("{ \"userLevel\": 6, \"xp\": 300, \"stamina\": 70, \"energy\": 25 }"));
		LoginWith(s, login);
		s.Reply("ChangeSign", "{ \"commonResponse\": { \"city\": { \"level\": 6 } } }");
		ChangeSign(s, "Up");
		Assert.True(Session.Until(() => Shows(s, "MainUI(Clone)/UserLevel: label \"7\"")));

		OpenSettings(s);
		// Choosing low quality reloads the city; the level-up frame then opens over the reloaded
		// home state.
		s.Do("button LowQuaMsg");

		Assert.True(Session.Until(() => Open(GUIFrameID.PlayerUpgradeFrame) && App.Game.GameStateMgr.ActiveState is HomeState));
		// The level-up screen takes the new level (shown counting from 1: 6 to 7).
		Assert.Equal(6, LittleEmpire2.GameLogic.UI.PlayerUpgradeFrame.heroNewLv);
	}

	[Fact]
	public void Notices_ALoginRepliesNoticeIsShownInTheCity_AndCloses_ThenItsBroadcastScrollsAndEnds()
	{
		using var s = new Session();
		JsonNode login = ShippedLogin(s);
		// A type 2 notification opens the server notice on entering the city.
		login["commonResponse"]["notifications"] = JsonNode.Parse("[ { \"type\": 2, \"title\": \"Maintenance\", \"content\": \"Back at noon\" } ]");
		// A broadcast that ends in an hour (its time in milliseconds).
		login["commonResponse"]["globalNotifications"] = JsonNode.Parse("[ { \"content\": { \"msg\": [ { \"value\": \"Party tonight\" } ] }, \"endTime\": "
			+ DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds() + " } ]");
		LoginWith(s, login);

		Assert.True(Session.Until(() => Open(GUIFrameID.ServerNoticeFrame)));
		// Not asserted: the title and content are checked once the content line is in the dump.
		Session.Until(() => Shows(s, "LabContent"));
		Assert.True(Shows(s, "ServerNotice(Clone)/LabTitle: label \"Maintenance\""));
		Assert.True(Shows(s, "ServerNotice(Clone)/LabContent: label \"Back at noon\""));
		s.Do("button ServerNotice(Clone)/CloseUI");
		Assert.True(Session.Until(() => !Open(GUIFrameID.ServerNoticeFrame)));
		// Once the notice is closed, the city's broadcast line shows the broadcast, scrolls it, and is hidden when its scroll ends.
		const string line = "MainUI(Clone)/NoticeGo/NoticeInfo: label \"Party tonight\"";
		Assert.True(Session.Until(() => Shows(s, line)));
		UnityEngine.Transform text = UnityEngine.GameObject.Find("MainUI(Clone)/NoticeGo/NoticeInfo").transform;
		// Five frames later the text's x is smaller, so the broadcast scrolls to the left.
		float x = text.localPosition.x;
		s.Do("frames 5");
		Assert.True(text.localPosition.x < x);
		// The line leaves the dump once the scroll ends before the broadcast's end time.
		Assert.True(Session.Until(() => !Shows(s, line)));
	}

	[Fact]
	public void Rename_PaidWithDiamonds_SendsTheTypedName_AndThePlayersInfoShowsTheReplysName()
	{
		using var s = new Session();
		s.Login();
		OpenPlayerInfo(s);
		s.Do("button ChangeNameMsg");
		// A rename costs diamonds, so a confirm dialog with text_1268 comes first.
		Assert.True(Session.Until(() => Shows(s, "CommonDialog(Clone)/TableContents/1: label \"text_1268\"")));
		s.Do("button CommonDialogSure");
		Assert.True(Session.Until(() => Open(GUIFrameID.CreateNameFrame) && !Open(GUIFrameID.CommonDialogFrame)));
		s.Do("frames 5");
		s.Do("type CreateName(Clone)/InputName Bob");
		// The reply sets mojo to 30 and the new name. The info's name and the home's mojo label
		// both come from this reply, not from the typed text.
		s.Reply("mojo_modify_name", "{ \"commonResponse\": { \"city\": { \"mojo\": 30, \"userInfo\": { \"name\": \"Bob\" } } } }");
		s.Do("button ConfirmCreateMsg");

		Assert.True(Session.Until(() => Shows(s, "PlayerInfo(Clone)/NickName: label \"Bob\"") && !Open(GUIFrameID.CreateNameFrame)));
		Assert.Equal("Bob", Sent(s, PBBaseMessage.Action.mojo_modify_name).setNameUseMojo.request.name);
		Assert.True(Shows(s, "MainUI(Clone)/Mojo: label \"30\""));
	}

	[Fact]
	public void Settings_ShowTheRegisteredUsersChoices_TurnTheMusicOff_AndListTheLanguages()
	{
		using var s = new Session();
		JsonNode login = ShippedLogin(s);
		// reg_finished true and an email make the user registered, which shows the settings' mail
		// group with that email.
		login["commonResponse"]["city"]["userInfo"] = JsonNode.Parse("{ \"id\": 1, \"name\": \"Ann\", \"reg_finished\": true, \"email\": \"ann@example.com\" }");
		LoginWith(s, login);
		OpenSettings(s);
		Assert.True(Session.Until(() => Shows(s, "Setting(Clone)/Music/MusicOpen: sprite ui_panel_icon_check1")));
		Assert.True(Shows(s, "Setting(Clone)/MailGroup/Mail: label \"ann@example.com\""));
		s.Do("button MusicCloseMsg");
		// The check sprite moves from MusicOpen to MusicClose, and the sound manager's music is
		// off.
		Assert.True(Session.Until(() => Shows(s, "Setting(Clone)/MusicClose: sprite ui_panel_icon_check1")));
		Assert.True(Shows(s, "Setting(Clone)/Music: label \"text_254\"") && Shows(s, "Setting(Clone)/Sound: label \"text_253\""));
		Assert.False(App.SoundMgr.MusicEnable);

		s.Do("button Setting(Clone)/OnChangeLanguageButton");
		// The language list is filled after the frame opens, so the wait is on a known item.
		Assert.True(Session.Until(() => Shows(s, "LanguageSelection(Clone)/Grid/Item(Clone)/NameLabel: label \"Deutsch\"")));
		s.Do("button LanguageSelection(Clone)/OnOK");
		Assert.True(Session.Until(() => !Open(GUIFrameID.LanguageSelectionFrame)));
	}

	[Fact]
	public void Settings_ForAnUnregisteredUser_StayShownWithTheEmailPartHidden()
	{
		using var s = new Session();
		// The shipped login's user is not registered, so the mail group stays hidden while the
		// rest of the settings show.
		s.Login();
		OpenSettings(s);

		Assert.True(Session.Until(() => Shows(s, "Setting(Clone)/Music: label \"text_253\"")));
		Assert.True(Open(GUIFrameID.SettingFrame) && Shows(s, "Setting(Clone)/CurrentLanguageLabel: label \"English\""));
		Assert.Contains("No active object", s.Do("click Setting(Clone)/MailGroup/Mail"));
	}

	[Fact]
	public void Language_AChosenLanguageItem_IsSavedOnOK_AndTheReloadedCitysSettingsShowIt()
	{
		using var s = new Session();
		JsonNode login = ShippedLogin(s);
		login["commonResponse"]["city"]["userInfo"] = JsonNode.Parse("{ \"id\": 1, \"reg_finished\": true }");
		LoginWith(s, login);
		OpenSettings(s);
		Assert.True(Session.Until(() => Shows(s, "Setting(Clone)/CurrentLanguageLabel: label \"English\"")));
		s.Do("button Setting(Clone)/OnChangeLanguageButton");
		Assert.True(Session.Until(() => Shows(s, "LanguageSelection(Clone)/Grid/Item(Clone)/NameLabel: label \"Français\"")));
		// The chosen language is saved and read back by LoadLanguageIDSetting. The finally
		// restores English so later tests, which expect English labels, are not affected.
		try
		{
			// The fourth row, French (the prefab's trigger on each row calls the screen's OnLanguageItemClick).
			s.Do("trigger LanguageSelection(Clone)/Grid/Item(Clone):3 OnLanguageItemClick");
			s.Do("button LanguageSelection(Clone)/OnOK");

			// OK reloads the city: home state and main UI come back after the selection closes.
			Assert.True(Session.Until(() => !Open(GUIFrameID.LanguageSelectionFrame) && App.Game.GameStateMgr.ActiveState is HomeState && Open(GUIFrameID.MainUIFrame)));
			Assert.Equal(MultilanguageMgr.LanguageID.fr, MultilanguageMgr.LoadLanguageIDSetting());
			OpenSettings(s);
			Assert.True(Session.Until(() => Shows(s, "Setting(Clone)/CurrentLanguageLabel: label \"Français\"")));
		}
		finally
		{
			MultilanguageMgr.TrySwitchingToLanguage(MultilanguageMgr.LanguageID.en_US);
		}
	}

	/// <summary>
	/// Path of the main UI's bottom-right buttons, used by the guide steps and the clicks that
	/// follow them.
	/// </summary>
	const string Buttons = "MainUI(Clone)/Camera/Panel/BottomRight/";

	// The shipped login reply with the user's guide 3 of these steps (a step that points at a main UI button:
	// { "type": 0, "path": ..., "tipStr": ... }).
	static JsonNode GuideLogin(Session s, params string[] steps)
	{
		JsonNode login = ShippedLogin(s);
		// detailContent is a string holding the steps as JSON text, not a nested array. userGuide
		// with guideGid 3 starts that guide at login.
		login["commonResponse"]["conf"]["guideConfs"] = new JsonArray(new JsonObject { ["gid"] = 3, ["detailContent"] = "[ " + string.Join(", ", steps) + " ]" });
		login["commonResponse"]["city"]["userGuide"] = JsonNode.Parse("{ \"guideGid\": 3 }");
		return login;
	}

	static string PointAt(string button, string tip)
	{
		// A type 0 step: the guide's arrow points at the button and shows the tip as its label.
		return "{ \"type\": 0, \"path\": \"" + Buttons + button + "\", \"tipStr\": \"" + tip + "\" }";
	}

	[Fact]
	public void NewbieGuide_TheLoginRepliesGuidePointsAtEachStep_AndMovesOnAsTheUserTapsIt()
	{
		using var s = new Session();
		LoginWith(s, GuideLogin(s, PointAt("ButtonTask", "Tasks"), PointAt("ButtonShop", "Shop")));

		Assert.True(Session.Until(() => Shows(s, "GuideBehaviour/GuideUI_Arrow(Clone): label \"Tasks\"")));
		// A tap on a button other than the one pointed at does not move the guide; the arrow still
		// shows the first tip.
		s.Do("click " + Buttons + "ButtonShop");
		s.Do("frames 5");
		Assert.True(Shows(s, "label \"Tasks\""));
		s.Do("click " + Buttons + "ButtonTask");
		Assert.True(Session.Until(() => Shows(s, "GuideBehaviour/GuideUI_Arrow(Clone): label \"Shop\"")));
		s.Do("click " + Buttons + "ButtonShop");
		// After the last step's button the guide ends and its arrow is gone.
		Assert.True(Session.Until(() => !Guide.GuideManager.Instance().InGuide && !Shows(s, "GuideUI_Arrow")));
	}

	// A net-wait step (type 102) moves on once the user's next request has its reply: the HTTP layer's end of sending.
	[Fact]
	public void NewbieGuide_ANetWaitStep_MovesOnWhenTheNextRequestsReplyIsIn()
	{
		using var s = new Session();
		LoginWith(s, GuideLogin(s, PointAt("ButtonTask", "Tasks"), "{ \"type\": 102 }", PointAt("ButtonShop", "Shop")));
		Assert.True(Session.Until(() => Shows(s, "GuideBehaviour/GuideUI_Arrow(Clone): label \"Tasks\"")));
		s.Do("click " + Buttons + "ButtonTask");
		s.Do("frames 30");
		// In the net-wait step the guide is still running but shows no arrow.
		Assert.True(Guide.GuideManager.Instance().InGuide && !Shows(s, "GuideUI_Arrow"));

		// Closing the info sends ChangeSign; once its reply is in, the guide moves to the step
		// after the wait.
		ChangeSign(s, "Hi");
		Assert.True(Session.Until(() => Shows(s, "GuideBehaviour/GuideUI_Arrow(Clone): label \"Shop\"")));
		Assert.Equal("Hi", Sent(s, PBBaseMessage.Action.ChangeSign).changeSign.request.sign);
		// Moving on does not leave the net-wait screen open.
		Assert.False(Open(GUIFrameID.NetWaitUIFrame));
		s.Do("click " + Buttons + "ButtonShop");
		Assert.True(Session.Until(() => !Guide.GuideManager.Instance().InGuide && !Shows(s, "GuideUI_Arrow")));
	}

	[Fact]
	public void Scenario_TheGuidesStoryStepShowsEachLineAsTheUserTaps_ThenClosesAndTheGuideMovesOn()
	{
		using var s = new Session();
		JsonNode login = GuideLogin(s, PointAt("ButtonTask", "Tasks"), "{ \"type\": 2, \"storyId\": 74000009 }");
		// Two lines of scenario 74000009, ordered by serialNumber: the first shows dialog_1 by
		// npc_1, the second dialog_2 by npc_2 with icon_npc2.
		login["commonResponse"]["conf"]["scenarioConfs"] = JsonNode.Parse("[ { \"scenarioId\": 74000009, \"serialNumber\": 1, \"talkerId\": \"npc_1\", \"dialogId\": \"dialog_1\", \"icon\": \"icon_npc\" },"
			+ " { \"scenarioId\": 74000009, \"serialNumber\": 2, \"talkerId\": \"npc_2\", \"dialogId\": \"dialog_2\", \"icon\": \"icon_npc2\" } ]");
		LoginWith(s, login);
		Assert.True(Session.Until(() => Shows(s, "GuideBehaviour/GuideUI_Arrow(Clone): label \"Tasks\"")));
		s.Do("click MainUI(Clone)/Camera/Panel/BottomRight/ButtonTask");

		Assert.True(Session.Until(() => Shows(s, "Scenario(Clone)/NPCLabelEffect: label \"dialog_1\"")));
		Assert.True(Shows(s, "Scenario(Clone)/NPCTitleLabel: label \"npc_1\"") && !Open(GUIFrameID.MainUIFrame));
		var scenario = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ScenarioFrame).Root.GetComponent<ScenarioFrameWrapper>();
		// A tap once the line's indicator shows: the next line.
		Assert.True(Session.Until(() => scenario.IndicatorObj.activeSelf));
		s.Do("trigger Scenario(Clone)/NextBoxCollider OnTouchOnScreen");
		Assert.True(Session.Until(() => Shows(s, "Scenario(Clone)/NPCLabelEffect: label \"dialog_2\"") && scenario.IndicatorObj.activeSelf));
		Assert.True(Shows(s, "Scenario(Clone)/HeadIcon: sprite icon_npc2"));
		s.Do("trigger Scenario(Clone)/NextBoxCollider OnTouchOnScreen");

		// The story is the guide's last step, so closing it after the last line also ends the
		// guide, and the main UI comes back.
		Assert.True(Session.Until(() => !Open(GUIFrameID.ScenarioFrame) && !Guide.GuideManager.Instance().InGuide));
		Assert.True(Session.Until(() => Open(GUIFrameID.MainUIFrame)));
	}

	// What the game prints while it runs.
	static string Logged(Action run)
	{
		// Swaps Console.Out for a buffer while run executes. The finally puts the console back
		// even when an assertion inside run throws, so other tests still print.
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	[Fact]
	public void Feedback_OpensTheCustomerServicePageWithTheUsersForm()
	{
		using var s = new Session();
		JsonNode login = ShippedLogin(s);
		// showFeedback turns the feedback entry on, and the URL is the page the button opens.
		login["commonResponse"]["conf"]["globalConf"] = JsonNode.Parse("{ \"showFeedback\": true, \"customerServiceUrl\": \"http://help.example/ask\" }");
		login["commonResponse"]["city"]["userInfo"] = JsonNode.Parse("{ \"id\": 1, \"name\": \"Ann\" }");
		LoginWith(s, login);
		OpenPlayerInfo(s);
		s.Do("button AdviseMsg");
		Assert.True(Session.Until(() => Open(GUIFrameID.FeedbackFrame)));
		s.Do("frames 5");

		string log = Logged(() =>
		{
			s.Do("click Feedback(Clone)/BtnFeedback");
			s.Do("frames 3");
		});
		// The page is opened with a query built from the login reply's user id and name plus a
		// version field.
		Assert.Contains("OpenURL: http://help.example/ask?id=1&v=1.1.3&na=Ann&", log);
	}

	[Fact]
	public void LogOut_ByTheChannel_GoesBackToTheQuickLogin_WhichLogsInAgain()
	{
		using var s = new Session();
		s.Login();
		// The channel's user centre (its SDK, not rebuilt) tells the game as it does: a message to Main's receiver.
		s.Do("trigger Main Channel_LoginOut");

		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is LoginState && Open(GUIFrameID.QuickLoginFrame)));
		Assert.False(Open(GUIFrameID.MainUIFrame));
		string log = Logged(() =>
		{
			s.Do("button QuickLogin");
			Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState));
		});
		// Two logins, the first before the channel's logout and the second after it.
		Assert.Equal(2, Count(s, PBBaseMessage.Action.ACTION_LOGIN));
		// The same level as before: no level-up.
		Assert.DoesNotContain("[Analytics] level", log);
	}

	// The rules and error paths that the account jobs rest on.

	[Fact]
	public void ChangePassword_AWrongOldPasswordOrAMismatchedRepeat_ShowsTheGamesMessage_AndSendsNothing()
	{
		using var s = new Session();
		AccountLogin(s, "ann@example.com", "secret1");
		OpenChangePassword(s);
		// A wrong old password is refused before anything is sent, with error_109 as a toast.
		ChangePassword(s, "secret9", "secret2", "secret2");
		s.Do("frames 5");
		Assert.True(Session.Until(() => Shows(s, "ToastUI(Clone)/MessageLabel: label \"error_109\"")));

		// Matching old password but a different repeat gives text_303; the Null check below covers
		// both attempts.
		ChangePassword(s, "secret1", "secret2", "secret3");
		s.Do("frames 5");
		Assert.True(Session.Until(() => Shows(s, "ToastUI(Clone)/MessageLabel: label \"text_303\"")));
		Assert.Null(Sent(s, PBBaseMessage.Action.ACTION_EDIT_PASSWORD));
		Assert.True(Open(GUIFrameID.AccountChangePasswordFrame));
	}

	[Fact]
	public void ChangePassword_ARefusedReply_ShowsTheServersError_AndKeepsTheOldPassword()
	{
		using var s = new Session();
		AccountLogin(s, "ann@example.com", "secret1");
		// A refused reply with error 109 shows it in a dialog, and the change-password form stays
		// open.
		s.Reply("ACTION_EDIT_PASSWORD", "{ \"commonResponse\": { \"success\": false, \"error\": 109 } }");
		OpenChangePassword(s);
		ChangePassword(s, "secret1", "secret2", "secret2");

		Assert.True(Session.Until(() => Sent(s, PBBaseMessage.Action.ACTION_EDIT_PASSWORD) != null && Shows(s, "CommonDialog(Clone)/Desc: label \"error_109\"")));
		Assert.True(Open(GUIFrameID.AccountChangePasswordFrame));
		var accounts = (LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys(13);
		// The account store keeps the old password after the refused change.
		Assert.Equal("secret1", accounts.GetLastLoginUserAccount().password);
		Assert.Equal("", accounts.LoginCachedPassword);
	}

	[Fact]
	public void Rename_WithTooFewDiamonds_OffersToBuyThem_AndOpensNoNameScreen()
	{
		using var s = new Session();
		JsonNode login = ShippedLogin(s);
		// Renaming costs 100 diamonds, over the 50 the shipped reply gives (the home shows Mojo
		// 50). The tap therefore offers to buy diamonds with text_431 and goes no further.
		login["commonResponse"]["conf"]["globalConf"] = JsonNode.Parse("{ \"renameMojo\": 100 }");
		LoginWith(s, login);
		OpenPlayerInfo(s);
		s.Do("button ChangeNameMsg");

		Assert.True(Session.Until(() => Shows(s, "label \"text_431\"")));
		Assert.False(Open(GUIFrameID.CreateNameFrame));
		Assert.Null(Sent(s, PBBaseMessage.Action.mojo_modify_name));
	}

	[Fact]
	public void Register_MismatchedPasswords_ShowTheGamesMessage_AndSendNothing()
	{
		using var s = new Session();
		OpenRegister(s);
		s.Do("button AccountRegister(Clone)/RegisterAccount");
		s.Do("frames 5");
		Register(s, "ann@example.com", "secret1", "secret2");
		s.Do("frames 5");

		// The same text_303 message as for a mismatched change-password repeat.
		Assert.True(Session.Until(() => Shows(s, "ToastUI(Clone)/MessageLabel: label \"text_303\"")));
		Assert.Null(Sent(s, PBBaseMessage.Action.ACTION_REGISTER));
		Assert.True(Open(GUIFrameID.AccountRegisterFrame));
	}

	[Fact]
	public void Login_ARefusedReply_StaysAtTheLoginScreen()
	{
		using var s = new Session();
		s.Reply("ACTION_LOGIN", "{ \"commonResponse\": { \"success\": false, \"error\": 3 } }");
		s.Start();
		Session.Until(() => Open(GUIFrameID.QuickLoginFrame));
		s.Do("button QuickLogin");

		Assert.True(Session.Until(() => Sent(s, PBBaseMessage.Action.ACTION_LOGIN) != null));
		// Ten frames after the refused login's request, the game is still in the login state at
		// the quick login.
		s.Do("frames 10");
		Assert.IsType<LoginState>(App.Game.GameStateMgr.ActiveState);
		Assert.True(Open(GUIFrameID.QuickLoginFrame));
	}

	[Fact]
	public void SpeakerTest_RecordsFromTheMicrophone_AndPlaysBackWhatWasRecorded()
	{
		using var s = new Session();
		s.Login();
		s.Do("button OpenChatMsg");
		Assert.True(Session.Until(() => Open(GUIFrameID.TalkFrame)));
		s.Do("button SpeakMsg");
		Assert.True(Session.Until(() => Open(GUIFrameID.SpeakerTestFrame)));
		s.Do("frames 2");
		var test = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.SpeakerTestFrame).Root.GetComponent<SpeakerTestFrameWrapper>();

		// Held on the record button, then let go: the silent microphone's clip is played back.
		s.Do("button SpeakerTest(Clone)/OnRecord");
		s.Do("frames 2");
		Assert.True(test.RecordBtnPressedLabel.gameObject.activeSelf && !test.RecordBtnUnpressedLabel.gameObject.activeSelf);
		float pressed = UnityEngine.Time.time;
		// Held for a little over 1.6 seconds of game time, after which the info label reads 2s.
		Session.Until(() => UnityEngine.Time.time > pressed + 1.6f);
		s.Do("button SpeakerTest(Clone)/OnStopRecord");
		s.Do("frames 2");
		Assert.True(test.RecordAudio.isPlaying && test.RecordBtnUnpressedLabel.gameObject.activeSelf && !test.RecordBtnPressedLabel.gameObject.activeSelf);
		// The played clip is the one Microphone.Start gives, named "Microphone".
		Assert.Equal("Microphone", test.RecordAudio.clip.name);
		Assert.True(Shows(s, "SpeakerTest(Clone)/InfoLabel: label \"2s\""));
	}
}
