using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using rpc;
using UnityEngine;
using VALRORIO.Data;
using Xunit;

// The battle jobs from the start: logged in against the game server's stand-in, the configuration of the login
// reply gives the warriors, their skill and the adventure's level, and the battle is computed by the game.
[Collection("EngineLoop")]
public class BattleJobTests
{
	/// <summary>
	/// These are internal so other tests in the assembly can build the same users and replies.
	/// Monster, MainHero and Hero are the warrior gids in Conf, and Gold is the type of every
	/// reward in the replies.
	/// </summary>
	internal const int Monster = 23000001;
	internal const int MainHero = 20000000;
	internal const int Hero = 20000001;
	/// <summary>
	/// Bite is the one skill in Conf. Conf gives it to the monster and to both heroes as their
	/// skill0.
	/// </summary>
	const int Bite = 700001;
	/// <summary>
	/// This is the one normal chapter and its one level. The elite chapter is Chapter + 1000000,
	/// and EliteLevel is its level.
	/// </summary>
	const int Chapter = 81000001;
	const int Level = 84000001;
	const int EliteLevel = 85000001;
	internal const int Gold = 98000001;
	/// <summary>
	/// LoggedIn points the user's raid tower at TowerLevel and the misty instance at MistyStage.
	/// SweepItem is both the config's sweep item and the item that the sweep test puts in the bag.
	/// </summary>
	const int TowerLevel = 83000001;
	const int SweepItem = 99000001;
	const int MistyStage = 1;

