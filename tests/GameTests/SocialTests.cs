/*
 * Drives the game's alliance, friends, mail and chat screens end to end in a running engine loop,
 * checking the requests that reach the test server and the chat server, and what the screen and
 * data systems show afterwards. Each test queues replies with Session.Reply before the tap that
 * needs them, logs in through Login, then taps and types through Session.Do and waits with
 * Session.Until for the result. Got and Sent read the server's Received list under its own lock.
 * Tests that chat start a ChatServer, pass its address in the login reply, and stop it in a
 * finally block so a failed assertion still closes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using rpc;
using UnityEngine;
using Xunit;

// The social jobs from the start: alliance, friends, chat and mail, logged in against the server stand-in and
// tapped through as the Player takes the device's input.
[Collection("EngineLoop")]
public class SocialTests
{
	// Logs in with the login reply's configuration, city and common response laid over with these tables and fields.
	static void Login(Session s, string conf, string city = "{}", string common = "{}")
	{
		// The shipped login reply is the base. Its commonResponse must already hold conf and city
		// objects, because the loops below index into them and would fail on a missing key.
		string file = Path.Combine(s.DataFolder, "ACTION_LOGIN.json");
		// Only top-level keys are replaced. A conf table given here overwrites the whole shipped
		// table of that name, and it is not merged field by field.
		JsonObject login = JsonNode.Parse(File.ReadAllText(file)).AsObject();
		// Each value is deep-cloned because a System.Text.Json node that already has a parent
		// cannot be attached to a second one. Adding table.Value directly would throw.
		foreach (var table in JsonNode.Parse(conf).AsObject().ToList())
			login["commonResponse"]["conf"][table.Key] = table.Value.DeepClone();
		foreach (var field in JsonNode.Parse(city).AsObject().ToList())
			login["commonResponse"]["city"][field.Key] = field.Value.DeepClone();
		foreach (var field in JsonNode.Parse(common).AsObject().ToList())
			login["commonResponse"][field.Key] = field.Value.DeepClone();
		// The edited reply is queued before Login is called, so the login request is answered with
		// it rather than with the shipped file.
		s.Reply("ACTION_LOGIN", login.ToJsonString());
		s.Login();
	}

	// A button of the frame's prefab that sends its name up to the frame's wrapper, tapped as the Player taps it.
	static string Tap(Session s, int frame, string function)
	{
		// The path starts at the frame's root object, so a button name that several prefabs share
		// resolves inside the given frame only. The two frames after the tap let its handlers run,
		// and both command outputs are returned joined.
		return s.Do("button " + App.Game.GUIFrameMgr.GetFrame(frame).Root.name + "/" + function) + s.Do("frames 2");
	}

	/// <summary>
	/// Returns true only when a matching request has reached the server within Session.Until's wait
	/// and Session.Answered then also reports true. The optional predicate narrows the match to a
	/// request's fields.
	/// </summary>
	static bool Got(Session s, PBBaseMessage.Action action, Func<PBBaseMessage, bool> with = null)
	{
		// Received is read under its own lock, as Sent also does, because it is searched while
		// requests may still be arriving.
		return Session.Until(() => { lock (s.Server.Received) return s.Server.Received.Any(m => m.action == action && (with == null || with(m))); }) && Session.Answered();
	}

	/// <summary>
	/// Returns null when the frame's root has no component of type T.
	/// </summary>
	static T Wrapper<T>(int frame) where T : Component
	{
		return App.Game.GUIFrameMgr.GetFrame(frame).Root.GetComponent<T>();
	}

	// The user's id and name (the shipped login reply's city names neither).
	const string Me = "{ \"userInfo\": { \"id\": 1, \"name\": \"Player\" } }";

	// The alliance levels (counted from 0), the icons to choose from and the creation's price.
	const string AllianceConf = "{ \"allianceLevelConf\": [ { \"level\": 0, \"maxMemberCount\": 10, \"xp\": 100 }, { \"level\": 1, \"maxMemberCount\": 20, \"xp\": 300, \"mojoExp\": 2, \"mojoScore\": 1 } ], "
		+ "\"artifacts\": [ { \"gid\": 31000301, \"icon\": \"art1\" }, { \"gid\": 31000302, \"icon\": \"art2\" } ], \"globalConf\": { \"allianceCreateMojo\": 30, \"chatingLevel\": 2, \"worldChatCD\": 30 }, \"heroDestinyConf\": [ { \"attr1Type\": 100 } ] }";

	// A destiny level, which the players' portraits read (its attribute by number: ConfigsLoader parses the
	// attribute's name into the battle's AbilityType, and the config's names are not those).
	const string Destiny = "{ \"heroDestinyConf\": [ { \"attr1Type\": 100 } ] }";

	/// <summary>
	/// Starts without an alliance, so the alliance button opens the list frame; the in-alliance
	/// tests get the entrance frame instead.
	/// </summary>
	[Fact]
	public void Alliance_WithoutOne_ListSearchApplyAndCreate()
	{
		using var s = new Session();
		// Replies are queued up front for every request the test makes. The ALLIANCE_CREATE reply
		// puts the user into alliance 7, "Bears", which the main frame shows at the end.
		s.Reply("ALLIANCE_REFRESH", "{ \"response\": { \"allianceData\": [ { \"key\": 5, \"allianceName\": \"Lions\", \"level\": 1 } ] } }");
		s.Reply("ALLIANCE_SEARCH_NAME", "{ \"response\": { \"alliance\": { \"key\": 6, \"allianceName\": \"Tigers\", \"leaderName\": \"Tom\", \"level\": 1, \"count\": 3 } } }");
		s.Reply("ALLIANCE_LOG_FETCH", "{ \"response\": {} }");
		s.Reply("ALLIANCE_GET_MEMBER_POWER", "{ \"response\": {} }");
		s.Reply("ALLIANCE_CREATE", "{ \"commonResponse\": { \"city\": { \"allianceMember\": {}, \"alliance\": { \"userHasAlliance\": true, \"allianceSimple\": { \"key\": 7, \"allianceName\": \"Bears\", \"level\": 1, \"icon\": 31000301 }, \"hasMembers\": true, \"members\": [ { \"id\": 1, \"name\": \"Player\", \"title\": 2 } ] } } } }");
		// The Me fields give the city user id 1 and the name Player, which the create reply's
		// member list repeats.
		Login(s, AllianceConf, Me);

		s.Do("button ButtonAllianceMsg");
		s.Do("frames 5");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceListFrame));
		// The list loads only after this check tap, which sends ALLIANCE_REFRESH; its reply fills
		// row 0 with "Lions".
		Tap(s, GUIFrameID.AllianceListFrame, "AllianceListCheck");
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_REFRESH));
		Assert.True(Session.Until(() => s.Do("screen").Contains("AllianceList(Clone)/listPopulatorRandom/table/itemPrefab0/Name: label \"Lions\"")));

		s.Do("type AllianceList(Clone)/SreachAllianceName Tigers");
		Tap(s, GUIFrameID.AllianceListFrame, "FindAllianceByName");
		// The typed text reaches the request unchanged, here "Tigers".
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_SEARCH_NAME, m => m.allianceSearchName.request.name == "Tigers"));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceInformationFrame)));
		s.Do("frames 2");
		Assert.Contains("\"Tigers\"", s.Do("screen"));
		// Key 6 from the search reply becomes allianceId of the join request. The information
		// frame closes once it is sent.
		s.Do("button ApplyJoinAlliance");
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_REQUEST_JOIN, m => m.allianceRequestJoin.request.allianceId == 6));
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceInformationFrame)));

		s.Do("button AllianceListCreate");
		s.Do("frames 5");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceCreateFrame));
		s.Do("type AllianceCreate(Clone)/Name Bears");
		Tap(s, GUIFrameID.AllianceCreateFrame, "CreateAlliance");
		// The icon is checked by its hundreds only. 31000301 / 100 and 31000302 / 100 both give
		// 310003, so either artifact in AllianceConf passes whichever one the create frame picks.
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_CREATE, m => m.allianceCreate.request.name == "Bears" && m.allianceCreate.request.icon / 100 == 310003));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame)));
		s.Do("frames 5");
		Assert.Contains("AllianceMain(Clone)/AllianceName: label \"Bears\"", s.Do("screen"));
		// Exactly one create request must have been sent, so a single tap does not send it twice.
		Assert.Single(s.Server.Received, m => m.action == PBBaseMessage.Action.ALLIANCE_CREATE);
	}

	// The user of the login reply in an alliance (key 7) that he leads, with a second member and one applicant.
	const string InAlliance = "{ \"userInfo\": { \"id\": 1, \"name\": \"Player\" }, \"allianceMember\": {}, \"allianceAttribute\": { \"leftDailyMojo\": 20 }, "
		+ "\"alliance\": { \"userHasAlliance\": true, \"allianceSimple\": { \"key\": 7, \"allianceName\": \"Bears\", \"level\": 1, \"memberCount\": 2 }, "
		+ "\"hasMembers\": true, \"members\": [ { \"id\": 1, \"name\": \"Player\", \"title\": 2 }, { \"id\": 2, \"name\": \"Ann\", \"title\": 0 } ], "
		+ "\"hasApps\": true, \"applicant\": [ { \"id\": 3, \"name\": \"Cid\", \"level\": 2 } ] } }";

	/// <summary>
	/// Queues the two replies the alliance main frame asks for when it opens, then logs in as the
	/// leader of alliance 7 described by InAlliance.
	/// </summary>
	static void LoginInAlliance(Session s)
	{
		s.Reply("ALLIANCE_LOG_FETCH", "{ \"response\": {} }");
		s.Reply("ALLIANCE_GET_MEMBER_POWER", "{ \"response\": {} }");
		Login(s, AllianceConf, InAlliance);
	}

	[Fact]
	public void Alliance_InOne_MembersApproveDonateIconAndLeave()
	{
		using var s = new Session();
		// The ALLIANCE_GET_MEMBER_POWER reply queued here is the one awaited after BtnEntry1 is
		// clicked.
		LoginInAlliance(s);

		s.Do("button ButtonAllianceMsg");
		s.Do("frames 5");
		// With userHasAlliance set, the alliance button opens the entrance frame and not the list.
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceEntranceFrame));
		s.Do("click AllianceEntrance(Clone)/BtnEntry1");
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_GET_MEMBER_POWER));
		s.Do("frames 5");
		string screen = s.Do("screen");
		Assert.Contains("AllianceMain(Clone)/AllianceName: label \"Bears\"", screen);
		// The label is memberCount over the current level's maxMemberCount. allianceSimple level 1
		// picks the second AllianceConf row, whose maxMemberCount is 20, so 2 members show as
		// "2/20".
		Assert.Contains("AllianceMain(Clone)/AlliancePeopleNum: label \"2/20\"", screen);
		// One applicant, Cid, gives an ApplyNum of 1.
		Assert.Contains("AllianceMain(Clone)/ApplyNum: label \"1\"", screen);

		// The leader with members left can't leave: the game's own message, and nothing is sent.
		s.Do("button AllianceQuit");
		s.Do("frames 2");
		// Only the absence of ALLIANCE_DISMISS is checked here; the message shown is not.
		Assert.DoesNotContain(s.Server.Received, m => m.action == PBBaseMessage.Action.ALLIANCE_DISMISS);

		// The approval's reply gives a full city alliance with Cid among three members and an
		// empty applicant list. Data system state is replaced from it, which the wait below
		// checks.
		s.Reply("ALLIANCE_ALLOW_REQUEST", "{ \"commonResponse\": { \"city\": { \"alliance\": { \"userHasAlliance\": true, \"allianceSimple\": { \"key\": 7, \"allianceName\": \"Bears\", \"level\": 1, \"memberCount\": 3 }, \"hasApps\": true, \"applicant\": [], \"hasMembers\": true, "
			+ "\"members\": [ { \"id\": 1, \"name\": \"Player\", \"title\": 2 }, { \"id\": 2, \"name\": \"Ann\" }, { \"id\": 3, \"name\": \"Cid\" } ] } } } }");
		s.Do("button AllianceOpenApplyList");
		s.Do("frames 5");
		Assert.Contains("label \"Cid\"", s.Do("screen"));
		s.Do("click AllianceApplyList(Clone)/Grid/ApplyItem(Clone)");
		// targetId is the applicant's id, 3 for Cid.
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_ALLOW_REQUEST, m => m.allianceAllowRequest.request.targetId == 3));
		var user = App.Game.DataSysMgr.DataSysUser;
		// The counts come from the reply's city data: three members and no applicants.
		Assert.True(Session.Until(() => user.ViewUser.alliance.members.Count == 3 && user.ViewUser.alliance.applicant.Count == 0));
		s.Do("frames 5");
		screen = s.Do("screen");
		// The members by title, the leader's with his title's mark.
		Assert.Contains("AllianceMain(Clone)/listPopulator/table/itemPrefab1/Name: label \"Cid\"", screen);
		Assert.Contains("AllianceMain(Clone)/listPopulator/table/itemPrefab2/StatusIcon: sprite ui_panel_icon_official2", screen);

		// Donating: the user's own row opens the dashboard.
		s.Do("click AllianceMain(Clone)/listPopulator/table/itemPrefab2");
		// itemPrefab2 is the row that showed the leader's title mark, the user's own, and only
		// that row opens the host dashboard.
		s.Do("frames 5");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceHostDashBoardFrame));
		s.Do("type AllianceHostDashBoard(Clone)/InputDonate 5");
		s.Do("click AllianceHostDashBoard(Clone)/BtnDonate");
		// The typed "5" is parsed into the contribute request's mojo.
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_CONTRIBUTE, m => m.allianceContribute.request.mojo == 5));
		// The reply's callback empties the field.
		Assert.True(Session.Until(() => s.Do("screen").Contains("AllianceHostDashBoard(Clone)/InputDonate: input \"text_248\"")));
		// Closes the dashboard so the main frame's icon chooser can be reached next.
		Tap(s, GUIFrameID.AllianceHostDashBoardFrame, "CloseUI");

		// A new icon: the icons in rows of five; the second one chosen.
		s.Reply("ALLIANCE_CHANGE_ICON", "{ \"commonResponse\": { \"city\": " + InAlliance.Replace("\"level\": 1, \"memberCount\"", "\"level\": 1, \"icon\": 31000302, \"memberCount\"") + " } }");
		Tap(s, GUIFrameID.AllianceMainFrame, "OpenChooseIcon");
		s.Do("frames 2");
		Assert.Contains("AllianceIconChoose(Clone)/listPopulator/table/itemPrefab0/Icon1/Icon: sprite art2", s.Do("screen"));
		// Icon1 of row 0 is the second artifact, 31000302, which is the value the request must
		// carry.
		s.Do("click AllianceIconChoose(Clone)/listPopulator/table/itemPrefab0/Icon1");
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_CHANGE_ICON, m => m.allianceChangeIcon.request.icon == 31000302));
		// The icon comes from the reply's city data, not from the tap itself.
		Assert.True(Session.Until(() => user.ViewUser.alliance.allianceSimple.icon == 31000302));
		// The chooser closes with its close animation, timed by the frame loop's clock.
		Assert.True(Session.Until(() => !s.Do("screen").Contains("AllianceIconChoose(Clone)")));
		// After the chooser is gone, the main frame's icon shows the art2 sprite looked up from
		// the new icon's gid in the artifacts table.
		Assert.Contains("AllianceMain(Clone)/Icon/Icon: sprite art2", s.Do("screen"));
	}

	[Fact]
	public void Alliance_AtWar_WarMapShowsBothSides()
	{
		using var s = new Session();
		// Both war replies are queued because entry 3 sends the member list request first and the
		// map request after it.
		s.Reply("ALLIANCE_WAR_MEMBER_LIST", "{ \"response\": { \"countDownTime\": 60 } }");
		// Bears (7) is the user's alliance with user 1 in its layout; Wolves (9) is the opponent,
		// with one cell for user 12 at power rank 4 and a column bonus of 3.
		s.Reply("ALLIANCE_WAR_MAP", "{ \"response\": { \"warId\": 4, \"remainAttack\": 2, \"alliances\": [ "
			+ "{ \"allianceId\": 7, \"name\": \"Bears\", \"score\": 120, \"wayLayout\": { \"columns\": [ { \"bonus\": 5, \"cells\": [ { \"userId\": 1 } ] } ] } }, "
			+ "{ \"allianceId\": 9, \"name\": \"Wolves\", \"score\": 80, \"wayLayout\": { \"columns\": [ { \"bonus\": 3, \"cells\": [ { \"userId\": 12, \"hp\": 90, \"powerRank\": 4 } ] } ] } } ] } }");
		// The alliance is in its war's fight (warStatus 3), the user placed in its layout.
		Login(s, AllianceConf, InAlliance.Replace("\"allianceMember\": {}", "\"allianceMember\": { \"id\": 1 }").Replace("\"memberCount\": 2", "\"memberCount\": 2, \"warStatus\": 3"));
		s.Do("button ButtonAllianceMsg");
		s.Do("frames 5");
		s.Do("click AllianceEntrance(Clone)/BtnEntry3");
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_WAR_MEMBER_LIST));
		// Both requests must have been answered before the match frame is awaited.
		Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_WAR_MAP));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceBattleMatchFrame)));
		s.Do("frames 2");
		string screen = s.Do("screen");
		// The opponent's side first: its column's bonus unrevealed, its member (power rank 4) in the bottom row's first slot.
		Assert.Contains("Columns/Column0/Bonus: label \"?\"", screen);
		// The Level label shows the cell's powerRank, 4, and not a hero level.
		Assert.Contains("Slots/Slot18/BattleItem(Clone)/Level: label \"4\"", screen);
		Assert.Contains("label \"Wolves\"", screen);
		Assert.Contains("label \"Bears\"", screen);
		Assert.Contains("AttackTimes: label \"2\"", screen);
	}

	[Fact]
	public void Friends_ListVisitRemoveGiftsFindAndAdd()
	{
		using var s = new Session();
		// Ann is active and Bob is not. The one gift, id 99, is from Bob (12), which the gift tab
		// and the take-all request below rely on.
		string city = "{ \"userInfo\": { \"id\": 1, \"name\": \"Player\" }, \"friends\": [ { \"id\": 11, \"name\": \"Ann\", \"level\": 3, \"isActive\": true }, { \"id\": 12, \"name\": \"Bob\", \"level\": 4 } ], "
			+ "\"gifts\": [ { \"friendId\": 12, \"giftId\": 99 } ] }";
		// Replies are keyed by action name. Each stays queued until its request is made, and
		// FriendOptGift is queued later because its reply changes between taps.
		s.Reply("VisitUser", "{ \"response\": { \"user\": { \"id\": 11, \"name\": \"Ann\", \"level\": 3 } } }");
		// The delete reply leaves Bob as the only friend, which the later send-all request
		// reflects.
		s.Reply("DeleteFriend", "{ \"commonResponse\": { \"city\": { \"friends\": [ { \"id\": 12, \"name\": \"Bob\", \"level\": 4 } ] } } }");
		s.Reply("GetRandomUser", "{ \"response\": { \"users\": [ { \"id\": 21, \"name\": \"Cid\" } ] } }");
		s.Reply("FindUser", "{ \"response\": { \"user\": { \"id\": 31, \"name\": \"Dan\" } } }");
		Login(s, Destiny, city);
		// The friends data system is fetched once and checked after each step, since replies
		// update it in place.
		var friends = (DataSysFriends)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS);
		// Both friends from the login's city are loaded before any screen is opened.
		Assert.Equal(2, friends.Friends.Count);

		s.Do("button ButtonFriendsMsg");
		s.Do("frames 5");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame));
		string screen = s.Do("screen");
		Assert.Contains("Friends(Clone)/table/itemPrefab0/Item0/Name: label \"Ann\"", screen);
		Assert.Contains("Friends(Clone)/table/itemPrefab0/Item1/Name: label \"Bob\"", screen);

		// A gift to the friend from his row: the reply marks it sent, and his row shows so.
		s.Reply("FriendOptGift", "{ \"commonResponse\": { \"city\": { \"friendRelation\": [ { \"friendId\": 11, \"alreadySend\": true } ] } } }");
		s.Do("click Friends(Clone)/table/itemPrefab0/Item0/BtnSend");
		// A single friend's send carries exactly his id, 11, in sendFriendId.
		Assert.True(Got(s, PBBaseMessage.Action.FriendOptGift, m => m.friendOptGift.request.sendFriendId.SequenceEqual(new long[] { 11 })));
		// The row swaps BtnSend for BtnHasSent once the reply's friendRelation marks Ann's gift as
		// already sent.
		Assert.True(Session.Until(() => GameObject.Find("Friends(Clone)/table/itemPrefab0/Item0/BtnHasSent") != null));
		Assert.Null(GameObject.Find("Friends(Clone)/table/itemPrefab0/Item0/BtnSend"));

		// Player info, then a visit to the friend: his heroes.
		s.Do("click Friends(Clone)/table/itemPrefab0/Item0");
		s.Do("frames 5");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.PlayerInteractionFrame));
		s.Do("button VisitFriendMsg");
		// userId is Ann's id from her row, 11.
		Assert.True(Got(s, PBBaseMessage.Action.VisitUser, m => m.visitUser.request.userId == 11));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroToBattleFrame)));
		// VisitUser holds the visit reply's user, whose name is Ann.
		Assert.Equal("Ann", friends.VisitUser.name);

		// Removing him.
		s.Do("click Friends(Clone)/table/itemPrefab0/Item0");
		s.Do("frames 5");
		s.Do("button DeleteFriendMsg");
		// The delete request carries Ann's id, and the interaction frame was reopened from her row
		// first.
		Assert.True(Got(s, PBBaseMessage.Action.DeleteFriend, m => m.deleteFriend.request.friendId == 11));
		// Only Bob, key 12, remains, as the DeleteFriend reply's list gives.
		Assert.True(Session.Until(() => friends.Friends.Count == 1 && friends.Friends.ContainsKey(12)));

		// Gifts: giving to all who have none yet, taking all.
		s.Do("button SendAllPowerMsg");
		// With Ann removed, Bob is the only friend left to give to, so the list is exactly [12].
		Assert.True(Got(s, PBBaseMessage.Action.FriendOptGift, m => m.friendOptGift.request.sendFriendId.SequenceEqual(new long[] { 12 })));
		s.Do("button GetAllPowerMsg");
		// Taking all is sent with friendId 0 and every gift id, here only 99.
		Assert.True(Got(s, PBBaseMessage.Action.FriendOptGift, m => m.friendOptGift.request.friendId == 0 && m.friendOptGift.request.giftId.SequenceEqual(new long[] { 99 })));
		// Or one, from its row in the gifts' tab.
		s.Do("button FriendGiftMsg");
		s.Do("frames 2");
		Assert.Contains("Friends(Clone)/PowerGrid/PowerItemObj(Clone)/Name: label \"Bob\"", s.Do("screen"));
		s.Do("click Friends(Clone)/PowerGrid/PowerItemObj(Clone)/BtnGet");
		// Taking one gift from its row names both the giver, 12, and the gift, 99.
		Assert.True(Got(s, PBBaseMessage.Action.FriendOptGift, m => m.friendOptGift.request.friendId == 12 && m.friendOptGift.request.giftId.SequenceEqual(new long[] { 99 })));

		// Finding a user by name and asking him to be a friend.
		s.Do("button FindUserFrameMsg");
		// Opening the find frame first asks for random users; the reply's Cid is listed.
		Assert.True(Got(s, PBBaseMessage.Action.GetRandomUser));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.FindFriendFrame)));
		s.Do("frames 2");
		Assert.Contains("label \"Cid\"", s.Do("screen"));
		s.Do("type FindFriend(Clone)/Anchor/Panel/InputName Dan");
		s.Do("button FindFriendMsg");
		// The searched name goes into the request. The reply's user, Dan (31), opens the
		// interaction frame.
		Assert.True(Got(s, PBBaseMessage.Action.FindUser, m => m.findUser.request.name == "Dan"));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.PlayerInteractionFrame)));
		s.Do("button InviteFriendMsg");
		Assert.True(Got(s, PBBaseMessage.Action.InviteFriend, m => m.inviteFriend.request.friendId == 31));
		// After the invite, Dan is dropped from the known players and the interaction frame
		// closes.
		Assert.True(Session.Until(() => !friends.Players.ContainsKey(31) && !App.Game.GUIFrameMgr.IsActive(GUIFrameID.PlayerInteractionFrame)));
	}

	[Fact]
	public void Mail_ListReadTakeAttachmentsDeleteAndSend()
	{
		using var s = new Session();
		// Ids of this run: the mails stay in the player's mail file, and only new ids are downloaded.
		long gift = DateTime.UtcNow.Ticks / 10000 * 10, hello = gift + 1;
		// The gift was sent now (its time in milliseconds).
		long sent = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		// Gift is a system mail (transferType 0) with status 1 and an attachment of 50 of type 1.
		// Hello is a player mail (transferType 1) from Eve, id 9, which the reply later goes to.
		string mails = "{ \"response\": { \"mail\": [ { \"id\": " + gift + ", \"transferType\": 0, \"title\": \"Gift\", \"status\": 1, \"sendtime\": " + sent + ", \"property\": [ { \"type\": 1, \"count\": 50 } ] }, "
			+ "{ \"id\": " + hello + ", \"transferType\": 1, \"title\": \"Hello\", \"content\": \"Hi there\", \"sender\": { \"id\": 9, \"name\": \"Eve\" } } ] } }";
		s.Reply("PB_MAIL_OPERATION", mails);
		Login(s, "{}", Me, "{ \"hasMailId\": true, \"mailIds\": [ " + gift + ", " + hello + " ] }");
		// The ids announced in the login's common response are downloaded in one request, in the
		// order they were listed.
		Assert.True(Got(s, PBBaseMessage.Action.PB_MAIL_OPERATION, m => m.mailOperation.request.type == PBMailOperationMessage.Operation.DOWNLOAD
			&& m.mailOperation.request.ids.SequenceEqual(new[] { gift, hello })));
		var store = LittleEmpire2.GameLogic.Controller.MailController.Instance;
		// The downloaded mails are split by transfer type into the system and player lists of the
		// mail controller.
		Assert.True(Session.Until(() => store.SystemMailItems.Any(m => m.ID == gift) && store.PlayerMailItems.Any(m => m.ID == hello)));

		// The list: the unread counts of the system and players' mails, and the gift's date.
		s.Do("button MailFrmMsg");
		s.Do("frames 5");
		string screen = s.Do("screen");
		// Each list's count label is its number of unread mails, one in each here.
		Assert.Contains("MailUI(Clone)/SysMailCountLabel: label \"1\"", screen);
		Assert.Contains("MailUI(Clone)/PlayerMailCountLabel: label \"1\"", screen);
		// The system list shows sendtime as UTC in this format. The report list later uses the
		// device's local time.
		Assert.Contains("MailUI(Clone)/SysMail/table/itemPrefab0/DateTimeLabel: label \"" + DateTimeOffset.FromUnixTimeMilliseconds(sent).UtcDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "\"", screen);

		// Reading the gift (its row of the system list) and taking its attachment.
		Assert.Contains("MailUI(Clone)/SysMail/table/itemPrefab0/TitleLabel: label \"Gift\"", screen);
		s.Do("click MailUI(Clone)/SysMail/table/itemPrefab0");
		// Opening a mail marks it read before the content frame shows.
		Assert.True(Got(s, PBBaseMessage.Action.PB_MAIL_OPERATION, m => m.mailOperation.request.type == PBMailOperationMessage.Operation.MARK_READ));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.SysMailContentFrame)));
		s.Do("frames 2");
		Assert.Contains("SysMailContent(Clone)/TitleLabel: label \"Gift\"", s.Do("screen"));
		// This reply is queued for the attachment request and returns the gift with status 0 and
		// no property.
		s.Reply("PB_MAIL_OPERATION", "{ \"response\": { \"mail\": [ { \"id\": " + gift + ", \"transferType\": 0, \"title\": \"Gift\", \"status\": 0 } ] } }");
		s.Do("button OnSMUIGetAttachmentBtn");
		// The attachment is taken for this mail only, by its id.
		Assert.True(Got(s, PBBaseMessage.Action.PB_MAIL_OPERATION, m => m.mailOperation.request.type == PBMailOperationMessage.Operation.GET_PROPERTY
			&& m.mailOperation.request.ids.SequenceEqual(new[] { gift })));
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.ReceiveRewardFrame)));
		// The stored mail loses its attachment after the reply.
		Assert.False(store.SystemMailItems.First(m => m.ID == gift).HasAttachment);

		// Deleting it, once confirmed.
		s.Do("button OnReceiveRewardCloseBtn");
		// (The server's mail list without it, written before the tap: the server reads the file at each request.)
		s.Reply("PB_MAIL_OPERATION", "{ \"commonResponse\": { \"hasMailId\": true, \"mailIds\": [ " + hello + " ] } }");
		// The gift is reopened from its row because the reward frame has replaced the content
		// frame.
		s.Do("click MailUI(Clone)/SysMail/table/itemPrefab0");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.SysMailContentFrame)));
		s.Do("button OnSMUIRemoveBtn");
		s.Do("frames 2");
		// The delete request goes out only after the confirm dialog's sure button is pressed.
		s.Do("button CommonDialogSure");
		Assert.True(Got(s, PBBaseMessage.Action.PB_MAIL_OPERATION, m => m.mailOperation.request.type == PBMailOperationMessage.Operation.DELETE
			&& m.mailOperation.request.ids.SequenceEqual(new[] { gift })));
		// The deleted mail stays in the store, flagged as removed, and so First still finds it.
		Assert.True(Session.Until(() => store.SystemMailItems.First(m => m.ID == gift).IsRemovedFromSourceFolder));

		// Answering Eve's mail (her row of the players' list).
		s.Do("click MailUI(Clone)/PlayerMail/table/itemPrefab0");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.PlayerMailContentFrame)));
		s.Do("frames 2");
		Assert.Contains("label \"Hi there\"", s.Do("screen"));
		s.Do("button OnUIReplyBtn");
		s.Do("frames 5");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.MailComposeFrame));
		// ToInput receives the title here; the request's receiver comes from the replied mail's
		// sender, id 9.
		s.Do("type MailCompose(Clone)/ToInput Thanks");
		s.Do("type MailCompose(Clone)/ContentInput See you");
		s.Do("button OnUISendBtn");
		// The compose frame's fields map to the request's title and content, and Eve's id becomes
		// receiverId.
		Assert.True(Got(s, PBBaseMessage.Action.PB_SEND_MAIL, m => m.sendMail.request.receiverId == 9 && m.sendMail.request.title == "Thanks" && m.sendMail.request.content == "See you"));
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.MailComposeFrame)));

		// Deleting all of the chosen tab's mails, once confirmed: the players' tab.
		s.Do("click MailUI(Clone)/PlayerToggle");
		// OnRemoveAllBtn acts on the tab chosen by the toggle, so only the player mail is deleted.
		s.Do("button MailUI(Clone)/OnRemoveAllBtn");
		s.Do("frames 2");
		s.Do("button CommonDialogSure");
		// Only hello is listed, since the gift was already deleted and belongs to the other tab.
		Assert.True(Got(s, PBBaseMessage.Action.PB_MAIL_OPERATION, m => m.mailOperation.request.type == PBMailOperationMessage.Operation.DELETE
			&& m.mailOperation.request.ids.SequenceEqual(new[] { hello })));
	}

	[Fact]
	public void Mail_DeletingTheLastSystemMail_ShowsTheEmptyHintOverItsList()
	{
		using var s = new Session();
		// Milliseconds times ten, so the id is new for each run, as the mail test explains.
		long gift = DateTime.UtcNow.Ticks / 10000 * 10;
		// One unread system mail and nothing else, so deleting it leaves the system list empty.
		s.Reply("PB_MAIL_OPERATION", "{ \"response\": { \"mail\": [ { \"id\": " + gift + ", \"transferType\": 0, \"title\": \"Gift\", \"status\": 1 } ] } }");
		Login(s, "{}", Me, "{ \"hasMailId\": true, \"mailIds\": [ " + gift + " ] }");
		var store = LittleEmpire2.GameLogic.Controller.MailController.Instance;
		Assert.True(Session.Until(() => store.SystemMailItems.Any(m => m.ID == gift)));
		s.Do("button MailFrmMsg");
		s.Do("frames 5");
		// The system list's controller is read off the mail frame's SysMail child to reach its
		// empty-state object.
		var list = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.MailUIFrame).Root.transform.Find("SysMail").GetComponent<LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail.SystemMailController>();
		// With one mail listed, the empty hint is hidden.
		Assert.False(list.NoMailIndicator.activeSelf);

		// The delete reply lists no mail ids at all.
		s.Reply("PB_MAIL_OPERATION", "{ \"commonResponse\": { \"hasMailId\": true, \"mailIds\": [ ] } }");
		s.Do("click MailUI(Clone)/SysMail/table/itemPrefab0");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.SysMailContentFrame)));
		s.Do("button OnSMUIRemoveBtn");
		s.Do("frames 2");
		s.Do("button CommonDialogSure");
		// The deleted mail remains in the store, flagged as removed.
		Assert.True(Session.Until(() => store.SystemMailItems.First(m => m.ID == gift).IsRemovedFromSourceFolder));
		s.Do("frames 5");
		// The removed mail's row is gone from the screen.
		Assert.DoesNotContain("MailUI(Clone)/SysMail/table/itemPrefab0", s.Do("screen"));
		// Once the list has no rows left, the hint is shown again.
		Assert.True(list.NoMailIndicator.activeSelf);
	}

	// The login's address of the chat stand-in.
	static string ChatAt(ChatServer chat)
	{
		// The chat server listens on the loopback address; its port is read from the running
		// server, so the login points at it.
		return "{ \"chatServer\": \"127.0.0.1:" + chat.Port + "\" }";
	}

	// The chat screen opened, once it has entered the chat stand-in's rooms.
	static bool OpenChat(Session s, ChatServer chat)
	{
		s.Do("button OpenChatMsg");
		// True only once the talk frame is active and the chat server has received at least one
		// enter request.
		return Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.TalkFrame) && chat.Received.Any(m => m.enterChat != null));
	}

	// Another player's connection to the chat stand-in, which has sent this message on it.
	internal static System.Net.Sockets.TcpClient FromAnother(ChatServer chat, com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage message)
	{
		// This is a second TCP connection to the same port, separate from the game's.
		var other = new System.Net.Sockets.TcpClient("127.0.0.1", chat.Port);
		// One PBChatBaseMessage is written with a Base128 length prefix. With field number 0,
		// protobuf-net writes the length alone, with no field header before it.
		new com.zenmera.ralrorex.DataModelSerializer().SerializeWithLengthPrefix(other.GetStream(), new com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage
			{ send = new com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage { request = new com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBRequest { message = message, requestId = 1 } } },
			typeof(com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage), ProtoBuf.PrefixStyle.Base128, 0);
		// The client is returned so the caller keeps the connection open until the message has
		// arrived, and disposes it afterwards.
		return other;
	}

	[Fact]
	public void Chat_WorldAndAllianceChannels_SendAndReceive()
	{
		using var s = new Session();
		// The server is started here and always stopped in the finally block below.
		var chat = new ChatServer(0);
		chat.Start();
		try
		{
			// The chat address is passed as a common-response field. InAlliance makes the user a
			// member of alliance 7, which the alliance room needs.
			Login(s, AllianceConf, InAlliance, ChatAt(chat));
			Assert.True(OpenChat(s, chat));
			s.Do("type Talk(Clone)/Inp hello world");
			Tap(s, GUIFrameID.TalkFrame, "OnSend");
			// The first send goes to the world room, the default channel after opening.
			Assert.True(Session.Until(() => chat.Received.Any(m => m.send != null && m.send.request.message.message == "hello world"
				&& m.send.request.message.roomType == (int)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType.WORLD)));
			// Data system 17 is cast to DataSysTalk to read the kept messages.
			var talks = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
			// The server's copy takes the place of the sent one, with its time in milliseconds.
			Assert.True(Session.Until(() => talks.TalkInfos.Count == 1 && talks.TalkInfos[0].Msg.id > 0));
			long sent = talks.TalkInfos[0].Msg.sendTime;
			// sendTime is in Unix milliseconds, so the difference from now must fall between 0 and
			// 60000, that is, within a minute.
			Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - sent, 0, 60000);
			s.Do("frames 2");
			// The chat label formats the time as UTC month-day hour:minute.
			Assert.Contains("DateTimeLabel: label \"" + DateTimeOffset.FromUnixTimeMilliseconds(sent).UtcDateTime.ToString("MM-dd HH:mm") + "\"", s.Do("screen"));

			// Switching channels routes the next send to the alliance room and shows that room's
			// messages.
			Tap(s, GUIFrameID.TalkFrame, "OnAllianceChannel");
			s.Do("type Talk(Clone)/Inp hi bears");
			Tap(s, GUIFrameID.TalkFrame, "OnSend");
			Assert.True(Session.Until(() => chat.Received.Any(m => m.send != null && m.send.request.message.message == "hi bears"
				&& m.send.request.message.roomType == (int)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType.ALLIANCE)));
			s.Do("frames 5");
			// The alliance room shows its own sent text.
			Assert.Contains("Talk(Clone)/Panel/VoiceItem(Clone)/Text: label \"hi bears\"", s.Do("screen"));

			// Another player's text in the world room reaches the screen.
			var message = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage { message = "welcome", type = 1 };
			// Pair key 7 carries the sender's name, shown as Eve below.
			message.senderData = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent { data = { new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair { key = 7, valueString = "Eve" } } };
			// The other connection is kept open until the message is in the talk data, then
			// closed.
			using (FromAnother(chat, message))
				Assert.True(Session.Until(() => talks.TalkInfos.Any(t => t.Msg.message == "welcome")));
			// Back on the world room, the screen lists the other player's text with his name next
			// to the user's earlier message.
			Tap(s, GUIFrameID.TalkFrame, "OnWorldChannel");
			string screen = s.Do("screen");
			Assert.Contains("label \"welcome\"", screen);
			Assert.Contains("label \"Eve\"", screen);
			Assert.Contains("label \"hello world\"", screen);
		}
		finally
		{
			// Stops the chat server even when an assertion has failed.
			chat.Stop();
		}
	}

	[Fact]
	public void Chat_Voice_RecordSendReceiveAndPlay()
	{
		using var s = new Session();
		var chat = new ChatServer(0);
		chat.Start();
		try
		{
			Login(s, AllianceConf, InAlliance, ChatAt(chat));
			Assert.True(OpenChat(s, chat));

			// Over a second held on the record button: the silent microphone's clip, encoded frame by frame and sent.
			s.Do("button Talk(Clone)/OnRecord");
			// 400 frames hold the record button down, which must come to at least one second by
			// the sender data's count.
			s.Do("frames 400");
			Tap(s, GUIFrameID.TalkFrame, "OnStopRecord");
			// Type 2 marks a voice message; text messages carry no type.
			Assert.True(Session.Until(() => chat.Received.Any(m => m.send != null && m.send.request.message.type == 2)));
			var sent = chat.Received.First(m => m.send != null && m.send.request.message.type == 2).send.request.message;
			byte[] clip = sent.otherData.data[0].byteValue;
			// The first four bytes hold the clip's total sample bytes, and each frame holds 320 of
			// them.
			int frames = BitConverter.ToInt32(clip, 0) / 320;
			int seconds = sent.senderData.data.Single(p => p.key == 10).valueInt;
			// Every frame takes 324 bytes after the 4-byte header. For example, 60 frames would
			// need 4 + 60 × 324 = 19444 bytes, and pair key 10 gives the length in seconds.
			Assert.True(seconds >= 1 && frames > 50 && clip.Length == 4 + frames * 324);

			// Another player's clip (one frame at half volume) reaches the list; its tap downloads and plays it.
			byte[] voice = new byte[4 + 320 + 4];
			// The header's 320 sample bytes make exactly one frame.
			BitConverter.GetBytes(320).CopyTo(voice, 0);
			// 160 samples of 16384 fill the frame's 320 bytes. As 16-bit audio, 16384 / 32768 is
			// 0.5, half volume.
			for (int i = 0; i < 160; ++i)
				BitConverter.GetBytes((short)16384).CopyTo(voice, 4 + i * 2);
			// The frame's closing 4-byte value at offset 324 brings the clip to 4 + 1 × 324 = 328
			// bytes, the same shape the sent clip is checked for.
			BitConverter.GetBytes(320).CopyTo(voice, 324);
			var message = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage { type = 2 };
			message.otherData = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent { data = { new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair { byteValue = voice } } };
			message.senderData = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent { data = {
				new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair { key = 7, valueString = "Eve" },
				new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair { key = 10, valueInt = 1 } } };
			// Once the other player's clip arrives, the talk data holds two messages: the user's
			// own and this one.
			using (FromAnother(chat, message))
			{
				var talks = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
				Assert.True(Session.Until(() => talks.TalkInfos.Count == 2));
			}
			string screen = s.Do("screen");
			Assert.Contains("Talk(Clone)/Panel/VoiceItem(Clone)/Name: label \"Eve\"", screen);
			Assert.Contains("label \"1s\"", screen);
			// Each voice row shows its seconds, 1 for Eve's and the sent clip's own count for the
			// user's.
			Assert.Contains("label \"" + seconds + "s\"", screen);
			s.Do("button Talk(Clone)/Panel/VoiceItem(Clone)/OnClickVoice");
			// The talk frame's RecordAudio source is the one that plays a tapped clip.
			AudioSource speaker = Wrapper<TalkFrameWrapper>(GUIFrameID.TalkFrame).RecordAudio;
			float[] played = new float[1];
			// The first sample read from the playing clip must be above 0.49, which matches the
			// half-volume frame built above.
			Assert.True(Session.Until(() => speaker.isPlaying && speaker.clip.GetData(played, 0) && played[0] > 0.49f));
			// The tap first downloads the clip, and the download asks for message id 2.
			Assert.Contains(chat.Received, m => m.messageDownload != null && m.messageDownload.request.messageId == 2);
		}
		finally
		{
			// Stops the chat server even when an assertion has failed.
			chat.Stop();
		}
	}

	// The last message of the game's toast.
	static string Toast()
	{
		// The toast is a private static field of UICommon, read by reflection.
		var toast = (ToastView)typeof(App).Assembly.GetType("LittleEmpire2.GameLogic.UI.UICommon")
			.GetField("toastWrapper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		// An empty field, or a destroyed Unity object, gives null here instead of a label text.
		return toast ? toast.MessageLabel.text : null;
	}

	// The requests that the server got, once the game has none out.
	static int Sent(Session s)
	{
		// Waits for the game to have no request outstanding, ignoring the result, so the count
		// below is settled.
		Session.Answered();
		// Counted under the same lock that Got uses on the list.
		lock (s.Server.Received)
			return s.Server.Received.Count;
	}

	[Fact]
	public void HarmlessMistakes_ShowTheGamesMessage_AndSendNothing()
	{
		using var s = new Session();
		// The chat server is needed only so that the talk frame can open and enter its rooms.
		var chat = new ChatServer(0);
		chat.Start();
		try
		{
			// Level 5 with 50 mojo, in no alliance; creating one costs 100 and chatting needs level 9.
			Login(s, "{ \"artifacts\": [ { \"gid\": 301, \"icon\": \"art1\" } ], \"globalConf\": { \"allianceCreateMojo\": 100, \"chatingLevel\": 9 } }", Me,
				ChatAt(chat));
			// A baseline count after login, replaced later. The alliance steps are checked by the
			// final DoesNotContain instead.
			int sent = Sent(s);

			// Alliance: an empty search; a creation that costs more mojo than the user has asks him to buy some.
			s.Do("button ButtonAllianceMsg");
			s.Do("frames 5");
			// An empty name field, searched without any request being sent.
			Tap(s, GUIFrameID.AllianceListFrame, "FindAllianceByName");
			s.Do("button AllianceListCreate");
			s.Do("frames 5");
			s.Do("type AllianceCreate(Clone)/Name Bears");
			Tap(s, GUIFrameID.AllianceCreateFrame, "CreateAlliance");
			// The creation costs more mojo than the user has, so a dialog opens instead of the
			// create request.
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.CommonDialogFrame)));
			s.Do("frames 2");
			Assert.Contains("\"text_431\"", s.Do("screen"));
			s.Do("button CommonDialogCancel");
			s.Do("frames 5");
			s.Do("button CloseAllianceCreate");
			s.Do("button AllianceListCloseMsg");

			// Friends: finding one's own name, or none (the field emptied).
			s.Reply("GetRandomUser", "{ \"response\": {} }");
			// Opening the find frame sends GetRandomUser, so the baseline is taken again after it
			// opens.
			s.Do("button FindUserFrameMsg");
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.FindFriendFrame)));
			sent = Sent(s);
			s.Do("type FindFriend(Clone)/Anchor/Panel/InputName Player");
			s.Do("button FindFriendMsg");
			s.Do("frames 2");
			// Searching for one's own name gives this toast and no FindUser request.
			Assert.Equal("text_1300", Toast());
			// A type command with no text empties the field.
			s.Do("type FindFriend(Clone)/Anchor/Panel/InputName");
			s.Do("button FindFriendMsg");
			s.Do("frames 2");
			Assert.Equal("text_2368", Toast());
			s.Do("button CloseFindFriendMsg");

			// Chat: below the chatting level; the alliance room without an alliance.
			Assert.True(OpenChat(s, chat));
			// The talk frame opens, but sending is refused below the chatting level of 9.
			s.Do("type Talk(Clone)/Inp hello");
			Tap(s, GUIFrameID.TalkFrame, "OnSend");
			// The refusal shows its toast and sends nothing to the chat server.
			Assert.Equal("error_2024", Toast());
			Tap(s, GUIFrameID.TalkFrame, "OnAllianceChannel");
			// Without an alliance, the alliance channel gives a toast.
			Assert.Equal("text_1118", Toast());
			s.Do("button CloseTalkFrmMsg");
			s.Do("frames 5");

			// Mail: taking attachments when no mail has any.
			s.Do("button MailFrmMsg");
			s.Do("frames 5");
			// No mail has an attachment, so taking all of them only shows a toast.
			Tap(s, GUIFrameID.MailUIFrame, "OnObtainAll");
			Assert.Equal("text_646", Toast());

			// Extra frames let any late request surface before the final count.
			s.Do("frames 10");
			// No request reached the server after the find frame's baseline.
			Assert.Equal(sent, Sent(s));
			Assert.DoesNotContain(chat.Received, m => m.send != null);
			// Alliance creation and name search are ruled out separately, because they came before
			// the second baseline.
			Assert.DoesNotContain(s.Server.Received, m => m.action == PBBaseMessage.Action.ALLIANCE_CREATE || m.action == PBBaseMessage.Action.ALLIANCE_SEARCH_NAME);
		}
		finally
		{
			// Stops the chat server even when an assertion has failed.
			chat.Stop();
		}
	}

	[Fact]
	public void Alliance_InOne_ReportsRedPacketsWarAndLeave()
	{
		using var s = new Session();
		var chat = new ChatServer(0);
		chat.Start();
		try
		{
			// One log whose creatTime is in Unix milliseconds; the report line shows it in local
			// time.
			s.Reply("ALLIANCE_LOG_FETCH", "{ \"response\": { \"logs\": [ { \"logId\": 4, \"textId\": \"text_2100\", \"creatTime\": 1700000000000 } ] } }");
			s.Reply("ALLIANCE_GET_MEMBER_POWER", "{ \"response\": {} }");
			// Opening the red packet room asks for all packets; this first reply has none.
			s.Reply("g_redEnvelopeForAllianceGetAllView", "{ \"response\": {} }");
			// The user is a plain member (title 0) here, with 50 mojo; the red packets cost 10, 20 or 30.
			Login(s, AllianceConf.Replace("\"allianceCreateMojo\": 30", "\"allianceCreateMojo\": 30, \"guildBet\": [ 0, 10, 0, 0, 20, 0, 0, 30, 0 ]"),
				InAlliance.Replace("\"name\": \"Player\", \"title\": 2", "\"name\": \"Player\", \"title\": 0"), ChatAt(chat));

			// The alliance's reports.
			s.Do("button ButtonAllianceMsg");
			s.Do("frames 5");
			s.Do("click AllianceEntrance(Clone)/BtnEntry1");
			s.Do("frames 5");
			Tap(s, GUIFrameID.AllianceMainFrame, "OnAllianceReportClick");
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceReportFrame)));
			// The report label formats the log time in the device's local zone, unlike the mail
			// and chat labels, which use UTC.
			s.Do("frames 2");
			// Its time, in milliseconds, shown in the device's zone.
			Assert.Contains("DataLabel: label \"" + DateTimeOffset.FromUnixTimeMilliseconds(1700000000000).LocalDateTime.ToString("MM-dd HH:mm") + "\"", s.Do("screen"));

			// Red packets: none yet, so the alliance room's red packet opens the sending screen; sending the first.
			Assert.True(OpenChat(s, chat));
			Tap(s, GUIFrameID.TalkFrame, "OnAllianceChannel");
			// With no packets in the reply, the packet button opens the sending screen and not the
			// list.
			Tap(s, GUIFrameID.TalkFrame, "OnOpenAllianceRedPacket");
			// The request names the user's alliance, key 7.
			Assert.True(Got(s, PBBaseMessage.Action.g_redEnvelopeForAllianceGetAllView, m => m.redEnvelopeForAllianceGetAllView.request.allianceId == 7));
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceredbagsentFrame)));
			// The left choice costs 10 mojo, the first nonzero guildBet entry.
			Tap(s, GUIFrameID.AllianceredbagsentFrame, "OnClickLeft");
			s.Do("button CommonDialogSure");
			// The send request carries the alliance and the left choice's cost after the
			// confirmation.
			Assert.True(Got(s, PBBaseMessage.Action.g_redEnvelopeForAllianceSend, m => m.redEnvelopeForAllianceSend.request.allianceId == 7 && m.redEnvelopeForAllianceSend.request.mojo == 10));
			Tap(s, GUIFrameID.AllianceredbagsentFrame, "OnCloseAllianceRedPacketSend");

			// Opening one not yet opened (sent now, its time in milliseconds), then grabbing one that is open to the user.
			s.Reply("g_redEnvelopeForAllianceGetAllView", "{ \"response\": { \"envelops\": [ { \"id\": 55, \"userName\": \"Ann\", \"mojo\": 20, \"status\": \"HAVE_LOTTERY_END\", \"canJoin\": true }, "
				+ "{ \"id\": 56, \"userName\": \"Bob\", \"mojo\": 30, \"status\": \"HAVE_LOTTERY\", \"canJoin\": true, \"configIndex\": 1, \"time\": " + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + " } ] } }");
			// Ann's packet (55) has the status HAVE_LOTTERY_END and Bob's (56) has HAVE_LOTTERY.
			// This reply answers the later request for Ann's.
			s.Reply("g_redEnvelopeForAllianceLotteryOpen", "{ \"response\": { \"mojo\": 4 } }");
			Tap(s, GUIFrameID.TalkFrame, "OnOpenAllianceRedPacket");
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceredbaglistFrame)));
			s.Do("frames 2");
			Assert.Contains("label \"Ann\"", s.Do("screen"));
			// The :1 row is the one whose open frame shows Bob as its first player.
			s.Do("button Allianceredbaglist(Clone)/Grid/Item(Clone):1/OpenAllianceRedPacket");
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceredbagopenFrame)));
			s.Do("frames 2");
			Assert.Contains("Allianceredbagopen(Clone)/FirstPlayerName: label \"Bob\"", s.Do("screen"));
			// Its opening wins it whole: the won packet shows, and the list closes.
			s.Reply("g_redEnvelopeForAllianceOpen", "{ \"response\": { \"mojoGain\": 30 } }");
			// Bob's packet is opened with id 56. The reply's gain of 30 equals its mojo, so the
			// whole packet is won.
			Tap(s, GUIFrameID.AllianceredbagopenFrame, "OnCreateOrGetRedPacket");
			Assert.True(Got(s, PBBaseMessage.Action.g_redEnvelopeForAllianceOpen, m => m.redEnvelopeForAllianceOpen.request.id == 56));
			// Both conditions must hold: the won packet is shown and the list has closed.
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.RedPacketGetFrame) && !App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceredbaglistFrame)));
			s.Do("frames 2");
			Assert.Contains("RedPacketGet(Clone)/MoneyNum: label \"30\"", s.Do("screen"));
			Tap(s, GUIFrameID.RedPacketGetFrame, "OnGot");
			Tap(s, GUIFrameID.TalkFrame, "OnOpenAllianceRedPacket");
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceredbaglistFrame)));
			// With no index, the path picks Ann's row, whose status sends the lottery request
			// instead.
			s.Do("button Allianceredbaglist(Clone)/Grid/Item(Clone)/OpenAllianceRedPacket");
			// Ann's packet is opened with a lottery request carrying id 55.
			Assert.True(Got(s, PBBaseMessage.Action.g_redEnvelopeForAllianceLotteryOpen, m => m.redEnvelopeForAllianceLotteryOpen.request.id == 55));
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.RedPacketGetFrame)));
			// The talk frame is closed before the reward frame is dismissed, leaving the alliance
			// entrance to use next.
			s.Do("button CloseTalkFrmMsg");
			Tap(s, GUIFrameID.RedPacketGetFrame, "OnGot");

			// The alliance war: out of a war, its members, then the match screen.
			s.Reply("ALLIANCE_WAR_MEMBER_LIST", "{ \"response\": { \"countDownTime\": 60 } }");
			// Both sides' layouts are empty; this case has no war status in the login.
			s.Reply("ALLIANCE_WAR_MAP", "{ \"response\": { \"alliances\": [ { \"allianceId\": 7, \"wayLayout\": {} }, { \"allianceId\": 9, \"wayLayout\": {} } ] } }");
			// Entry 3 still asks for the war member list; the test then waits for the match frame.
			s.Do("click AllianceEntrance(Clone)/BtnEntry3");
			Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_WAR_MEMBER_LIST));
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceBattleMatchFrame)));
			// Closes the match frame so the main frame's quit button can be reached.
			s.Do("button CloseAllianceBattleMatch");

			// Leaving, once confirmed.
			s.Reply("ALLIANCE_DISMISS", "{ \"commonResponse\": { \"city\": { \"alliance\": { \"userHasAlliance\": false } } } }");
			// As a plain member, the user's quit asks for confirmation instead of being refused,
			// as it was for the leader.
			s.Do("button AllianceQuit");
			s.Do("frames 2");
			// The dialog's second button confirms.
			s.Do("button CommonDialogFeature2");
			// targetKey is 1, the same value as the user's id in InAlliance.
			Assert.True(Got(s, PBBaseMessage.Action.ALLIANCE_DISMISS, m => m.allianceDismiss.request.targetKey == 1));
			// After the reply's userHasAlliance of false, the user has no alliance and the main
			// frame is closed.
			Assert.True(Session.Until(() => !App.Game.DataSysMgr.DataSysUser.HaveAlliance() && !App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame)));
		}
		finally
		{
			// Stops the chat server even when an assertion has failed.
			chat.Stop();
		}
	}
}
