using System;
using System.Linq;
using System.Reflection;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using rpc;
using UnityEngine;
using Xunit;
using static BattleJobTests;

// The boss battles, the loot and the crusade from the start, logged in as the battle jobs are: the screen from the one that opens it,
// the fight with the user's carried hero, the battle computed by the game from the server's playback, its result.
[Collection("EngineLoop")]
public class BossBattleTests
{
	// The user's carried hero, as the arena's fight takes it.
	static void Heroes(view.PBViewUser city)
	{
		city.mojo = 50;
		city.heroes.Add(new view.PBViewHero { id = 10, gid = MainHero });
		city.heroes.Add(new view.PBViewHero { id = 11, gid = Hero, battleState = 1 });
		city.destiny = new view.PBViewDestiny { level = 1 };
		city.hasHeroes = true;
	}

	// The battle once its state is in: the user's carried hero placed, then the fight, with the server's reply.
	static void Fight(Session s, string action, string reply)
	{
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is Battle3DState));
		s.Do("frames 5");
		s.Do("button AutoFormation");
		s.Reply(action, reply);
		s.Do("button BattleConfirmButton");
	}

	// The result's screen of the battle that the game computed and the user won.
	static void Won(Session s, int frame)
	{
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(frame)));
		s.Do("frames 2");
		Assert.True(((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().Result.IsLeftWin);
	}

	[Fact]
	public void WorldBoss_FromTheEventScreen_RefreshFightReviveAndRewards()
	{
		using var s = LoggedIn(more: city =>
		{
			Heroes(city);
			city.userBossWar = new view.PBViewUserBossWar { score = 70, lastDeadCDTime = (DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60) * 1000 };
			// The event levels, which the login sends (the event screen lists them): none open.
			city.raidInstance = new view.PBViewRaidInstance();
		}, moreConf: conf =>
		{
			foreach (int gid in new[] { Monster, MainHero, Hero })
				conf.bossConf.Add(new PBBossConf { gid = gid });
			conf.globalConf.bossDeathCost = 20;
			var tier = new PBBossScoreRewardConf { highScore = 50 };
			tier.reward.Add(new PBConfReward { type = Gold, count = 30 });
			conf.bossScoreRewardConf.Add(tier);
			conf.bossDpsScoreConf.Add(new PBBossDpsScoreConf { bossLevel = 0, score = 100 });
		});

		// The event screen, from its building; its world boss entry asks for the bosses.
		s.Do("building AncientBattleG");
		s.Do("frames 2");
		s.Reply("WorldBossRefresh", "{\"response\":{\"bossWarStatus\":1,\"level\":2,\"leftTime\":600000,\"bossHp\":["
			+ Monster + ",1000,1000," + MainHero + ",500,1000," + Hero + ",1000,1000]}}");
		s.Do("button EventAdventure(Clone)/OnWorldBossClick");
		string shown = Open(s, GUIFrameID.WorldBossMainFrame);
		Assert.Contains("WorldBossMain(Clone)/BossLevels1: label \"Lv.3\"", shown);
		Assert.Contains("WorldBossMain(Clone)/RebirthObj/RebirthTime", shown);

		// Revive: the cost is within the user's diamonds.
		s.Do("button WorldBossMain(Clone)/RebirthClick");
		Assert.NotNull(s.Sent(PBBaseMessage.Action.WorldBossRevive));
		Assert.True(Session.Until(() => !s.Do("screen").Contains("RebirthObj/RebirthTime")));

		// The rewards of the user's score: the tier reached is claimed, and the reply's user data says so.
		s.Do("button WorldBossMain(Clone)/RewardsClick");
		s.Do("frames 2");
		shown = s.Do("screen");
		Assert.Contains("WorldBossReward(Clone)/Score: label \"70\"", shown);
		Assert.Contains("WorldBossReward(Clone)/ListObj/RewardItem(Clone)/GridObj/Item(Clone)/NumText: label \"30\"", shown);
		s.Reply("WorldBossGetReward", "{\"commonResponse\":{\"city\":{\"userBossWar\":{\"score\":70,\"getRewardStatus\":1}}}}");
		s.Do("button WorldBossReward(Clone)/ListObj/RewardItem(Clone)/OnObtain");
		PBWorldBossGetRewardMessage.PBRequest claim = s.Sent(PBBaseMessage.Action.WorldBossGetReward).worldBossGetReward.request;
		Assert.Equal(2, claim.type);
		Assert.Equal(0, claim.index);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.userBossWar.getRewardStatus == 1));
		WorldBossRewardItem Claimed() => GameObject.Find("WorldBossReward(Clone)/ListObj/RewardItem(Clone)").GetComponent<WorldBossRewardItem>();
		Assert.True(Session.Until(() => Claimed().AlreadyObtain.activeSelf && !Claimed().CanObtain.activeSelf));
		s.Do("button WorldBossReward(Clone)/CloseUI");

		// The small boss of slot 1: the user's formation, then the fight; the server's replay is computed by the game.
		s.Do("button WorldBossMain(Clone)/OnBossClick 1");
		Fight(s, "WorldBossReplay", "{\"response\":{\"bossGid\":" + MainHero + ",\"dps\":321,\"totalDps\":900,\"score\":15,\"playback\":" + PlaybackJson() + "}}");
		PBWorldBossFightMessage.PBRequest fight = s.Sent(PBBaseMessage.Action.WorldBossFight).worldBossFight.request;
		Assert.Equal(MainHero, fight.gid);
		Assert.Equal(11, fight.layout.heroLayoutData[0]);
		Assert.Equal(MainHero, s.Sent(PBBaseMessage.Action.WorldBossReplay).worldBossReplay.request.gid);
		Won(s, GUIFrameID.WorldBossResultFrame);
		Assert.Equal(321, WorldBossResultFrame.Instance.ReplayData.dps);
		Assert.Contains("WorldBossResult(Clone)/CurrentDps: label", s.Do("screen"));

		// Its confirm leaves the battle for the boss screen, which asks for the bosses again.
		s.Do("button WorldBossResult(Clone)/OnResultConfirm");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState && App.Game.GUIFrameMgr.IsActive(GUIFrameID.WorldBossMainFrame)));
		Assert.True(Session.Until(() => Received(s, PBBaseMessage.Action.WorldBossRefresh).Count == 2));
	}

	[Fact]
	public void WorldBoss_ScreenOpened_ChatStillTakesAVoiceClip()
	{
		var chat = new ChatServer(0);
		chat.Start();
		try
		{
			using var s = LoggedIn(more: city =>
			{
				city.userBossWar = new view.PBViewUserBossWar();
				city.raidInstance = new view.PBViewRaidInstance();
			}, moreConf: conf =>
			{
				foreach (int gid in new[] { Monster, MainHero, Hero })
					conf.bossConf.Add(new PBBossConf { gid = gid });
			});
			// The boss screen, whose reply names the chat server; then the chat.
			s.Do("building AncientBattleG");
			s.Do("frames 2");
			s.Reply("WorldBossRefresh", "{\"commonResponse\":{\"chatServer\":\"127.0.0.1:" + chat.Port + "\"},\"response\":{\"bossWarStatus\":1,\"level\":2,\"leftTime\":600000,\"bossHp\":["
				+ Monster + ",1000,1000," + MainHero + ",500,1000," + Hero + ",1000,1000]}}");
			s.Do("button EventAdventure(Clone)/OnWorldBossClick");
			Open(s, GUIFrameID.WorldBossMainFrame);
			s.Do("button OpenChatMsg");
			Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.TalkFrame) && chat.Received.Any(m => m.enterChat != null)));

			// Another player's voice clip: its extra data holds no boss event.
			var message = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage { type = 2 };
			message.otherData = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent { data = { new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair { byteValue = new byte[4] } } };
			var talks = (LittleEmpire2.GameLogic.DataSystem.DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
			using (SocialTests.FromAnother(chat, message))
				Assert.True(Session.Until(() => talks.TalkInfos.Any(t => t.Msg.type == 2)));
		}
		finally
		{
			chat.Stop();
		}
	}

	[Fact]
	public void AllianceBoss_FromTheAlliancesEntrance_RefreshAndFight_ShowsItsResult()
	{
		using var s = LoggedIn(more: city =>
		{
			Heroes(city);
			city.alliance = new view.PBViewAlliance { userHasAlliance = true, allianceSimple = new view.PBViewAllianceSimple { key = 7, allianceName = "Bears", level = 1 } };
			city.userAllianceBossWar = new view.PBViewUserAllianceBossWar { fightCount = 1 };
			city.userAllianceBossWar.allBossView.Add(new view.PBViewAllianceBoss { gid = Monster, active = true, level = 1 });
		}, moreConf: conf =>
		{
			conf.allianceLevelConf.AddRange(new[] { new PBAllianceLevelConf(), new PBAllianceLevelConf { level = 1 } });
			var boss = new PBAllianceBossConf { gid = Monster, allianceLevel = 1, bossSize = 1 };
			boss.killRewards.Add(new PBConfReward { type = Gold, count = 40 });
			conf.allianceBossConf.Add(boss);
			conf.globalConf.guildBossFightTimes = 3;
		});

		// The alliance's entrance; its boss button asks for the boss.
		s.Reply("ALLIANCE_BOSS_REFRESH", "{\"response\":{\"leftTime\":600000,\"bossHp\":[" + Monster + ",600,1000]}}");
		s.Do("button ButtonAllianceMsg");
		Open(s, GUIFrameID.AllianceEntranceFrame);
		s.Do("click AllianceEntrance(Clone)/BtnEntry4");
		string shown = Open(s, GUIFrameID.UnionBossMainFrame);
		Assert.Contains("UnionBossMain(Clone)/AttackTimes: label \"2/3\"", shown);
		Assert.Contains("UnionBossMain(Clone)/BossParent/base/Level: label \"Lv.2\"", shown);

		// Its rewards: the current boss's.
		s.Do("button UnionBossMain(Clone)/RewardsClick");
		Assert.Contains("UnionBossIntelligence(Clone)/KillGrid/RewardObj(Clone)/NumText: label \"40\"", Open(s, GUIFrameID.UnionBossIntelligenceFrame));
		s.Do("button UnionBossIntelligence(Clone)/OnClose");

		// The current boss: the user's formation, then the fight, whose reply holds the playback.
		s.Do("button UnionBossMain(Clone)/OnBossClick 0");
		Fight(s, "ALLIANCE_BOSS_FIGHT", "{\"response\":{\"dps\":456,\"damageRatio\":125,\"bossHp\":40,\"reward\":[{\"type\":" + Gold + ",\"count\":60}],\"playback\":" + PlaybackJson() + "}}");
		PBAllianceBossFightMessage.PBRequest fight = s.Sent(PBBaseMessage.Action.ALLIANCE_BOSS_FIGHT).allianceBossFight.request;
		Assert.Equal(Monster, fight.gid);
		Assert.Equal(11, fight.layout.heroLayoutData[0]);
		Won(s, GUIFrameID.UnionBossResultFrame);
		shown = s.Do("screen");
		Assert.Contains("UnionBossResult(Clone)/Damage: label \"456\"", shown);
		Assert.Contains("UnionBossResult(Clone)/DmgPercent: label \"12.5%\"", shown);
		Assert.Contains("UnionBossResult(Clone)/GridObj/RewardItem(Clone)/NumText: label \"60\"", shown);

		// Closing it leaves the battle for the boss screen, which asks for the boss again.
		s.Do("button UnionBossResult(Clone)/CloseUI");
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState && App.Game.GUIFrameMgr.IsActive(GUIFrameID.UnionBossMainFrame)));
		Assert.True(Session.Until(() => Received(s, PBBaseMessage.Action.ALLIANCE_BOSS_REFRESH).Count == 2));
	}

	[Fact]
	public void Loot_FromTheMainUI_AFragmentsTargetsFromTheReply_FightOne_ShowsTheResult()
	{
		const int Artifact = 31000001, Fragment = 32000001;
		using var s = LoggedIn(more: city =>
		{
			Heroes(city);
			city.power = 10;
		}, moreConf: conf =>
		{
			conf.globalConf.grabCostPower = 2;
			var artifact = new PBArtifactConf { gid = Artifact, nameId = "art_1", icon = "art_icon" };
			artifact.synConf.Add(new PBArtifactSynthesisConf { gid = Fragment, count = 1 });
			conf.artifacts.Add(artifact);
			conf.artiFragments.Add(new PBArtifactFragmentConf { gid = Fragment, synthesisArtifactGid = Artifact, type = 1, nameId = "frag_1", desc = "frag_desc" });
		});

		// The loot screen: the artifact, and in the combiner its fragment, which the user lacks. Its close button
		// closes it.
		s.Do("button OpenLootUI");
		string shown = Open(s, GUIFrameID.LootFrame);
		Assert.Contains("Loot(Clone)/LabelCost: label \"2\"", shown);
		Assert.Contains("Loot(Clone)/ArtifactGrid/ArtifactItem(Clone)/NameText: label \"art_1\"", shown);
		Assert.Contains("Loot(Clone)/combiner/NewguideFragmentPiece0/NumText: label \"0/1\"", shown);
		s.Do("button Loot(Clone)/CloseLootUI");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.LootFrame)));
		s.Do("button OpenLootUI");
		Open(s, GUIFrameID.LootFrame);

		// The fragment's info, whose confirm asks for the players to loot it from.
		s.Do("click Loot(Clone)/combiner/NewguideFragmentPiece0");
		Open(s, GUIFrameID.ArtifactFragmentInfoFrame);
		s.Reply("PB_FIND_ARENA_GRAB_OPPS", "{\"response\":{\"opps\":[{\"grabProb\":\"EASY_TARGET\",\"powerRank\":7,\"userSimple\":{\"id\":5,\"name\":\"Raider\",\"level\":3,\"isRobot\":true},\"heros\":{\"heros\":[{\"gid\":" + Monster + "}]}}]}}");
		Assert.Equal("", s.Do("button ArtifactFragmentInfo(Clone)/CommonDialogSure"));
		Assert.Equal(Fragment, s.Sent(PBBaseMessage.Action.PB_FIND_ARENA_GRAB_OPPS).arenaGrabFindOpps.request.fragment);
		shown = Open(s, GUIFrameID.LootListFrame);
		Assert.Contains("LootList(Clone)/Grid/SubItem(Clone)/LabelName: label \"Raider\"", shown);
		Assert.Contains("LootList(Clone)/Grid/SubItem(Clone)/LabelLv: label \"Lv.4\"", shown);

		// The player's loot: the user's formation, then the fight, whose reply holds the playback.
		s.Do("click LootList(Clone)/Grid/SubItem(Clone)/BtnLoot");
		Fight(s, "PB_ARENA_GRAB_FIGHT", "{\"response\":{\"summary\":{\"leftWin\":true},\"reward\":[{\"type\":" + Gold + ",\"count\":25}],\"playback\":" + PlaybackJson() + "}}");
		PBArenaGrabFightMessage.PBRequest fight = s.Sent(PBBaseMessage.Action.PB_ARENA_GRAB_FIGHT).arenaGrabFight.request;
		Assert.Equal(5, fight.oppId);
		Assert.Equal(Fragment, fight.fragment);
		Assert.Equal(11, fight.layout.heroLayoutData[0]);
		Won(s, GUIFrameID.BattleResultFrame);
		Assert.Contains("RewardItemGrid/RewardItem(Clone)/NumText: label \"25\"", s.Do("screen"));
	}

	[Fact]
	public void Crusade_FromTheExpeditionScreen_PrepareAndFight_RunsToItsEnd_AndShowsItsSummary()
	{
		using var s = LoggedIn(more: city =>
		{
			Heroes(city);
			city.userInfo = new view.PBViewUserSimple { id = 1, name = "Player" };
			city.crusade = new view.PBViewCrusade { currentStage = 1 };
		}, moreConf: conf => conf.crusadeLevelConfs.Add(new PBCrusadeLevelConf { type = 1 }));

		// The event entrance, from its camp building, opens the expedition's screen; its battle asks for the
		// stage's playbacks.
		s.Do("building ExpeditionCamp");
		s.Do("frames 2");
		s.Do("button EnterExpedition");
		Assert.Contains("ExpeditionMain(Clone)/ChallengeTimes: label \"1\"", Open(s, GUIFrameID.ExpeditionMainFrame));
		s.Reply("CrusadePrepare", "{\"response\":{\"playbacks\":[" + PlaybackJson() + "]}}");
		s.Do("button ExpeditionMain(Clone)/GoExpeditionBattle");
		Assert.NotNull(s.Sent(PBBaseMessage.Action.CrusadePrepare));
		Assert.True(BattleLoaded());
		s.Do("frames 5");
		// The game computes the fight; the last stage's result goes to the server, whose reply ends the crusade.
		s.Reply("CrusadeFightNew", "{\"commonResponse\":{\"city\":{\"crusade\":{\"currentStage\":1,\"finalFinished\":true,\"historyRewards\":[{\"rewards\":[{\"type\":"
			+ Gold + ",\"count\":100}]}]}}},\"response\":{\"summary\":{\"leftWin\":true}}}");
		s.Do("button BattleConfirmButton");
		PBCrusadeFightNewMessage.PBRequest fight = s.Sent(PBBaseMessage.Action.CrusadeFightNew).crusadeFightNew.request;
		Assert.Equal(1, fight.stage);
		Assert.True(fight.battleResults.Single().leftWin);
		Assert.True(((Battle3DState)App.Game.GameStateMgr.ActiveState).GetBattleManager().Result.IsLeftWin);
		// Its end leaves the battle for the expedition's screen, which shows the crusade's summary.
		Assert.True(Session.Until(() => App.Game.GameStateMgr.ActiveState is HomeState && App.Game.GUIFrameMgr.IsActive(GUIFrameID.CrusadeSummaryFrame)));
		s.Do("frames 2");
		string shown = s.Do("screen");
		Assert.Contains("CrusadeSummary(Clone)/Title: label \"text_1815\"", shown);
		Assert.Contains("CrusadeSummary(Clone)/GridObj/ItemObj(Clone)/CoinLabel: label \"100\"", shown);
	}

	// What the boss screens refuse sends nothing and shows the game's own message: the big boss before its phase,
	// a revive that costs more diamonds than the user has, and the alliance boss once the day's attacks are used.
	[Fact]
	public void BossMistakes_ABossOutOfItsPhase_TooFewDiamonds_NoAttacksLeft_ShowTheGamesMessage_AndSendNothing()
	{
		using var s = LoggedIn(more: city =>
		{
			city.mojo = 5;
			city.userBossWar = new view.PBViewUserBossWar();
			city.raidInstance = new view.PBViewRaidInstance();
			city.alliance = new view.PBViewAlliance { userHasAlliance = true, allianceSimple = new view.PBViewAllianceSimple { key = 7, level = 1 } };
			city.userAllianceBossWar = new view.PBViewUserAllianceBossWar { fightCount = 3 };
			city.userAllianceBossWar.allBossView.Add(new view.PBViewAllianceBoss { gid = Monster, active = true });
		}, moreConf: conf =>
		{
			foreach (int gid in new[] { Monster, MainHero, Hero })
				conf.bossConf.Add(new PBBossConf { gid = gid });
			conf.globalConf.bossDeathCost = 20;
			conf.allianceLevelConf.AddRange(new[] { new PBAllianceLevelConf(), new PBAllianceLevelConf { level = 1 } });
			conf.allianceBossConf.Add(new PBAllianceBossConf { gid = Monster, allianceLevel = 1, bossSize = 1 });
			conf.globalConf.guildBossFightTimes = 3;
		});
		s.Do("building AncientBattleG");
		s.Do("frames 2");
		s.Reply("WorldBossRefresh", "{\"response\":{\"bossWarStatus\":1,\"leftTime\":600000}}");
		s.Do("button EventAdventure(Clone)/OnWorldBossClick");
		Open(s, GUIFrameID.WorldBossMainFrame);
		s.Do("button WorldBossMain(Clone)/OnBossClick 0");
		Assert.True(Session.Until(() => s.Do("screen").Contains("label \"text_2257\"")));
		s.Do("button WorldBossMain(Clone)/RebirthClick");
		Assert.True(Session.Until(() => s.Do("screen").Contains("label \"text_431\"")));
		s.Do("button WorldBossMain(Clone)/CloseUI");

		s.Reply("ALLIANCE_BOSS_REFRESH", "{\"response\":{\"bossHp\":[" + Monster + ",600,1000]}}");
		s.Do("button ButtonAllianceMsg");
		Open(s, GUIFrameID.AllianceEntranceFrame);
		s.Do("click AllianceEntrance(Clone)/BtnEntry4");
		Open(s, GUIFrameID.UnionBossMainFrame);
		s.Do("button UnionBossMain(Clone)/OnBossClick 0");
		Assert.True(Session.Until(() => s.Do("screen").Contains("label \"text_5057\"")));

		s.Do("frames 5");
		Assert.IsType<HomeState>(App.Game.GameStateMgr.ActiveState);
		Assert.Empty(Received(s, PBBaseMessage.Action.WorldBossRevive));
		Assert.Empty(Received(s, PBBaseMessage.Action.WorldBossFight));
		Assert.Empty(Received(s, PBBaseMessage.Action.ALLIANCE_BOSS_FIGHT));
	}
}