	// The reply files' JSON, as the server stand-in reads it.
	static readonly JsonSerializerOptions Json = new JsonSerializerOptions
	{
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
		Converters = { new JsonStringEnumConverter() },
		TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { type =>
		{
			// Drops every property whose name ends in Specified from each contract, so only the
			// values themselves are written into the replies.
			foreach (JsonPropertyInfo flag in type.Properties.Where(p => p.Name.EndsWith("Specified")).ToList())
				type.Properties.Remove(flag);
			// WhenWritingDefault leaves out only null strings. This modifier also leaves out empty
			// ones, so a reply holds only the strings that were set.
			foreach (JsonPropertyInfo text in type.Properties.Where(p => p.PropertyType == typeof(string)))
				text.ShouldSerialize = (o, v) => !string.IsNullOrEmpty((string)v);
		} } },
	};

	/// <summary>
	/// Passing the runtime type makes the options' resolver build the contract of the message's own
	/// class, with the modifiers above applied.
	/// </summary>
	static string ToJson(object message)
	{
		return JsonSerializer.Serialize(message, message.GetType(), Json);
	}

	// The configuration: every sub-message set, the user's level and the one below, a monster that bites the one
	// in front of it, and one chapter of one level whose map has its button.
	static PBConf Conf()
	{
		// version is the only field set directly. Every other section comes from the loop below or
		// the lines after it.
		var conf = new PBConf { version = 1 };
		// Each writable class-typed property in the config namespace that is still null gets a new
		// instance, so every section is written as at least an empty object. Strings and lists are
		// in other namespaces, so they are not touched.
		foreach (PropertyInfo p in typeof(PBConf).GetProperties())
			if (p.CanWrite && p.PropertyType.IsClass && p.PropertyType.Namespace == "config" && p.GetValue(conf) == null)
				p.SetValue(conf, Activator.CreateInstance(p.PropertyType));
		// Level 1 is the level LoggedIn gives the user, and level 0 is the one below it. Both use
		// the same battle field size, stamina and battle count, and only their xp differs.
		conf.levelConf.Add(new PBUserLevelConf { userLevel = 0, battleLeftDownX = 6, battleLeftDownY = 6, stamina = 60, xp = 100, battleCount = 5 });
		conf.levelConf.Add(new PBUserLevelConf { userLevel = 1, battleLeftDownX = 6, battleLeftDownY = 6, stamina = 60, xp = 200, battleCount = 5 });
		conf.globalConf.battleFightTime = 90;
		conf.globalConf.sweepItemId = SweepItem;
		conf.globalConf.sweepDefaultCount = 10;
		conf.globalConf.eliteInstanceDayCount = 3;
		// Refresh prices by count. With the arena test's dailyRefreshCount of 1, the price shown
		// is the second entry, 20.
		conf.globalConf.arenaRefreshMojo.AddRange(new[] { 10, 20, 50 });
		// danGrading 1 of the cross-server user reads this row's name and score.
		conf.danGradingConf.Add(new PBDanGradingConf { nameId = "dan_1", score = 100 });
		// The bag's item of this gid needs its item row, or the sweep item would have no config.
		conf.items.Add(new PBItemConf { gid = SweepItem });
		// The attributes' mapping: nothing below 1000, all of it from there.
		foreach (int row in new[] { 0, 1000 })
		{
			// Each pass adds one row: the row's key goes into each of the six attribute columns,
			// and row * 10 goes into value. Row 0 gives 0, and row 1000 gives 10000.
			PBAttrMappingConf map = conf.attrMapping;
			foreach (var column in new[] { map.critical, map.shoot, map.dodge, map.tenacity, map.elementMastery, map.elementResistance })
				column.Add(row);
			map.value.Add(row * 10);
		}
		// These are the only localized strings. Keys without a string show on screen as the key
		// itself, which is what the asserts on keys such as text_2139 or text_1780 match.
		// text_2424 formats the cross-server score, so a scoreDelta of 12 reads "Won 12 points".
		conf.strExtraConf.msg.Add(new PBConfStringExtraConf.PBConfExtraMsg { key = "tips_1", l10n = (int)MultilanguageMgr.LanguageID.en_US, value = "A tip" });
		conf.strExtraConf.msg.Add(new PBConfStringExtraConf.PBConfExtraMsg { key = "text_2424", l10n = (int)MultilanguageMgr.LanguageID.en_US, value = "Won {0} points" });
		// VIP rows 0 and 1; LoggedIn makes the user VIP level 1.
		conf.vipConf.Add(new PBVipConf { vipLevel = 0 });
		conf.vipConf.Add(new PBVipConf { vipLevel = 1 });
		// Bite triggers on attack with possibility 1 and cooldown 1, over a 1 by 1 area, with
		// attackRate_X10000 at 10000.
		var bite = new PBSkillConf { gid = Bite, triggerTypeEnum = PBTriggerType.attackToLaunch, triggerPossibility = 1, cooldown = 1, affectWidth = 1, affectHeight = 1,
			newLevelConf = new PBSkillNewLevelConf { attackRate_X10000 = 10000 } };
		// Each of these timing and weight lists has one entry: a hit at 0.3 within a 0.6 attack,
		// and one animation of weight 1.
		bite.attackDoTimes.Add(0.3f);
		bite.attackTotalTimes.Add(0.6f);
		bite.animationWeights.Add(1);
		bite.newLevelConf.effects.Add(new PBSkillEffectConf { modifierEnum = (PBSkillEffectConf.PBModifier)5 });
		conf.skillConf.Add(bite);
		var monster = new PBWarriorItemConf { gid = Monster, category = PBWarriorCategory.Monster, quality = 1, widthFloat = 1, heightFloat = 1,
			model = "monster_01", texture = "monster_01_texture_01" };
		monster.moveSpeed.Add(2);
		// This one level-0 row serves the monster and both heroes. The ranked-player test reads
		// its 300 back as the first warrior's Hp label.
		var level = new PBMonsterLevelConf { level = 0, hurtRate = 1 };
		level.abilityTypes.AddRange(new[] { 0, 5 });
		level.abilityValues.AddRange(new[] { 300f, 30f });
		monster.monsterLevelConf.Add(level);
		conf.newWarriorConf.warriors.Add(monster);
		// Links each warrior gid to its skills. The monster and each hero in the loop below get
		// Bite at skill level 1.
		conf.monsterSkillConf.Add(new PBHeroSkillConf { gid = Monster, skill0 = Bite, skill0Lv = 1 });
		conf.heroLevelConf.Add(new PBHeroLevelConf { level = 0, xp = 100 });
		conf.heroDestinyConf.Add(new PBHeroDestinyConf());
		// Both heroes are built like the monster, with the same category, sizes and level row, and
		// additionally have a maxEnergy of 100.
		foreach (int gid in new[] { MainHero, Hero })
		{
			var hero = new PBWarriorItemConf { gid = gid, category = PBWarriorCategory.Monster, quality = 1, widthFloat = 1, heightFloat = 1, model = "hero_01", texture = "hero_01_texture_01" };
			hero.moveSpeed.Add(2);
			hero.maxEnergy.Add(100);
			hero.monsterLevelConf.Add(level);
			conf.newWarriorConf.warriors.Add(hero);
			conf.monsterSkillConf.Add(new PBHeroSkillConf { gid = gid, skill0 = Bite, skill0Lv = 1 });
		}
		// Art 1, scene zc01, is the scene of the normal and elite levels, the tower floor and the
		// event level, since each of them has artId 1.
		conf.instanceNewConf.instanceArts.Add(new PBInstanceArtConf { id = 1, scene = "zc01" });
		// The chapter's one normal level costs 6 stamina. LoggedIn's default of 30 pays for it,
		// and the refusal test's 5 does not.
		conf.instanceNewConf.normalInstances.Add(new PBInstanceItemConf { instanceId = Chapter, levelId = Level, levelIndex = 1, artId = 1, nameId = "level_1", staminaCost = 6, maxPlayCount = 5, type = PBInstanceItemConf.PBInstanceType.Normal });
		// The elite level has its own chapter id and opens after Level. It allows 3 plays, the
		// same number as eliteInstanceDayCount.
		conf.instanceNewConf.eliteInstances.Add(new PBInstanceItemConf { instanceId = Chapter + 1000000, levelId = EliteLevel, levelIndex = 1, artId = 1, nameId = "elite_1", maxPlayCount = 3, type = PBInstanceItemConf.PBInstanceType.Elite, monsterId = Monster, openLevelGid = Level });
		// The one tower floor, which LoggedIn's fightGid tracks. Its recommended power of 1500 is
		// what the tower screen shows after the fight.
		conf.raidTowerConf.Add(new PBRaidTowerConf { gid = TowerLevel, floor = 1, artId = 1, monsterID = Monster, monsterName = "tower_1", recommendedPower = 1500 });
		// The event raid of type 1 and belong 1 costs 5 stamina, which the event level's info
		// shows. It has one level, at difficulty 0.
		var raid = new PBRaidConf { gid = 1, type = 1, belong = 1, nameId = "event_1", staminaCost = 5 };
		raid.levelConfs.Add(new PBRaidLevelConf { gid = 1, difficulty = 0, artId = 1, levelText = "event_level_1" });
		conf.raidConfs.Add(raid);
		// The user's mistyBaseConfGid points at this row.
		conf.mistyBaseConf.Add(new PBMistyIntanceBaseConf { gid = MistyStage, score = 10 });
		conf.mistyScoreConf.Add(new PBMistyScoreRewardConf { level = 1, score = 100 });
		// The normal chapter's level-0 chest pays 100 gold. The elite chest below is given this
		// same reward list object.
		var chest = new PBStarChestConf { instanceId = Chapter, hasLevel0 = true };
		chest.level0Reward.Add(new PBConfReward { type = Gold, count = 100 });
		conf.starChestConfs.Add(chest);
		conf.starChestConfs.Add(new PBStarChestConf { instanceId = Chapter + 1000000, isElite = true, hasLevel0 = true, level0Reward = chest.level0Reward });
		// The map's one child has idx "1", and it is the button the tests find as
		// group0/LevelButton1 with label "1".
		conf.instanceChapterMapConfs.Add(new PBInstanceChapterMapConf { instanceId = Chapter,
			content = "{\"x\":0.5,\"y\":0.5,\"children\":[{\"t\":3,\"idx\":\"1\",\"x\":0.5,\"y\":0.5,\"d\":1}]}" });
		// The elite chapter gets the same map text, so elite mode shows its level at the same
		// LevelButton1.
		conf.instanceChapterMapConfs.Add(new PBInstanceChapterMapConf { instanceId = Chapter + 1000000, content = conf.instanceChapterMapConfs[0].content });
		return conf;
	}

	// The user, with the stamina given, logged in from the start.
	internal static Session LoggedIn(int stamina = 30, Action<view.PBViewUser> more = null, Action<PBConf> moreConf = null)
	{
		var s = new Session();
		// The default user: level 1, VIP 1, the tower tracking TowerLevel, the misty instance at
		// stage 2 of MistyStage, and an empty star chest. The `more` callback edits this view
		// before it is serialized, so a test's changes end up in the reply.
		var city = new view.PBViewUser { id = 1, name = "Player", level = 1, stamina = stamina, vip = new view.PBViewUserVip { vipLevel = 1 },
			userRaidTower = new view.PBViewUserRaidTower { fightGid = TowerLevel }, mistyInstance = new view.PBViewMistyInstance { type = 1, mistyBaseConfGid = MistyStage, currentStage = 2 },
			starChest = new view.PBViewStarChest() };
		more?.Invoke(city);
		// The token is the only response field set; the user view goes in as commonResponse.city.
		var login = new PBLoginMessage
		{
			commonResponse = new PBCommonResponse { city = city },
			response = new PBLoginMessage.PBResponse { token = "local" },
		};
		// The message is parsed back into a JsonObject so the config, serialized on its own after
		// moreConf has edited it, can be put in as commonResponse.conf.
		JsonObject reply = JsonNode.Parse(ToJson(login)).AsObject();
		PBConf conf = Conf();
		moreConf?.Invoke(conf);
		reply["commonResponse"]["conf"] = JsonNode.Parse(ToJson(conf));
		// The login reply is given before Login, in the same way that each test gives its replies
		// before the action that asks for them.
		s.Reply("ACTION_LOGIN", reply.ToJsonString());
		// The battle screen keeps the battle state of the game that a process runs; this game is a new one.
		typeof(App).Assembly.GetType("LittleEmpire2.GameLogic.UI.BattleMainFrame").GetField("battleState_p", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		s.Login();
		return s;
	}

	// An army of monsters in a line, as the battle's playback holds it.
	static List<int> Army(int count)
	{
		// For a count of 3, the monsters get leftGrid 0, 2 and 4, so they are two grid steps apart
		// along one line.
		var army = new ArmyInfo();
		for (int i = 0; i < count; i++)
		{
			WarriorInfo w = WarriorInfo.Create(Monster, 0, 0);
			w.leftGrid = 2 * i;
			army.AddWarrior(w);
		}
		// The army's data is turned into the int list that the playback's army fields hold.
		return new List<int>(PlaybackElem.ToInts(army.GetData()));
	}

	// A prepare reply's playback: three of the user's monsters against two.
	internal static string PlaybackJson()
	{
		// The playback is in the VersionFormation format, which the ranked-player test's layout
		// reply also uses as its version.
		var playback = new PlaybackData { versionId = Playback.VersionFormation };
		playback.leftArmyData.AddRange(Army(3));
		playback.rightArmyData.AddRange(Army(2));
		return ToJson(playback);
	}

	internal static List<PBBaseMessage> Received(Session s, PBBaseMessage.Action action)
	{
		// Reads under the list's lock and copies the matches with ToList, so the result stays
		// fixed if more messages arrive afterwards.
		lock (s.Server.Received)
			return s.Server.Received.Where(m => m.action == action).ToList();
	}

	// The battle's state in, with all its resources loaded.
	internal static bool BattleLoaded()
	{
		// The battle's state is active and its static AllResReady is set, checked together as one
		// wait.
		return Session.Until(() => App.Game.GameStateMgr.ActiveState is Battle3DState && Battle3DState.AllResReady);
	}

	// The fight with the server's reply, from the battle's confirm button: the result's screen, once it shows.
	static bool FoughtToTheResult(Session s, string action, string reply)
	{
		// The fight reply is given before the confirm tap that sends the fight.
		s.Reply(action, reply);
		s.Do("button BattleConfirmButton");
		// Whether the result screen appeared is taken before the two extra frames and then
		// returned, so the caller can assert it and then read the screen right away.
		bool shown = Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.BattleResultFrame));
		s.Do("frames 2");
		return shown;
	}

	// The screen once the frame is open.
	internal static string Open(Session s, int frame)
	{
		// Fails the test if the frame never becomes active. Otherwise, two more frames pass before
		// the screen's text is returned.
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(frame)));
		s.Do("frames 2");
		return s.Do("screen");
	}

	[Fact]
	public void AdventureLevelFight_RunsToItsEnd_ShowsTheResultAndRewards_AndItsReplayIsTheSameBattle()
	{
		// Uses LoggedIn's default stamina of 30, which covers the level's cost of 6.
		using var s = LoggedIn();
		s.Do("button OpenInstanceMsg");
		s.Do("frames 2");
		Assert.Contains("InstanceMap(Clone)/group0/LevelButton1/LevelLabel: label \"1\"", s.Do("screen"));
		s.Do("click InstanceMap(Clone)/group0/LevelButton1");
		s.Do("frames 2");
		Assert.Contains("AdventureLevelInfo(Clone)/LevelLabel: label \"level_1\"", s.Do("screen"));

		// The prepare reply carries the game's own playback of three against two, which the battle
		// field then loads.
		s.Reply("InstancePrepare", "{\"response\":{\"playback\":" + PlaybackJson() + "}}");
		s.Do("button AdventureLevelInfo(Clone)/OnFightBtn");
		Assert.True(BattleLoaded());
		Assert.Equal(Level, Received(s, PBBaseMessage.Action.InstancePrepare).Single().instancePrepare.request.levelId);

		// The reply's star of 2 does not decide what the game sends. The request's star is checked
		// below against the game's own count of dead warriors.
		Assert.True(FoughtToTheResult(s, "InstanceFight", "{\"response\":{\"score\":3,\"star\":2,\"summary\":{\"leftWin\":true},\"reward\":[{\"type\":" + Gold + ",\"count\":120}]}}"));

		// The game computed the battle: the user's three monsters beat the two.
		var battle = (Battle3DState)App.Game.GameStateMgr.ActiveState;
		BattleResult result = battle.GetBattleManager().Result;
		Assert.True(result.IsLeftWin);
		// Both of the right side's monsters died.
		Assert.Equal(2, result.RightDeadWarriors.Count);
		PBInstanceFightMessage.PBRequest fight = Received(s, PBBaseMessage.Action.InstanceFight).Single().instanceFight.request;
		Assert.Equal(Level, fight.levelId);
		Assert.Equal(PBResultType.eLeftWin, fight.type);
		// The stars sent are 3 minus the user's dead warriors. For example, no losses means 3
		// stars, whatever the reply said.
		Assert.Equal(3 - result.LeftDeadWarriors.Count, fight.star);
		Assert.Contains("BattleResult(Clone)/RewardItemGridPanel/Scroll/RewardItemGrid/RewardItem(Clone)/NumText: label \"120\"", s.Do("screen"));

		// The result's replay plays the same battle again.
		int frames = battle.GetBattleManager().FrameCount;
		s.Do("button BattleResultPlayPlayBack");
		Assert.True(Session.Until(() => battle.GetBattleManager().IsFinished));
		Assert.Equal(frames, battle.GetBattleManager().FrameCount);
		Assert.True(battle.GetBattleManager().Result.IsLeftWin);
		// The replay computes the battle again but sends no second fight.
		Assert.Single(Received(s, PBBaseMessage.Action.InstanceFight));

		// Quitting the battle goes back to the chapter map, and closing that back to the city.
		s.Do("button BattleQuit");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.InstanceMapFrame)));
		// The quit resets the battle's camera 0.1 s later (a user's next tap comes after it).
		s.Do("frames 200");
		// The chapter map's close leads home, and the check waits for both the home state and the
		// main screen.
		s.Do("button ChapterClose");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState && App.Game.GUIFrameMgr.IsActive(GUIFrameID.MainUIFrame)));
	}

	[Fact]
	public void AdventureMap_TheNextChapterPastTheLastOpenOne_IsRefusedAtOnce()
	{
		using var s = LoggedIn();
		s.Do("button OpenInstanceMsg");
		s.Do("frames 2");
		Assert.Contains("InstanceMap(Clone)/group0/LevelButton1/LevelLabel: label \"1\"", s.Do("screen"));
		// Only Chapter is configured, so the next chapter has no config at all.
		s.Do("button NextChapter");
		s.Do("frames 2");
		// The chapter after the only open one has no config: the game's own message, at the first tap.
		Assert.Contains("ToastUI(Clone)/MessageLabel: label \"text_2139\"", s.Do("screen"));
	}

	[Fact]
	public void TowerRaidFight_RunsToItsEnd_AndShowsTheResultAndRewards()
	{
		using var s = LoggedIn();
		// The tower's screen, from the event entrance that its building opens.
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		s.Do("button EnterTowerRaid");
		s.Do("frames 30");
		s.Do("click TowerRaidUI(Clone)/ScrollRaids/GoPrefabItemParent/RaidItem0");
		s.Do("frames 2");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.TowerRaidLevelInfoFrame));

		s.Reply("RaidTowerPrepare", "{\"response\":{\"playback\":" + PlaybackJson() + "}}");
		s.Do("click TowerRaidLevelInfo(Clone)/BtnFight");
		Assert.True(BattleLoaded());
		// The prepare request names the floor that the user's raid tower tracks.
		Assert.Equal(TowerLevel, Received(s, PBBaseMessage.Action.RaidTowerPrepare).Single().raidTowerPrepare.request.raidGid);

		// The fight reply's city marks the tower finished on the same fightGid. The tower screen
		// reads that state when it opens again after the battle.
		Assert.True(FoughtToTheResult(s, "RaidTowerFight", "{\"commonResponse\":{\"city\":{\"userRaidTower\":{\"fightGid\":" + TowerLevel + ",\"isFinished\":true}}},\"response\":{\"summary\":{\"leftWin\":true},\"reward\":[{\"type\":" + Gold + ",\"count\":70}]}}"));

		Assert.True(((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().Result.IsLeftWin);
		Assert.Equal(TowerLevel, Received(s, PBBaseMessage.Action.RaidTowerFight).Single().raidTowerFight.request.raidGid);
		Assert.Contains("BattleResult(Clone)/RewardItemGridPanel/Scroll/RewardItemGrid/RewardItem(Clone)/NumText: label \"70\"", s.Do("screen"));

		// That was the top floor's last stage: back on the tower's screen, nothing is active, and it shows the top
		// floor's stages, its power and the finished tower's text.
		s.Do("button BattleQuit");
		string tower = Open(s, GUIFrameID.TowerRaidUIFrame);
		Assert.Contains("TowerRaidUI(Clone)/LabSweepLevel: label \"text_1781\"", tower);
		// The tower screen shows the recommended power of the floor's config row.
		Assert.Contains("TowerRaidUI(Clone)/LabSweepPower: label \"1500\"", tower);
		Assert.Contains("TowerRaidUI(Clone)/ScrollRaids/GoPrefabItemParent/RaidItem0", tower);
	}

	[Fact]
	public void TowerRaid_TheTopFloorTappedWhileALowerFloorIsTheOneTracked_AnswersWithItsNotice()
	{
		// Adds a second floor, gid TowerLevel + 1. The user's fightGid stays on the lower
		// TowerLevel with isFinished set, and RaidItem0 is the top floor that gets tapped.
		using var s = LoggedIn(more: city => city.userRaidTower.isFinished = true, moreConf: conf =>
			conf.raidTowerConf.Add(new PBRaidTowerConf { gid = TowerLevel + 1, floor = 2, artId = 1, monsterID = Monster, monsterName = "tower_2", recommendedPower = 1600 }));
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		s.Do("button EnterTowerRaid");
		s.Do("frames 30");
		s.Do("click TowerRaidUI(Clone)/ScrollRaids/GoPrefabItemParent/RaidItem0");
		s.Do("frames 2");
		// The notice shows as a toast with its key.
		Assert.True(Session.Until(() => s.Do("screen").Contains("ToastUI(Clone)/MessageLabel: label \"text_1780\"")));
	}

	[Fact]
	public void TowerRaid_AllCleared_ALowerStagesTapShowsItsNotice()
	{
		// Here the user tracks the second config row, which is also floor 1, and has it marked
		// finished. RaidItem0 is then the lower stage.
		using var s = LoggedIn(more: city => city.userRaidTower = new view.PBViewUserRaidTower { fightGid = TowerLevel + 1, isFinished = true },
			moreConf: conf => conf.raidTowerConf.Add(new PBRaidTowerConf { gid = TowerLevel + 1, floor = 1, artId = 1, monsterID = Monster, monsterName = "tower_2", recommendedPower = 1600 }));
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		s.Do("button EnterTowerRaid");
		s.Do("frames 30");
		s.Do("click TowerRaidUI(Clone)/ScrollRaids/GoPrefabItemParent/RaidItem0");
		// The notice's toast comes from the tap alone, without the two frames that the previous
		// test runs.
		Assert.True(Session.Until(() => s.Do("screen").Contains("ToastUI(Clone)/MessageLabel: label \"text_1780\"")));
	}

	[Fact]
	public void MistyInstanceStageFight_RunsToItsEnd_AndShowsTheResultAndRewards()
	{
		using var s = LoggedIn();
		// The misty instance's screen, from the event entrance that its building opens; its fight opens the stage's info.
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		// The misty instance's own entrance on the event screen; its fight button opens the
		// stage's info, checked below.
		s.Do("button EnterMistyInst");
		s.Do("frames 2");
		s.Do("button MistyInstanceMain(Clone)/OnFight");
		s.Do("frames 2");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.MistyInstLevelInfoFrame));

		// The misty prepare reply's field is named playbacks, and here it holds a single playback
		// object.
		s.Reply("PB_MISTY_PREPARE", "{\"response\":{\"playbacks\":" + PlaybackJson() + "}}");
		s.Do("button MistyInstLevelInfo(Clone)/OnFight");
		Assert.True(BattleLoaded());
		// The stage sent is the user's currentStage of 2 from LoggedIn.
		Assert.Equal(2, Received(s, PBBaseMessage.Action.PB_MISTY_PREPARE).Single().mistyPrepare.request.stage);

		Assert.True(FoughtToTheResult(s, "PB_MISTY_FIGHT", "{\"response\":{\"summary\":{\"leftWin\":true},\"reward\":[{\"type\":" + Gold + ",\"count\":30}]}}"));

		PBMistyFightMessage.PBRequest fight = Received(s, PBBaseMessage.Action.PB_MISTY_FIGHT).Single().mistyFight.request;
		Assert.Equal(2, fight.stage);
		// The fight sends the same stage and type 0.
		Assert.Equal(0, fight.type);
		Assert.True(((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().Result.IsLeftWin);
		Assert.Contains("BattleResult(Clone)/RewardItemGridPanel/Scroll/RewardItemGrid/RewardItem(Clone)/NumText: label \"30\"", s.Do("screen"));
	}

	[Fact]
	public void MistyInstanceFriendHelp_TheListedFriendIsInvited_AndTheListedHelpIsTaken()
	{
		// The help's send time is taken now, so it counts as today. Its TimeLabel is expected in
		// the UTC form of that time, as MM-dd HH:mm.
		long sent = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		using var s = LoggedIn(more: city => city.friends.Add(new view.PBViewUserSimple { id = 11, name = "Ann", level = 3 }),
			moreConf: conf => { conf.globalConf.mistyInviteCount = 3; conf.globalConf.mistyAcceptInviteCount = 3; });
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		s.Do("button EnterMistyInst");
		s.Do("frames 2");

		// The friends' list: its row of the user's friend, whose invite is sent.
		s.Do("button MistyInstanceMain(Clone)/OnInviteFirend");
		Assert.Contains("MistyInstFriendList(Clone)/InfiniteList/table/itemPrefab0/Item1/Name: label \"Ann\"", Open(s, GUIFrameID.MistyInstFriendListFrame));
		// The invite reply's city records friend 11 as invited.
		s.Reply("PB_MISTY_INVITE", "{\"commonResponse\":{\"city\":{\"mistyInviteRecords\":[{\"friendId\":11}]}}}");
		s.Do("button MistyInstFriendList(Clone)/InfiniteList/table/itemPrefab0/OnInvite1Click");
		// The invite request carries only the friend's id, 11.
		Assert.Equal(11, s.Sent(PBBaseMessage.Action.PB_MISTY_INVITE).mistyInvite.request.friend.Single());
		s.Do("button MistyInstFriendList(Clone)/OnCloseUI");

		// The helps' list: the reply's help, sent today, whose challenge takes it into its battle.
		s.Reply("PB_MISTY_INVITE_REFRESH", "{\"response\":{\"invite\":[{\"inviteId\":77,\"friendName\":\"Bob\",\"sendTime\":" + sent + "}]}}");
		s.Reply("PB_MISTY_PREPARE", "{\"response\":{\"playbacks\":" + PlaybackJson() + "}}");
		s.Do("button MistyInstanceMain(Clone)/OnHelpList");
		Assert.True(Session.Until(() => s.Do("screen").Contains("MistyInstHelpList(Clone)/ListObj/table/itemPrefab0/NameLabel: label \"Bob\"")));
		Assert.Contains("TimeLabel: label \"" + DateTimeOffset.FromUnixTimeMilliseconds(sent).UtcDateTime.ToString("MM-dd HH:mm") + "\"", s.Do("screen"));
		s.Do("button MistyInstHelpList(Clone)/ListObj/table/itemPrefab0/ChallengeObj/OnHelpClick");
		Assert.True(BattleLoaded());
		// The prepare request carries the help's invite record id, 77, from the refresh reply.
		Assert.Equal(77, s.Sent(PBBaseMessage.Action.PB_MISTY_PREPARE).mistyPrepare.request.inviteRecordId);
	}

	[Fact]
	public void ArenaFight_AgainstTheChosenOpponent_WithTheUsersHero_RunsToItsEnd_AndShowsTheResult()
	{
		using var s = LoggedIn(more: city =>
		{
			WithHeroes(city);
			// bestRank -1 and one refresh already used today. The opponent is id 2 and has no
			// heroes.
			city.arena = new view.PBViewArenaPVP { bestRank = -1, dailyRefreshCount = 1 };
			city.arenaOpps.Add(new view.PBViewPVPOpponent { userSimple = new view.PBViewUserSimple { id = 2, name = "Rival" },
				pvpRank = new view.PBViewPVPRankItem { rank = 3, score = 50 }, heros = new view.PBViewUserHerosSimple() });
		});
		s.Do("button OpenBattleMsg");
		s.Do("frames 2");
		string shown = s.Do("screen");
		Assert.Contains("BattleList(Clone)/Grid/BattleItemObj(Clone)/NameLabel: label \"Rival\"", shown);
		// Today's refresh, the user's second, costs the second price.
		Assert.Contains("BattleList(Clone)/RefreshNeedGem: label \"20\"", shown);
		s.Do("click BattleList(Clone)/Grid/BattleItemObj(Clone)/BattleBtn");
		Assert.True(BattleLoaded());

		// The battle opened in its arena state.
		Assert.IsType<BattleArenaState>(((Battle3DState)App.Game.GameStateMgr.ActiveState).BattleState);
		// The opponent being fought is the one whose button was tapped.
		Assert.Equal(2, LittleEmpire2.GameLogic.DataSystem.DataSysBattleList.CurrentOpponentInfo.userSimple.id);

		// The user's carried hero placed on the field, then the fight: the server's reply holds its playback.
		s.Do("button AutoFormation");
		Assert.True(FoughtToTheResult(s, "ArenaPVPFight", "{\"response\":{\"oppName\":\"Rival\",\"summary\":{\"leftWin\":true},\"reward\":[{\"type\":" + Gold + ",\"count\":40}],\"playback\":" + PlaybackJson() + "}}"));
		PBArenaPVPFightMessage.PBRequest fight = Received(s, PBBaseMessage.Action.ArenaPVPFight).Single().arenaPVPFight.request;
		Assert.Equal(2, fight.oppId);
		// The layout sends the hero's view id, 11, not its gid. It is the hero with battleState 1
		// in WithHeroes.
		Assert.Equal(11, fight.layout.heroLayoutData[0]);
		Assert.True(((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().Result.IsLeftWin);
		Assert.Contains("RewardItemGrid/RewardItem(Clone)/NumText: label \"40\"", s.Do("screen"));
	}

	[Fact]
	public void SweepOfAWonLevel_WithTheSweepItemInTheBag_SendsTheSweep_AndShowsTheReplysRewards()
	{
		using var s = LoggedIn(more: city =>
		{
			// hasItems goes with the bag's list. The bag holds 2 of the sweep item.
			city.hasItems = true;
			city.items.Add(new view.PBViewItem { id = 5, gid = SweepItem, count = 2 });
			city.instance = new view.PBViewInstance { lastLevelId = Level, hasStarData = true };
			// The star data pairs Level with 3 stars, which makes the level sweepable.
			city.instance.starData.AddRange(new[] { Level, 3 });
		});
		s.Do("button OpenInstanceMsg");
		s.Do("frames 2");
		s.Do("click InstanceMap(Clone)/group0/LevelButton1");
		s.Do("frames 2");
		// The sweep reply has one round, with 55 gold.
		s.Reply("g_instanceSweep", "{\"response\":{\"result\":[{\"reward\":[{\"type\":" + Gold + ",\"count\":55}]}]}}");
		s.Do("button AdventureLevelInfo(Clone)/OnSweepOnceBtn");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.AdventureSweepResultFrame)));
		s.Do("frames 60");
		PBInstanceSweepMessage.PBRequest sweep = Received(s, PBBaseMessage.Action.g_instanceSweep).Single().instanceSweep.request;
		Assert.Equal(Level, sweep.levelId);
		// The "sweep once" button sends a count of 1.
		Assert.Equal(1, sweep.count);
		Assert.Contains("AdventureSweepResult(Clone)/ScrollView/SweepRoundItem(Clone)/GoldLabel: label \"55\"", s.Do("screen"));
	}

	[Fact]
	public void RankedPlayersHeroes_FromTheRanking_ShowInTheHeroesForBattleScreen()
	{
		// An arena view with bestRank -1 and no opponents.
		using var s = LoggedIn(more: city => city.arena = new view.PBViewArenaPVP { bestRank = -1 });
		s.Reply("PB_GET_PVP_TOP_REANK", "{\"response\":{\"topRankItems\":[{\"id\":9,\"name\":\"Champion\",\"level\":30}]}}");
		// The visited player's army is Army(2), written as a plain JSON int array.
		s.Reply("PB_VISIT_ARMY_LAYOUT", "{\"response\":{\"name\":\"Champion\",\"version\":" + Playback.VersionFormation + ",\"armyData\":" + JsonSerializer.Serialize(Army(2)) + "}}");
		s.Do("button OpenBattleMsg");
		s.Do("frames 2");
		s.Do("button TopListMsg");
		Assert.True(Session.Until(() => s.Do("screen").Contains("BattleList(Clone)/TopGrid/TopItem(Clone)/LabName: label \"Champion\"")));
		s.Do("click BattleList(Clone)/TopGrid/TopItem(Clone)/BtnViewLayout");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroToBattleFrame)));
		s.Do("frames 2");
		PBVisitArmyLayoutMessage.PBRequest visit = Received(s, PBBaseMessage.Action.PB_VISIT_ARMY_LAYOUT).Single().visitArmyLayout.request;
		Assert.Equal(9, visit.userId);
		// The visit is asked as a PvP visit of the ranked player, id 9.
		Assert.True(visit.ispvp);
		// The player's two warriors, the first chosen with its attributes from the configuration.
		string shown = s.Do("screen");
		// Counts the screen's HeroItem rows by their Star lines; there is one per warrior of the
		// visited army.
		Assert.Equal(2, shown.Split('\n').Count(l => l.StartsWith("HeroToBattle(Clone)/Grid/HeroItem(Clone)/Star:")));
		Assert.Contains("HeroToBattle(Clone)/Hp: label \"300\"", shown);
	}

	// What the level's info refuses sends nothing: a fight that costs more stamina than the user has offers
	// stamina, and a level without its three stars is not swept.
	[Fact]
	public void ALevelThatCostsMoreStaminaThanTheUserHas_OrIsNotWon_RefusesTheFightAndTheSweep()
	{
		// Stamina 5 is below the level's cost of 6.
		using var s = LoggedIn(stamina: 5);
		s.Do("button OpenInstanceMsg");
		s.Do("frames 2");
		s.Do("click InstanceMap(Clone)/group0/LevelButton1");
		s.Do("frames 2");
		s.Do("button AdventureLevelInfo(Clone)/OnFightBtn");
		s.Do("frames 5");
		// The stamina offer shows as the key text_517.
		Assert.Contains("text_517", s.Do("screen"));

		// The user has no star data in this test, so the sweep is refused too.
		s.Do("button AdventureLevelInfo(Clone)/OnSweepOnceBtn");
		s.Do("frames 2");
		Assert.Empty(Received(s, PBBaseMessage.Action.InstancePrepare));
		Assert.Empty(Received(s, PBBaseMessage.Action.g_instanceSweep));
		// No battle was entered: the game is still at home.
		Assert.IsType<HomeState>(App.Game.GameStateMgr.ActiveState);
	}

	// The user's two heroes, the second carried into battle.
	static void WithHeroes(view.PBViewUser city)
	{
		city.userInfo = new view.PBViewUserSimple { id = 1, name = "Player" };
		city.power = 10;
		// The heroes' view ids are 10 and 11. The layout requests send these ids.
		city.heroes.Add(new view.PBViewHero { id = 10, gid = MainHero });
		// battleState 1 marks the carried hero, which AutoFormation places on the field.
		city.heroes.Add(new view.PBViewHero { id = 11, gid = Hero, battleState = 1 });
		city.destiny = new view.PBViewDestiny { level = 1 };
		// hasHeroes goes with the list, just as hasItems does for the bag.
		city.hasHeroes = true;
	}

	// The level's battle field, before the fight.
	static void IntoTheLevelsBattle(Session s)
	{
		s.Do("button OpenInstanceMsg");
		s.Do("frames 2");
		s.Do("click InstanceMap(Clone)/group0/LevelButton1");
		s.Do("frames 2");
		// The prepare reply is given before the fight button that asks for it.
		s.Reply("InstancePrepare", "{\"response\":{\"playback\":" + PlaybackJson() + "}}");
		s.Do("button AdventureLevelInfo(Clone)/OnFightBtn");
		Assert.True(BattleLoaded());
	}

	[Fact]
	public void SavedAndNamedFormation_IsListedByItsName_AndLoadsBackOntoTheField()
	{
		using var s = LoggedIn(more: WithHeroes);
		IntoTheLevelsBattle(s);
		// Places the carried hero on the field, so there is something to save.
		s.Do("button AutoFormation");

		// Save: the list in save mode holds the new slot; its name, typed, saves the heroes on the field.
		s.Do("button SaveFormation");
		s.Do("frames 2");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.FormationFrame));
		s.Do("click Formation(Clone)/Grid/FormationItem(Clone)");
		s.Do("frames 2");
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.FormationSetNameFrame));
		// Types the name into the input before the confirm creates the formation.
		s.Do("type FormationSetName(Clone)/InputName Vanguard");
		s.Do("button FormationSetName(Clone)/OnConfirmCreate");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.FormationFrame)));
		var formations = (LittleEmpire2.GameLogic.DataSystem.DataSysFormantion)App.Game.DataSysMgr.GetDataSys(12);
		// The new formation is saved in slot 1 under the typed name, with hero 11 first.
		Assert.Equal("Vanguard", formations.LoadFormation(1).name);
		Assert.Equal(11, formations.LoadFormation(1).heroLayoutData[0]);

		// Load: the list shows it by name, and its tap puts the hero back on the cleared field.
		s.Do("button ClearFormation");
		s.Do("frames 2");
		// After the clear, the layout built from the field's actors has no heroes.
		Assert.Empty(formations.GenerateFormantionByActorList().heroLayoutData);
		s.Do("button LoadFormation");
		s.Do("frames 2");
		Assert.Contains("Formation(Clone)/Grid/FormationItem(Clone)/FormationName: label \"Vanguard\"", s.Do("screen"));
		s.Do("click Formation(Clone)/Grid/FormationItem(Clone)");
		s.Do("frames 2");
		// Loading the saved formation puts hero 11 back first on the field.
		Assert.Equal(11, formations.GenerateFormantionByActorList().heroLayoutData[0]);
	}

	[Fact]
	public void BattleReportFromTheMailList_ReplaysItsPlayback_AsTheSameBattle()
	{
		using var s = LoggedIn();
		// The fight's reply tells of a new attack report (of this run: the mails stay in the player's mail file),
		// which holds the fight's playback, as the game sent it, its result and rewards.
		long id = DateTime.UtcNow.Ticks / 10000 * 10;
		IntoTheLevelsBattle(s);
		// The fight reply announces the mail id, and the game then asks for that mail.
		s.Reply("InstanceFight", "{\"commonResponse\":{\"hasMailId\":true,\"mailIds\":[" + id + "]},\"response\":{\"star\":2,\"summary\":{\"leftWin\":true}}}");
		s.Do("button BattleConfirmButton");
		// The report's reply is written before the game handles the fight's reply, which asks for the report.
		Assert.True(Session.Until(() => Received(s, PBBaseMessage.Action.InstanceFight).Any()));
		// The playback that the game sent with its fight is used as the report's playback, so the
		// report's replay should be the same battle.
		string fought = ToJson(Received(s, PBBaseMessage.Action.InstanceFight).Single().instanceFight.request.playback);
		// One data entry holds the summary and the fought playback, and another holds the 80 gold
		// reward that the report's GoldLabel shows.
		s.Reply("PB_MAIL_OPERATION", "{\"response\":{\"mail\":[{\"id\":" + id + ",\"transferType\":" + (3 | 1 << 4) + ",\"titleId\":\"report_1\","
			+ "\"attackUser\":{\"id\":1,\"name\":\"Player\",\"level\":1},\"defenceUser\":{\"id\":2,\"name\":\"Rival\",\"level\":4},\"data\":["
			+ "{\"key\":11,\"summary\":{\"leftWin\":true},\"playback\":" + fought + "},{\"key\":15,\"reward\":[{\"type\":" + Gold + ",\"count\":80}]}]}]}}");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.BattleResultFrame)));
		// The frame count of the live battle, compared below with the replay from the report.
		int frames = ((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().FrameCount;
		var store = LittleEmpire2.GameLogic.Controller.MailController.Instance;
		Assert.True(Session.Until(() => store.AttackReportItems.Any(r => r.ID == id)));
		// The mail operation asked for exactly the announced id.
		Assert.Equal(id, s.Sent(PBBaseMessage.Action.PB_MAIL_OPERATION).mailOperation.request.ids.Single());
		s.Do("button BattleQuit");
		// The 200 frames give the camera reset after the quit time to run before the next tap.
		s.Do("frames 200");
		s.Do("button ChapterClose");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState && App.Game.GUIFrameMgr.IsActive(GUIFrameID.MainUIFrame)));

		// The mail list's report row: its tap opens the report.
		s.Do("button MailFrmMsg");
		s.Do("frames 5");
		s.Do("click MailUI(Clone)/BattleToggle");
		// Switches the mail list to its battle tab and taps the first report row.
		s.Do("click MailUI(Clone)/BattleReport/table/itemPrefab0");
		string shown = Open(s, GUIFrameID.BattleReportFrame);
		Assert.Contains("BattleReport(Clone)/NameRight: label \"Rival\"", shown);
		Assert.Contains("BattleReport(Clone)/GoldLabel: label \"80\"", shown);

		// Its replay: the battle field with the report's armies, then its play computes the same battle again, to
		// the same end, and sends no fight.
		s.Do("button BattleReport(Clone)/OnPlaybackBtn");
		// The report's playback opens the battle field in the report's own battle state.
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is Battle3DState battle && battle.BattleState is BattleBattleReportState && Battle3DState.AllResReady));
		s.Do("frames 2");
		s.Do("button BattleResultPlayPlayBack");
		Assert.True(Session.Until(() => ((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().IsFinished));
		VALRORIO.BattleManager replay = ((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager();
		Assert.True(replay.Result.IsLeftWin);
		Assert.Equal(frames, replay.FrameCount);
		// The replay from the report sends no fight; only the first battle's fight was ever sent.
		Assert.Single(Received(s, PBBaseMessage.Action.InstanceFight));
	}

	[Fact]
	public void StarChestOfAChapter_WithItsStarsWon_IsOpened_AndShowsItsRewardsAndOpenedChest()
	{
		using var s = LoggedIn(more: city =>
		{
			// The level has 3 stars, which the chest screen counts.
			city.instance = new view.PBViewInstance { lastLevelId = Level, hasStarData = true };
			city.instance.starData.AddRange(new[] { Level, 3 });
		});
		s.Do("button OpenInstanceMsg");
		s.Do("frames 2");
		s.Do("click InstanceMap(Clone)/Chests");
		s.Do("frames 2");
		Assert.Contains("AdventureReward(Clone)/StarCountLabel: label \"3\"", s.Do("screen"));

		// The open reply's city updates the star chest's history. The screen then shows the chest
		// as opened.
		s.Reply("g_starChestOpen", "{\"commonResponse\":{\"city\":{\"starChest\":{\"history\":[" + Chapter + ",1]}}},\"response\":{\"reward\":[{\"type\":" + Gold + ",\"count\":100}]}}");
		s.Do("button AdventureReward(Clone)/OnWithdrawBtn0");
		PBStarChestOpenMessage.PBRequest open = s.Sent(PBBaseMessage.Action.g_starChestOpen).starChestOpen.request;
		Assert.Equal(Chapter, open.instanceId);
		// Level 0 is the only level the chapter's chest has in Conf.
		Assert.Equal(0, open.level);
		string shown = Open(s, GUIFrameID.ReceiveRewardFrame);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"100\"", shown);
		Assert.Contains("AdventureReward(Clone)/ChestIcons0: sprite icon_box_glod2", shown);
	}

	[Fact]
	public void EliteLevelFight_FromTheChapterMapsEliteMode_RunsToItsEnd_AndShowsTheResult()
	{
		using var s = LoggedIn(more: city =>
		{
			// lastEliteLevelId and the 3 stars on Level make the elite level reachable.
			city.instance = new view.PBViewInstance { lastLevelId = Level, lastEliteLevelId = EliteLevel, hasStarData = true };
			city.instance.starData.AddRange(new[] { Level, 3 });
		});
		s.Do("button OpenInstanceMsg");
		s.Do("frames 2");
		// Switches the chapter map to elite mode, which uses the same map text, so LevelButton1 is
		// now the elite level.
		s.Do("button ExchangeMode");
		s.Do("frames 2");
		s.Do("click InstanceMap(Clone)/group0/LevelButton1");
		s.Do("frames 2");
		Assert.Contains("AdventureLevelInfo(Clone)/LevelLabel: label \"elite_1\"", s.Do("screen"));

		s.Reply("InstancePrepare", "{\"response\":{\"playback\":" + PlaybackJson() + "}}");
		s.Do("button AdventureLevelInfo(Clone)/OnFightBtn");
		Assert.True(BattleLoaded());
		// The prepare request names the elite level, not the normal one.
		Assert.Equal(EliteLevel, s.Sent(PBBaseMessage.Action.InstancePrepare).instancePrepare.request.levelId);
		Assert.True(FoughtToTheResult(s, "InstanceFight", "{\"response\":{\"star\":3,\"summary\":{\"leftWin\":true},\"reward\":[{\"type\":" + Gold + ",\"count\":90}]}}"));
		Assert.Equal(EliteLevel, Received(s, PBBaseMessage.Action.InstanceFight).Single().instanceFight.request.levelId);
		Assert.Contains("RewardItemGrid/RewardItem(Clone)/NumText: label \"90\"", s.Do("screen"));
	}

	// A crusade stage of two fights: between them the 1v1 screen, whose PK button fights the next.
	[Fact]
	public void CrusadeStageOfTwoFights_The1v1ScreenBetweenThem_FightsTheNextFromItsPKButton()
	{
		using var s = LoggedIn(more: city =>
		{
			WithHeroes(city);
			city.crusade = new view.PBViewCrusade { currentStage = 1 };
			// One fought-hero entry of three ints, beginning with the carried hero's gid.
			city.crusade.fightedHeros.AddRange(new[] { Hero, 300, 0 });
			city.crusade.opponets.Add(new view.PBViewCrusade.PBOpponent { nickname = "Rival" });
		}, moreConf: conf => conf.crusadeLevelConfs.Add(new PBCrusadeLevelConf { type = 1 }));
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		s.Do("button EnterExpedition");
		Open(s, GUIFrameID.ExpeditionMainFrame);
		// Two playbacks, one for each fight of the stage.
		s.Reply("CrusadePrepare", "{\"response\":{\"playbacks\":[" + PlaybackJson() + "," + PlaybackJson() + "]}}");
		s.Do("button ExpeditionMain(Clone)/GoExpeditionBattle");
		Assert.True(BattleLoaded());
		s.Do("frames 5");
		s.Do("button BattleConfirmButton");
		// The 1v1 screen's left name is the carried hero's, shown as hero_010001.
		Assert.Contains("Battle1V1(Clone)/LeftNameLabel: label \"hero_010001\"", Open(s, GUIFrameID.Battle1V1Frame));
		// Between the two fights, no result screen shows.
		Assert.False(App.Game.GUIFrameMgr.IsActive(GUIFrameID.BattleResultFrame));

		// The reply marks the final fight finished.
		s.Reply("CrusadeFightNew", "{\"commonResponse\":{\"city\":{\"crusade\":{\"currentStage\":1,\"finalFinished\":true}}},\"response\":{\"summary\":{\"leftWin\":true}}}");
		s.Do("button PKClick");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.Battle1V1Frame) && BattleLoaded()));
		s.Do("frames 5");
		s.Do("button BattleConfirmButton");
		// The stage's one fight request carries both battles' results.
		Assert.Equal(2, s.Sent(PBBaseMessage.Action.CrusadeFightNew).crusadeFightNew.request.battleResults.Count);
	}

	// A hero that fought in the crusade and is no longer the user's keeps its place in the 1v1 screen's list.
	[Fact]
	public void CrusadeStage_WhoseFirstFoughtHeroIsGone_TheUsersHeroTappedInThe1v1ScreenIsChosen()
	{
		using var s = LoggedIn(more: city =>
		{
			WithHeroes(city);
			city.crusade = new view.PBViewCrusade { currentStage = 1 };
			// The first entry's gid, Hero + 1, is not among the user's heroes, and the second
			// entry is the carried hero.
			city.crusade.fightedHeros.AddRange(new[] { Hero + 1, 300, 0, Hero, 300, 0 });
			city.crusade.opponets.Add(new view.PBViewCrusade.PBOpponent { nickname = "Rival" });
		}, moreConf: conf => conf.crusadeLevelConfs.Add(new PBCrusadeLevelConf { type = 1 }));
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		s.Do("button EnterExpedition");
		Open(s, GUIFrameID.ExpeditionMainFrame);
		s.Reply("CrusadePrepare", "{\"response\":{\"playbacks\":[" + PlaybackJson() + "," + PlaybackJson() + "]}}");
		s.Do("button ExpeditionMain(Clone)/GoExpeditionBattle");
		Assert.True(BattleLoaded());
		s.Do("frames 5");
		s.Do("button BattleConfirmButton");
		Open(s, GUIFrameID.Battle1V1Frame);

		// Tapping the left grid's hero item chooses the user's hero.
		s.Do("click Battle1V1(Clone)/LeftGrid/HeroItem(Clone)");
		s.Do("frames 2");
		Assert.Contains("Battle1V1(Clone)/LeftNameLabel: label \"hero_010001\"", s.Do("screen"));
	}

	// A joined user with heroes, in the qualifying round, offered the opponent "Rival" (id 7).
	static Session LoggedInWithACrossServerOpponent() => LoggedIn(more: city =>
	{
		WithHeroes(city);
		// A qualifying countdown of 3600 puts the user in the qualifying round.
		city.forwardBattle = new view.ViewForwardBattle { qualifyingEndCountDown = 3600 };
		// The user's score of 40 is what JoinScore shows.
		city.forwardBattleUser = new view.PBViewForwardBattleUser { isJoin = true, danGrading = 1, smallGrading = 1, score = 40, leftGradingCount = 2 };
		city.forwardOpps.Add(new view.PBViewForwardBattleOpponent { userId = 7, name = "Rival", serverName = "S2", level = 4 });
	});

	[Fact]
	public void CrossServerPvPFight_AgainstTheChosenOpponent_RunsToItsEnd_AndShowsTheResult()
	{
		using var s = LoggedInWithACrossServerOpponent();
		s.Do("button CrossPvpMsg");
		s.Do("frames 2");
		string shown = s.Do("screen");
		Assert.Contains("CrossPvpEntry(Clone)/Opps0/Name: label \"Rival\"", shown);
		Assert.Contains("CrossPvpEntry(Clone)/JoinScore: label \"40\"", shown);

		s.Do("button CrossPvpEntry(Clone)/Opps0/OnChallenge");
		Assert.True(BattleLoaded());
		// The battle opened in its cross-server arena state.
		Assert.IsType<BattleCrossArenaState>(((Battle3DState)App.Game.GameStateMgr.ActiveState).BattleState);
		s.Do("button AutoFormation");
		// The reply is given after the formation and before the confirm that sends the fight.
		s.Reply("ForwardBattleFight", "{\"response\":{\"scoreDelta\":12,\"winCount\":1,\"summary\":{\"leftWin\":true},\"playback\":" + PlaybackJson() + "}}");
		s.Do("button BattleConfirmButton");
		PBForwardBattleFightMessage.PBRequest fight = s.Sent(PBBaseMessage.Action.ForwardBattleFight).forwardBattleFight.request;
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.BattleResultFrame)));
		Assert.Equal(7, fight.oppId);
		// The cross-server fight sends the carried hero's view id first, as the arena fight does.
		Assert.Equal(11, fight.layout.heroLayoutData[0]);
		Assert.True(((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().Result.IsLeftWin);
		// The result text is text_2424's format filled with the reply's scoreDelta of 12.
		Assert.True(Session.Until(() => s.Do("screen").Contains("BattleResult(Clone)/CrossPvpText: label \"Won 12 points\"")));
	}

	[Fact]
	public void CrossServerPvPFight_ThatTheServerRefuses_ShowsOnlyItsOwnError_AndReturnsHomeStillLoggedIn()
	{
		using var s = LoggedInWithACrossServerOpponent();
		s.Do("button CrossPvpMsg");
		s.Do("frames 2");
		s.Do("button CrossPvpEntry(Clone)/Opps0/OnChallenge");
		Assert.True(BattleLoaded());
		s.Do("button AutoFormation");
		s.Do("frames 5");
		// An error that the common error handling answers with a new login.
		s.Reply("ForwardBattleFight", "{\"commonResponse\":{\"success\":false,\"error\":1}}");
		s.Do("button BattleConfirmButton");
		// The fight request is read once, only to confirm it went out before the error dialog.
		s.Sent(PBBaseMessage.Action.ForwardBattleFight);
		Assert.True(Session.Until(() => s.Do("screen").Contains("CommonDialog(Clone)/Desc: label \"error_1\"")));
		// Confirms the error dialog, after which the game returns home.
		s.Do("button CommonDialogSure");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState));
		// The game was not logged out on the way.
		Assert.True(App.Game.DataSysMgr.DataSysUser.LevelInit);
	}

	[Fact]
	public void CrossServerPvPFinalStage_ShowsTheVSTable_AndSendsTheUsersChangedLayout()
	{
		// The knockout's first round, the next one in two hours (the server's milliseconds): the layout may change.
		long next = (long)(DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds + 7200000;
		using var s = LoggedIn(more: city =>
		{
			WithHeroes(city);
			// Round 1 with the next time two hours ahead lets the user change the layout.
			city.forwardBattle = new view.ViewForwardBattle { round = 1, top8Time = next };
			city.forwardBattleUser = new view.PBViewForwardBattleUser { isJoin = true };
		});
		// The table pairs the user, id 1, with the opponent, id 7.
		s.Reply("ForwardBattleVSTable", "{\"response\":{\"vs\":[{\"userId\":1,\"name\":\"Player\",\"server\":\"S1\"},{\"userId\":7,\"name\":\"Rival\",\"server\":\"S2\"}]}}");
		s.Do("button CrossPvpMsg");
		// The table's reply comes in before the tap: the tap's battle loads its scene, which the screen does not outlive.
		const string rival = "CrossPvPFinalStage(Clone)/PlayerContainer/LeftPlayer(Clone)/PlayerName: label \"Rival\"";
		Assert.True(Session.Until(() => s.Do("screen").Contains(rival)));

		// The user still in: the formation button, then the heroes placed and saved.
		s.Do("button CrossPvPFinalStage(Clone)/FormationButton/OnChangeFormationClick");
		Assert.True(BattleLoaded());
		s.Do("button AutoFormation");
		s.Do("frames 60");
		// An empty reply for the layout save.
		s.Reply("ForwardBattleLayout", "{}");
		s.Do("button SaveFormation");
		Assert.Equal(11, s.Sent(PBBaseMessage.Action.ForwardBattleLayout).forwardBattleLayout.request.layout.heroLayoutData[0]);
		// Back home, the stage's screen opens again with the table asked afresh.
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState && s.Do("screen").Contains(rival)));
		// The table was asked twice: at the first open, and again once the user is back home.
		Assert.Equal(2, Received(s, PBBaseMessage.Action.ForwardBattleVSTable).Count);
	}

	// An amount typed, then cleared, leaves nothing to bet: the bet's tap sends no bet.
	[Fact]
	public void CrossServerPvPBet_WhoseAmountIsClearedBeforeTheTap_SendsNoBet()
	{
		long next = (long)(DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds + 7200000;
		using var s = LoggedIn(more: city =>
		{
			city.forwardBattle = new view.ViewForwardBattle { round = 1, top8Time = next };
			// A user who has not joined, so the screen offers bets rather than a formation.
			city.forwardBattleUser = new view.PBViewForwardBattleUser();
		});
		s.Reply("ForwardBattleVSTable", "{\"response\":{\"vs\":[{\"userId\":5,\"name\":\"Left\"},{\"userId\":7,\"name\":\"Rival\"}],\"visId\":[3]}}");
		// An empty bet info, so no earlier bet is shown.
		s.Reply("ForwardBattleBetInfo", "{\"response\":{\"betInfo\":{}}}");
		s.Do("button CrossPvpMsg");
		Assert.True(Session.Until(() => s.Do("screen").Contains("Rival")));
		// Tapping the first table node opens the bet screen.
		s.Do("button CrossPvPFinalStage(Clone)/OnNodeClick 0");
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.CrossPvPBetFrame)));
		s.Do("type CrossPvPBet(Clone)/LeftBetInput 50");
		// Typing 0 after 50 leaves an amount of 0 in the input.
		s.Do("type CrossPvPBet(Clone)/LeftBetInput 0");
		s.Do("button CrossPvPBet(Clone)/OnLeftBetClick");
		s.Do("frames 5");
		Assert.Empty(Received(s, PBBaseMessage.Action.ForwardBattleBet));
	}

	// A user 13 hours west of the server: the boss's opening, at noon the server's time, shows at the user's 23:00.
	[Fact]
	public void EventsScreen_ForAUserWestOfTheServer_ShowsTheBossOpeningInTheUsersTime()
	{
		using var s = new Session();
		// Edits the data folder's own login reply instead of the one LoggedIn builds.
		JsonNode login = JsonNode.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(s.DataFolder, "ACTION_LOGIN.json")));
		// The offset is the machine's local UTC offset in minutes plus 780, which is 13 hours.
		// This puts the user 13 hours away from the server whatever the test machine's zone is.
		login["commonResponse"]["offsetInMinute"] = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMinutes + 780;
		login["commonResponse"]["bossOpenTime"] = 3600;
		login["commonResponse"]["city"]["raidInstance"] = new JsonObject();
		// 43200 seconds is 12:00, the server's noon, which is shown as 23:00.
		login["commonResponse"]["conf"]["globalConf"]["bossOpenTime"] = 43200;
		login["commonResponse"]["conf"]["strExtraConf"]["msg"].AsArray().Add(new JsonObject { ["key"] = "text_2243", ["l10n"] = 2, ["value"] = "Opens at {0}" });
		s.Reply("ACTION_LOGIN", login.ToJsonString());
		s.Login();
		// The events screen opens from this building.
		s.Do("building AncientBattleG");
		s.Do("frames 2");
		Assert.Contains("EventAdventure(Clone)/OpenTimeLabels3: label \"Opens at 23:00\"", s.Do("screen"));
	}

	// The hero group's raid of the same type, listed first, is not the basic events' one.
	[Fact]
	public void EventsScreen_ShowsTheRaidOfItsOwnBelongType()
	{
		// The inserted raid has the same type but belong 2, and it comes before the belong 1 raid
		// in the list.
		using var s = LoggedIn(more: city => city.raidInstance = new view.PBViewRaidInstance(),
			moreConf: conf => conf.raidConfs.Insert(0, new PBRaidConf { gid = 2, type = 1, belong = 2, nameId = "hero_event_1" }));
		s.Do("building AncientBattleG");
		s.Do("frames 2");
		// The first name label shows event_1, the belong 1 raid, even though the inserted one
		// comes first.
		Assert.Contains("EventAdventure(Clone)/NameLabels0: label \"event_1\"", s.Do("screen"));
	}

	[Fact]
	public void EventLevelFight_FromTheEventsScreen_RunsToItsEnd_AndShowsTheResult()
	{
		using var s = LoggedIn(more: city =>
		{
			city.raidInstance = new view.PBViewRaidInstance();
			// One play used of 3, so the screen shows 3 - 1 = 2 of 3 remaining.
			city.raidInstance.instances.Add(new view.PBViewInstance { type = 1, playCount = 1, maxCount = 3 });
		});
		// The events' screen, from its building.
		s.Do("building AncientBattleG");
		s.Do("frames 2");
		Assert.Contains("EventAdventure(Clone)/ChallengeLabels0: label \"2/3\"", s.Do("screen"));
		s.Do("button EventAdventure(Clone)/OnEntryButton0");
		s.Do("frames 2");
		s.Do("click EventAdventureDifficulty(Clone)/Grid/LevelBtn(Clone)");
		s.Do("frames 2");
		// The stamina label is the event raid's staminaCost of 5.
		Assert.Contains("EventAdventureLevelInfo(Clone)/StaminaLabel: label \"5\"", s.Do("screen"));

		s.Reply("RaidInstancePrepare", "{\"response\":{\"playback\":" + PlaybackJson() + "}}");
		s.Do("button EventAdventureLevelInfo(Clone)/OnFightBtn0");
		Assert.True(BattleLoaded());
		PBRaidInstancePrepareMessage.PBRequest prepare = s.Sent(PBBaseMessage.Action.RaidInstancePrepare).raidInstancePrepare.request;
		// The prepare request carries the raid's type, 1.
		Assert.Equal(1, prepare.type);
		// The fight reply has no summary. The win checked below is the game's own result.
		s.Reply("RaidInstanceFight", "{\"response\":{\"reward\":[{\"type\":" + Gold + ",\"count\":60}]}}");
		s.Do("button BattleConfirmButton");
		// Event fights end on their own result screen, not on BattleResult.
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.EventAdventrueResultFrame)));
		s.Do("frames 2");
		Assert.True(((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().Result.IsLeftWin);
		Assert.Equal(1, Received(s, PBBaseMessage.Action.RaidInstanceFight).Single().raidInstanceFight.request.type);
		Assert.Contains("EventAdventrueResult(Clone)/RewardGrid/TemplateObj(Clone)/NumText: label \"60\"", s.Do("screen"));
	}
}
