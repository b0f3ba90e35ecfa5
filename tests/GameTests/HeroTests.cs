/*
 * Drives the game end to end through a Session against a scripted server, covering heroes,
 * soldiers, the bag, equipment, artifacts, gems, runes, fate, the altar and the tavern. Each test
 * first builds a login reply by laying the test's own configs over the shipped ACTION_LOGIN.json
 * and logs in. It then queues a canned reply with s.Reply before the UI action that triggers the
 * request, and acts through s.Do commands ("button", "click", "building", "frames", "screen").
 * Last, it checks the request that s.Sent recorded and the user data in App.Game.DataSysMgr. The
 * helpers share the JSON strings below and must be called in order: login, then the screen that
 * leads to the next one.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using rpc;
using UnityEngine;
using Xunit;

// Heroes, soldiers, the bag, equipment, artifacts, gems and runes, from the start against the server stand-in.
[Collection("EngineLoop")]
public class HeroTests
{
	// What these jobs need in the login reply, laid over the shipped one: the configs of an exp potion, a gold
	// bag and a hero, and a user who holds them.
	const string Conf = @"{
		""items"": [
			{ ""gid"": 18000001, ""type"": 2, ""nameId"": ""item_exp"", ""sp"": 10, ""canUse"": true },
			{ ""gid"": 18000002, ""type"": 3, ""nameId"": ""item_gold"", ""gold"": 500, ""canUse"": true } ],
		""heroLevelConf"": [ { ""level"": 0, ""xp"": 100 }, { ""level"": 1, ""xp"": 200 } ],
		""heroSkillConf"": [ { ""gid"": 20000001 }, { ""gid"": 22000004 } ],
		""newWarriorConf"": {
			""warriors"": [ HERO(20000001), HERO(22000004) ],
			""evolveConfs"": [ { ""id"": 0, ""costGold"": [ 100, 200 ], ""evolveLevel"": [ 0, 5 ], ""costHonor"": [ 0, 0 ] } ],
			""powerGoldList"": [ { ""powerGold"": [ 100, 200, 300 ] } ] } }";
	/// <summary>
	/// A template, not valid JSON as it stands: every GID is replaced by a hero's gid, so nameId
	/// becomes for example "hero_20000001", the label text the screen assertions search for.
	/// </summary>
	const string Hero = @"{ ""gid"": GID, ""nameId"": ""hero_GID"", ""category"": ""Hero"", ""quality"": 2, ""upgradeCount"": 2,
		""baseHp"": [ 100, 120 ], ""baseAttack"": [ 10, 12 ], ""baseAp"": [ 1, 1 ], ""basePhysicalArmor"": [ 1, 1 ], ""baseMagicArmor"": [ 1, 1 ],
		""moveSpeed"": [ 1, 1 ], ""hpGrow_X10"": [ 10, 12, 14 ], ""attackGrow_X10"": [ 10, 12, 14 ], ""apGrow_X10"": [ 10, 12, 14 ],
		""physicalArmorGrow_X10"": [ 10, 12, 14 ], ""magicArmorGrow_X10"": [ 10, 12, 14 ], ""texture"": ""hero_texture_GID"", ""model"": ""hero_model_GID"" }";
	/// <summary>
	/// The user holds user item 11 (three of the exp potion) and user item 12 (one gold bag), plus
	/// hero 501 of gid 20000001 at level 1 and star 1. Tests refer to these ids by number.
	/// </summary>
	const string City = @"{ ""mojo"": 100, ""destiny"": { ""level"": 0 },
		""hasItems"": true, ""items"": [ { ""id"": 11, ""gid"": 18000001, ""count"": 3 }, { ""id"": 12, ""gid"": 18000002, ""count"": 1 } ],
		""hasHeroes"": true, ""heroes"": [ { ""id"": 501, ""gid"": 20000001, ""level"": 1, ""star"": 1 } ] }";

	/// <summary>
	/// Must run before any other step of a test, since it queues the login reply and then logs in.
	/// The defaults "{}" lay nothing extra over the data.
	/// </summary>
	internal static void LoginWithHeroes(Session s, string moreConf = "{}", string moreCity = "{}")
	{
		// Starts from the shipped login reply in the session's data folder, so any key the layers
		// below don't touch keeps its shipped value.
		var login = JsonNode.Parse(File.ReadAllText(Path.Combine(s.DataFolder, "ACTION_LOGIN.json"))).AsObject();
		// Conf holds the tokens HERO(20000001) and HERO(22000004), which are not JSON, so they
		// must be swapped for the expanded Hero template before JsonNode.Parse can read it.
		string conf = Conf.Replace("HERO(20000001)", Hero.Replace("GID", "20000001")).Replace("HERO(22000004)", Hero.Replace("GID", "22000004"));
		// The layers go in a fixed order: the shared Conf and City first, then the test's moreConf
		// and moreCity, so a test's own keys are laid last and go over the shared defaults.
		GameServer.LayOver(login["commonResponse"]["conf"].AsObject(), JsonNode.Parse(conf).AsObject());
		GameServer.LayOver(login["commonResponse"]["city"].AsObject(), JsonNode.Parse(City).AsObject());
		GameServer.LayOver(login["commonResponse"]["conf"].AsObject(), JsonNode.Parse(moreConf).AsObject());
		GameServer.LayOver(login["commonResponse"]["city"].AsObject(), JsonNode.Parse(moreCity).AsObject());
		// The reply must be queued before Login sends the login request, or the login would find
		// no answer.
		s.Reply("ACTION_LOGIN", login.ToJsonString());
		s.Login();
	}

	// The use button of a slot of the bag's first row (a slot shows itself a moment after the list fills it).
	static void TapBagRow(Session s, string slot)
	{
		// Until's result is asserted here, so a slot that never appears fails the test at this
		// point. Some later calls ignore the result and leave the failure to the next assertion.
		Assert.True(Session.Until(() => s.Do("screen").Contains("Bag(Clone)/Grid/Item0/" + slot + "/")));
		// The path ends at the slot's own ClickButton, so the tap goes to the use button and not
		// to the slot's icon.
		s.Do("button Bag(Clone)/Grid/Item0/" + slot + "/ClickButton");
	}

	// The frame is listed as open from the tap on, and shown (its Active run) on the next frames.
	static void Shown(Session s, int frame)
	{
		// Shown is called before a test reads the frame's labels, since before its Active has run
		// the screen dump can still lack them.
		Assert.True(Session.Until(() => App.Game.GUIFrameMgr.IsActive(frame)));
		s.Do("frames 3");
	}

	/// <summary>
	/// Opens the bag from the main UI, re-sorts it and uses the gold bag, then checks the request
	/// and the gold that the reply sets.
	/// </summary>
	[Fact]
	public void Bag_OpensFromTheMainUI_ResortsAndUsesAnItem_TheReplysGoldReachesTheUser()
	{
		using var s = new Session();
		LoginWithHeroes(s);
		s.Do("button ButtonInventroyMsg");
		Shown(s, GUIFrameID.BagFrame);

		// The sort button's argument 0 is the bag's item tab, which the request carries as
		// category ITEM.
		s.Do("button SortBag 0");
		Assert.Equal(PBResortBagMessage.Category.ITEM, s.Sent(PBBaseMessage.Action.g_resortBag).resortBag.request.category);

		// The bag's first slot shows the gold bag, and its use button is tapped.
		s.Reply("g_itemUse", "{ \"commonResponse\": { \"city\": { \"gold\": 1500 } }, \"response\": {} }");
		TapBagRow(s, "Slot0");

		// 12 is the gold bag's user item id in City, so the use goes out for the slot's item and
		// not for its config gid.
		Assert.Equal(12, s.Sent(PBBaseMessage.Action.g_itemUse).itemUse.request.userItemId);
		// The gold comes only from the reply's city block: nothing on the client adds the bag's
		// 500 in this test.
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.gold == 1500));
		// Using an item leaves the bag open.
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.BagFrame));
	}

	/// <summary>
	/// Evolves the hero twice from its info screen and checks each request, the name suffix and the
	/// list's single row.
	/// </summary>
	[Fact]
	public void Heroes_TheListOpensAHerosInfo_WhereEachEvolveSendsIt_AndTheListShowsTheHeroOnceWithItsNewName()
	{
		using var s = new Session();
		// This evolveConfs sets both evolveLevel entries to 0, so the level 1 hero passes the
		// level check for both evolves. With the shared Conf's [0, 5] the second evolve is
		// refused, as the checks test shows.
		LoginWithHeroes(s, "{ \"newWarriorConf\": { \"evolveConfs\": [ { \"id\": 0, \"costGold\": [ 100, 200 ], \"evolveLevel\": [ 0, 0 ], \"costHonor\": [ 0, 0 ] } ] } }");
		s.Do("button ButtonHeroMsg");
		// The list has shown the hero's name once its rows are filled; only then is the row there
		// to click.
		Assert.True(Session.Until(() => s.Do("screen").Contains("HeroItem(Clone)/Name: label \"hero_20000001\"")));

		// The tap on the hero's row.
		Assert.Equal("", s.Do("click " + HeroRow));
		// The info screen must be shown before its evolve button is pressed.
		Shown(s, GUIFrameID.HeroInformationFrame);

		// Two rounds, matching the hero's upgradeCount of 2 in the Hero template. Round 1 expects
		// nextStar 1 and the name "hero_20000001 + 1"; round 2 expects 2 and "+ 2".
		for (int upgrade = 1; upgrade <= 2; upgrade++)
		{
			// The reply for this round is queued before the tap and carries the hero with the
			// round's upgrade, which the loop's checks wait for.
			s.Reply("PB_EVOLVE_HERO", "{ \"commonResponse\": { \"update\": { \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1, \"upgrade\": " + upgrade + " } ] } } }");
			s.Do("button HeroAdvMsg");
			// Evolving costs gold: the game asks first.
			Shown(s, GUIFrameID.CommonDialogFrame);
			// The request is sent only on the dialog's confirm, so Sent below must come after this
			// tap.
			s.Do("button CommonDialogSure");

			// Waiting for the reply's upgrade to land ensures the request has gone out before Sent
			// reads it.
			Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Single().upgrade == upgrade));
			PBEvolveHeroMessage.PBRequest request = s.Sent(PBBaseMessage.Action.PB_EVOLVE_HERO).evolveHero.request;
			Assert.Equal(20000001, request.heroGid);
			Assert.Equal(upgrade, request.nextStar);
			// The dialog closes with its close animation, timed by the frame loop's clock.
			Assert.True(Session.Until(() => !s.Do("screen").Contains("CommonDialog(Clone)")));
			// The info screen's name takes the upgrade as a " + n" suffix on the hero's name
			// label.
			Assert.Contains("HeroInformation(Clone)/Name: label \"hero_20000001 + " + upgrade + "\"", s.Do("screen"));
		}
		// The list behind, made again at each evolve, lays its rows out over the next frames and holds the hero's one row.
		Func<string[]> rowNames = () => s.Do("screen").Split('\n').Where(line => line.StartsWith(HeroRow + "/Name: ")).Select(line => line.Split('"')[1]).ToArray();
		// Not asserted: if no row ever shows, the next assertion fails with the empty list.
		Session.Until(() => rowNames().Length > 0);
		// Exactly one entry: the rebuilt list holds the hero once, named after its last upgrade.
		Assert.Equal(new[] { "hero_20000001 + 2" }, rowNames());
	}

	// The first hero row that the list shows.
	const string HeroRow = "HeroList(Clone)/ScrollHeros/GoPrefabItemParent/GoPrefabItem(Clone)/HeroItem(Clone)";

	/// <summary>
	/// The shared route to hero 501's info screen: the list, then a click on its first row.
	/// </summary>
	static void OpenHeroInfo(Session s)
	{
		s.Do("button ButtonHeroMsg");
		// The result is not asserted; a row that never shows makes the click below fail.
		Session.Until(() => s.Do("screen").Contains(HeroRow + "/Name"));
		// The click command answers with an empty string, and any other answer fails the test
		// here.
		Assert.Equal("", s.Do("click " + HeroRow));
		Shown(s, GUIFrameID.HeroInformationFrame);
	}

	/// <summary>
	/// Taps the hero's empty weapon slot, picks the held sword in the choice screen and checks the
	/// equip request and the closed choice.
	/// </summary>
	[Fact]
	public void Equipment_AnEmptySlotOfTheHeroOpensTheChoice_AndTheChosenEquipIsPutOnTheHero()
	{
		using var s = new Session();
		// The city gives equip 701 with no heroId, so the sword is held but not worn and the
		// weapon slot is empty.
		LoginWithHeroes(s, SwordConf,
			"{ \"hasEquips\": true, \"equips\": [ { \"id\": 701, \"gid\": 13000001 } ] }");
		OpenHeroInfo(s);

		// The hero screen's weapon slot, empty, tapped.
		s.Do("click " + WeaponSlot);
		// An empty slot opens the choice screen rather than an equip's own screen, unlike
		// OpenWornSword.
		Shown(s, GUIFrameID.EquipChooseFrame);

		// The button of the choice's row of the sword sends ChooseEquip up to its screen.
		s.Reply("PB_EQUIP_HERO", BareSword);
		// The sword is the choice's only equip, so it sits in the first row's first item.
		s.Do("button EquipChoose(Clone)/List/Row0/Item0/ClickButton");

		PBEquipHeroMessage.PBRequest request = s.Sent(PBBaseMessage.Action.PB_EQUIP_HERO).equipHero.request;
		// The request names the user's equip id 701 and hero id 501, not the config gids.
		Assert.Equal(701, request.equipId);
		Assert.Equal(501, request.heroId);
		// Both must hold together: the reply's heroId has been applied and the choice screen has
		// closed.
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.equips.Single().heroId == 501 && !App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipChooseFrame)));
	}

	/// <summary>
	/// Opens the rune choice from the hero list, fills the user's two slots, checks that a third
	/// rune is refused, then confirms and checks the equipped runes.
	/// </summary>
	[Fact]
	public void Runes_TheListsRuneButtonOpensTheChoice_WhereTheUsersTwoSlotsTakeTwoTappedRunes_AndTheConfirmEquipsThem()
	{
		using var s = new Session();
		// The user's level 5 gives two rune slots; the third opens at level 6. The hero opens three runes.
		LoginWithHeroes(s, "{ \"levelConf\": [ " + string.Join(", ", new[] { 4, 5, 6 }.Select(level => "{ \"userLevel\": " + level + ", \"xp\": " + (level - 3) * 100 + ", \"runeCount\": " + (level - 3) + " }"))
			+ " ], \"heroRuneConf\": [ " + string.Join(", ", new[] { 1, 2, 3 }.Select(rune => "{ \"gid\": 2700000" + rune + ", \"nameId\": \"rune_" + rune + "\", \"heroId\": [ 20000001 ], \"qualityConf\": [ {} ] }")) + " ] }",
			"{ \"userAllRunes\": [ 27000001, 27000002, 27000003 ] }");
		s.Do("button ButtonHeroMsg");
		Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroListFrame));
		// The hero list needs two frames before its rune button can be clicked.
		s.Do("frames 2");
		s.Do("click HeroList(Clone)/BtnRune");
		Shown(s, GUIFrameID.RuneChooseFrame);
		// The locks are read from the frame's wrapper component, as they have no labels in the
		// screen dump.
		RuneChooseFrameWrapper choice = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.RuneChooseFrame).Root.GetComponent<RuneChooseFrameWrapper>();
		// Only the third lock shows: two slots open at level 5, and the third waits for level 6.
		Assert.Equal(new[] { false, false, true }, choice.Locks.Select(l => l.activeSelf));
		// All three runes are listed in the first row; the third is at Item2.
		Assert.Contains("RuneChoose(Clone)/List/Row0/Item2/RuneName: label \"rune_3\"", s.Do("screen"));

		// The rows' own taps (each handled in the next frame): two runes fill the two slots; a third is refused with the game's message.
		foreach (string item in new[] { "Item0", "Item1", "Item2" })
		{
			// Each tap is handled on the next frame, so two frames run before the next tap.
			s.Do("click RuneChoose(Clone)/List/Row0/" + item);
			s.Do("frames 2");
		}
		// The refusal of the third rune shows as the game's message label.
		Assert.Contains("MessageLabel: label \"text_1406\"", s.Do("screen"));
		// The second slot, Rune1, holds the second rune tapped.
		Assert.Contains("RuneChoose(Clone)/Slots/Rune1/RuneName: label \"rune_2\"", s.Do("screen"));

		// The reply's city replaces the user's runes with the two confirmed ones.
		s.Reply("PB_EQUIP_RUNE", "{ \"commonResponse\": { \"city\": { \"hasUserRune\": true, \"runes\": [ 27000001, 27000002 ] } } }");
		s.Do("button RuneChoose(Clone)/ConfirmRunChoose");
		// The request lists the runes in slot order.
		Assert.Equal(new[] { 27000001, 27000002 }, s.Sent(PBBaseMessage.Action.PB_EQUIP_RUNE).equipRune.request.runeGid);
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.RuneChooseFrame)));
		Assert.Equal(new[] { 27000001, 27000002 }, App.Game.DataSysMgr.DataSysUser.ViewUser.runes);
		// The rune data system, cast from the one GetDataSys returns for 304, holds the same two
		// runes as the user data.
		Assert.Equal(new[] { 27000001, 27000002 }, ((DataSysRune)App.Game.DataSysMgr.GetDataSys(304)).EquipedRune);
	}

	/// <summary>
	/// Fills both slots, empties the second by tapping it, taps the emptied slot again, and checks
	/// that only the first rune stays equipped.
	/// </summary>
	[Fact]
	public void Runes_ASlotEmptiedInTheChoice_TakesNoRuneWhenTapped()
	{
		using var s = new Session();
		// Level 4 gives one rune slot and level 5 two, so the user's two runes fill both slots.
		LoginWithHeroes(s, "{ \"levelConf\": [ { \"userLevel\": 4, \"xp\": 100, \"runeCount\": 1 }, { \"userLevel\": 5, \"xp\": 200, \"runeCount\": 2 } ], \"heroRuneConf\": [ "
			+ string.Join(", ", new[] { 1, 2 }.Select(rune => "{ \"gid\": 2700000" + rune + ", \"nameId\": \"rune_" + rune + "\", \"heroId\": [ 20000001 ], \"qualityConf\": [ {} ] }")) + " ] }",
			"{ \"userAllRunes\": [ 27000001, 27000002 ] }");
		s.Do("button ButtonHeroMsg");
		Session.Until(() => App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroListFrame));
		s.Do("frames 2");
		s.Do("click HeroList(Clone)/BtnRune");
		Shown(s, GUIFrameID.RuneChooseFrame);
		// Both runes into the two slots, then the second slot's tap takes its rune out, and a tap on the emptied slot.
		foreach (string tap in new[] { "List/Row0/Item0", "List/Row0/Item1", "Slots/Rune1", "Slots/Rune1" })
		{
			s.Do("click RuneChoose(Clone)/" + tap);
			s.Do("frames 2");
		}
		// Only the first slot's rune is left; the emptied second slot stays empty.
		Assert.Equal(new[] { 27000001 }, ((DataSysRune)App.Game.DataSysMgr.GetDataSys(304)).EquipedRune);
		// Closed unconfirmed, back to the hero list.
		s.Do("button RuneChoose(Clone)/CloseUI");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.RuneChooseFrame)));
		// Two frames run after the choice closes, so whatever the close leaves for the next frames
		// happens before the session ends.
		s.Do("frames 2");
	}

	/// <summary>
	/// Taps the hero's artifact slot, wears an artifact from the wear list and checks the request's
	/// slot and the reply's applied heroId.
	/// </summary>
	[Fact]
	public void Artifacts_TheHerosArtifactSlotOpensTheWearList_AndWearingSendsTheArtifactForThatSlot()
	{
		using var s = new Session();
		// Two artifacts of type 3 with gids 31000001 and 31000002 are built from the loop value.
		// The user holds both unworn, as 801 and 802.
		LoginWithHeroes(s, "{ \"artifacts\": [ " + string.Join(", ", new[] { 1, 2 }.Select(art => "{ \"gid\": 3100000" + art + ", \"nameId\": \"art_" + art + "\", \"quality\": 2, \"type\": 3, \"maxLevel\": 10 }")) + " ] }",
			"{ \"hasArtifact\": true, \"artifacts\": [ { \"id\": 801, \"gid\": 31000001 }, { \"id\": 802, \"gid\": 31000002 } ] }");
		OpenHeroInfo(s);
		s.Do("click HeroInformation(Clone)/InfoPanel/bg/hero/HeroEquip/Artifact");
		Shown(s, GUIFrameID.ArtifactWearFrame);

		// The list's row shows the artifacts for this hero, the higher gid first; the second cell's wear button is tapped.
		s.Reply("PB_EQUIP_HERO", "{ \"commonResponse\": { \"update\": { \"artfacts\": [ { \"id\": 801, \"gid\": 31000001, \"heroId\": 501 } ] } } }");
		// The list fills its cells after the frame shows, so the test waits for a cell before
		// tapping.
		Assert.True(Session.Until(() => s.Do("screen").Contains("ArtifactWear(Clone)/List/Row0/Cell(Clone)/")));
		// ":1" picks the second cell of that path. As the higher gid comes first, that is
		// 31000001, user artifact 801.
		s.Do("button ArtifactWear(Clone)/List/Row0/Cell(Clone):1/OnWearBtn");

		PBEquipHeroMessage.PBRequest request = s.Sent(PBBaseMessage.Action.PB_EQUIP_HERO).equipHero.request;
		Assert.Equal(801, request.equipId);
		// 6 is the position the game sends for the artifact slot, unlike 1 for the sword's slot in
		// the take-off test.
		Assert.Equal(6, request.equipPos);
		Assert.Equal(501, request.heroId);
		// Single with an id filter, since the user holds two artifacts and only 801 is worn.
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.artifacts.Single(a => a.id == 801).heroId == 501));
	}

	// The red gem's config (the start of a conf to lay in before another key), the configs of the sword with two gem
	// slots and of the red gem, and the worn sword with two red gems held.
	const string RedGem = "\"gemConf\": [ { \"gid\": 14000001, \"nameId\": \"gem_red\", \"icon\": \"gem_icon\", \"ability\": \"hp\", \"abilityValue\": 10 } ], ";
	/// <summary>
	/// Two Replace calls expand SwordConf: "gemSlot": 2 goes in after its quality, and RedGem,
	/// ending in ", ", goes in as a key in front of "equipEnhanceConfs". The other tests key on the
	/// same anchors, so those texts in SwordConf must not change.
	/// </summary>
	static readonly string GemSwordConf = SwordConf.Replace("\"quality\": 2,", "\"quality\": 2, \"gemSlot\": 2,").Replace("\"equipEnhanceConfs\"", RedGem + "\"equipEnhanceConfs\"");
	/// <summary>
	/// Replace changes every match, but in WornSword only its closing "] }" matches, so the gem
	/// list is added at the end of the city object. The user then holds two red gems as user gem
	/// 901.
	/// </summary>
	static readonly string WornSwordAndGems = WornSword.Replace("] }", "], \"hasGems\": true, \"gem\": [ { \"id\": 901, \"gid\": 14000001, \"count\": 2 } ] }");
	/// <summary>
	/// The slot number is appended, giving Gem0 and Gem1.
	/// </summary>
	const string GemSlot = "EquipInformation(Clone)/Camera/Anchor/Panel/touxiang/GemParent/Gem";
	// The sword with no gem, worn by hero 501.
	const string BareSword = "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000001, \"heroId\": 501 } ] } } }";
	/// <summary>
	/// The worn sword with the red gem in its first slot, slot0Gid.
	/// </summary>
	const string InlayedRedGem = "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000001, \"heroId\": 501, \"slot0Gid\": 14000001 } ] } } }";

	// The worn sword's screen, with two red gems held.
	static void OpenWornSwordWithGems(Session s)
	{
		// The gem configs and the worn sword with gems must both be laid in at login; the screens
		// below read them.
		LoginWithHeroes(s, GemSwordConf, WornSwordAndGems);
		OpenHeroInfo(s);
		OpenWornSword(s);
	}

	// The worn sword's gem slot of that number, tapped.
	static void TapGemSlot(Session s, int slot, int opens)
	{
		// The expected frame is passed in, because a slot opens the inlay confirm or the gem
		// sources depending on what the user holds.
		s.Do("click " + GemSlot + slot);
		Shown(s, opens);
	}

	/// <summary>
	/// Inlays the held red gem into the sword's first empty slot, checks the request and the shown
	/// icon, then taps the second slot.
	/// </summary>
	[Fact]
	public void Gems_AnEmptySlotOfTheWornEquipAsksToInlayTheGemHeld_AndShowsItInlayed_ThenTheOtherSlotHasNone()
	{
		using var s = new Session();
		// The shared setup gives this test the gem sword and two held red gems.
		OpenWornSwordWithGems(s);

		// Its first gem slot, where the red gem fits, asks to inlay it.
		Assert.Contains(GemSlot + "0/MainText: label \"gem_can_inlay\"", s.Do("screen"));
		TapGemSlot(s, 0, GUIFrameID.GemInlayConfirmFrame);
		// The confirm shows the count of red gems held, 2.
		Assert.Contains("label \"2\"", s.Do("screen"));

		s.Reply("g_gemInlay", InlayedRedGem);
		s.Do("click GemInlayConfirm(Clone)/InlayButton");
		PBGemInlayMessage.PBRequest request = s.Sent(PBBaseMessage.Action.g_gemInlay).gemInlay.request;
		Assert.Equal(701, request.equipId);
		// The gem goes by its user id 901, in a list, with its slot in a parallel list.
		Assert.Equal(new long[] { 901 }, request.gemId);
		Assert.Equal(new[] { 0 }, request.slot);
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.GemInlayConfirmFrame)));
		// The prompt's label leaves the slot once the reply's slot0Gid is applied; the icon is
		// checked after that.
		Assert.True(Session.Until(() => !s.Do("screen").Contains(GemSlot + "0/MainText")));
		Assert.Contains(GemSlot + "0/Icon: sprite gem_icon", s.Do("screen"));

		// The red gem is in the first slot: the second has no gem to take, and its tap says so.
		s.Do("click " + GemSlot + "1");
		Assert.True(Session.Until(() => s.Do("screen").Contains("ToastUI(Clone)/MessageLabel: label \"gem_inlay_no_gem\"")));
	}

	/// <summary>
	/// Opens the gem sources from a slot whose gem can be made from held fragments, synthesizes it
	/// and checks the request and the count shown.
	/// </summary>
	[Fact]
	public void Gems_AGemSlotThatTheFragmentsCanMake_OpensItsSources_WhereSynthesisSendsTheGemAndShowsItHeld()
	{
		using var s = new Session();
		// GemSwordConf already has RedGem in front of "equipEnhanceConfs". This Replace puts the
		// fragment conf between them, with needCount 2, and the city holds two fragments and no
		// gems.
		LoginWithHeroes(s, GemSwordConf.Replace("\"equipEnhanceConfs\"",
			"\"gemFragmentConf\": [ { \"gid\": 14500001, \"nameId\": \"gem_red_piece\", \"gemGid\": 14000001, \"needCount\": 2, \"getType\": 1 } ], \"equipEnhanceConfs\""),
			WornSword.Replace("] }", "], \"hasGemFragment\": true, \"gemFragment\": [ { \"gid\": 14500001, \"count\": 2 } ] }"));
		OpenHeroInfo(s);
		OpenWornSword(s);

		// Its first gem slot, for a gem the user has none of but can make from the fragments, opens its sources.
		TapGemSlot(s, 0, GUIFrameID.GemAcquireStatckFrame);
		// "2/2" is the two fragments held over the needCount of 2.
		Assert.Contains("GemAcquireStatck(Clone)/GemsCenter/GemSynItem(Clone)/Num: label \"2/2\"", s.Do("screen"));

		// The reply empties the fragments and creates one red gem, as user gem 901.
		s.Reply("g_gemFragmentSynthesis", "{ \"commonResponse\": { \"update\": { \"gemFragment\": [ { \"gid\": 14500001, \"count\": 0 } ] }, \"create\": { \"gems\": [ { \"id\": 901, \"gid\": 14000001, \"count\": 1 } ] } } }");
		s.Do("click GemAcquireStatck(Clone)/SynthesisButton");
		// The request carries the gem's gid 14000001, not the fragment's 14500001.
		Assert.Equal(14000001, s.Sent(PBBaseMessage.Action.g_gemFragmentSynthesis).gemFragmentSynthesis.request.gid);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.gem.Any(g => g.gid == 14000001)));
		// Three frames let the screen redraw from the new gem before its count is read.
		s.Do("frames 3");
		Assert.Contains("GemAcquireStatck(Clone)/gemItemFrame/countLabel: label \"1\"", s.Do("screen"));
	}

	/// <summary>
	/// Inlays the red gem through the gem choice screen, then opens the choice for the filled slot
	/// and unloads the gem.
	/// </summary>
	[Fact]
	public void Gems_TheGemChosenForASlotIsSentForIt_AndTheChoiceOfTheFilledSlotUnloadsIt()
	{
		using var s = new Session();
		OpenWornSwordWithGems(s);

		// The equip screen's inlay of its first slot opens the choice, whose row of the red gem sends it.
		s.Do("button EquipInformation(Clone)/GemInlay 0");
		Shown(s, GUIFrameID.GemChooseFrame);
		s.Reply("g_gemInlay", InlayedRedGem);
		// The only gem held fills the choice's single template row.
		s.Do("button GemChoose(Clone)/AllGrid/TemplateItem(Clone)/ClickButton");
		PBGemInlayMessage.PBRequest request = s.Sent(PBBaseMessage.Action.g_gemInlay).gemInlay.request;
		Assert.Equal(new long[] { 901 }, request.gemId);
		Assert.Equal(new[] { 0 }, request.slot);
		// Both checks together: the reply has filled slot 0 and the choice has closed.
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.equips.Single().slot0Gid == 14000001 && !App.Game.GUIFrameMgr.IsActive(GUIFrameID.GemChooseFrame)));

		// The choice of the filled slot unloads its gem; the reply closes it.
		s.Do("button EquipInformation(Clone)/GemInlay 0");
		Shown(s, GUIFrameID.GemChooseFrame);
		// BareSword as the unload reply clears slot0Gid.
		s.Reply("g_gemUnInlay", BareSword);
		s.Do("click GemChoose(Clone)/UnloadItem");
		PBGemUnInlayMessage.PBRequest unload = s.Sent(PBBaseMessage.Action.g_gemUnInlay).gemUnInlay.request;
		Assert.Equal(701, unload.equipId);
		// The unload request carries the equip's user id and the slot list, and no gem id.
		Assert.Equal(new[] { 0 }, unload.slot);
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.GemChooseFrame)));
	}

	/// <summary>
	/// Runs the inlay screen's own flow: inlay the held gem through the confirm, check the slots'
	/// buttons, then unload straight from the screen.
	/// </summary>
	[Fact]
	public void Gems_TheInlayScreenShowsTheEquip_AndASlotsInlayButtonConfirmsTheGemHeldForIt_ThenItsUnloadEmptiesTheSlot()
	{
		using var s = new Session();
		OpenWornSwordWithGems(s);
		// Opened from the equip screen of the worn sword.
		s.Do("button EquipInfo_GemInlay");
		Shown(s, GUIFrameID.GemInlayFrame);
		Assert.Contains("GemInlay(Clone)/EquipName: label \"equip_sword\"", s.Do("screen"));
		// Its first slot's inlay button shows, for the red gem held.
		Assert.True(GameObject.Find("GemInlay(Clone)/InlayButtons0").activeSelf);

		// The argument 0 is the slot whose inlay is confirmed.
		s.Do("button GemInlay 0");
		Shown(s, GUIFrameID.GemInlayConfirmFrame);
		s.Reply("g_gemInlay", InlayedRedGem);
		s.Do("click GemInlayConfirm(Clone)/InlayButton");
		PBGemInlayMessage.PBRequest request = s.Sent(PBBaseMessage.Action.g_gemInlay).gemInlay.request;
		Assert.Equal(701, request.equipId);
		Assert.Equal(new long[] { 901 }, request.gemId);
		Assert.Equal(new[] { 0 }, request.slot);
		// The screen shows the gem in its slot, with its unload button; the next slot is not offered that gem.
		Assert.True(Session.Until(() => s.Do("screen").Contains("GemInlay(Clone)/GemSlots0/Icon: sprite gem_icon")));
		// The unload button of the filled slot is active.
		Assert.True(GameObject.Find("GemInlay(Clone)/UnloadButtons0").activeSelf);
		// InlayButtons1 is inactive, so GameObject.Find would return null for it. The search goes
		// through the active root's transform, which also finds inactive children.
		Assert.False(GameObject.Find("GemInlay(Clone)").transform.Find("InlayButtons1").gameObject.activeSelf);

		// Its unload, with the gem choice never opened, is sent for the equip, and the screen shows the slot emptied.
		s.Reply("g_gemUnInlay", BareSword);
		// The unload goes straight from the inlay screen, without the gem choice in between.
		s.Do("button UnloadGem 0");
		PBGemUnInlayMessage.PBRequest unload = s.Sent(PBBaseMessage.Action.g_gemUnInlay).gemUnInlay.request;
		Assert.Equal(701, unload.equipId);
		Assert.Equal(new[] { 0 }, unload.slot);
		Assert.True(Session.Until(() => !s.Do("screen").Contains("GemInlay(Clone)/GemSlots0/Icon")));
		// The emptied slot offers its inlay button again.
		Assert.True(GameObject.Find("GemInlay(Clone)/InlayButtons0").activeSelf);
	}

	/// <summary>
	/// Worn from both sides: the hero's weaponId is 701, and equip 701's heroId is 501. Tests
	/// extend it by Replace on "] }", "} ] }", "\"heroId\": 501" and "\"heroes\"", so these texts
	/// must keep their form.
	/// </summary>
	const string WornSword = "{ \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1, \"weaponId\": 701 } ], \"hasEquips\": true, \"equips\": [ { \"id\": 701, \"gid\": 13000001, \"heroId\": 501 } ] }";
	/// <summary>
	/// The weapon slot's path on the hero info screen, shared by the empty-slot and worn-sword
	/// routes.
	/// </summary>
	const string WeaponSlot = "HeroInformation(Clone)/InfoPanel/bg/hero/HeroEquip/Weapon";
	/// <summary>
	/// A single sword of type 1 and quality 2 with one legend entry. Tests insert keys by Replace
	/// on "\"quality\": 2,", "\"equipConf\"", "\"equipEnhanceConfs\"" and "} ],
	/// \"equipEnhanceConfs", so those texts must stay as written.
	/// </summary>
	const string SwordConf = "{ \"equipConf\": [ { \"gid\": 13000001, \"nameId\": \"equip_sword\", \"type\": 1, \"quality\": 2, \"legendConfs\": [ { \"legendLv\": 0 } ] } ], \"equipEnhanceConfs\": { \"enhanceGold\": [ 10, 20 ] } }";

	// The hero's weapon slot holds the sword: its tap opens the sword's screen.
	static void OpenWornSword(Session s)
	{
		// Because the sword is worn, the slot opens its EquipInformation screen; an empty slot
		// would open the choice.
		s.Do("click " + WeaponSlot);
		Shown(s, GUIFrameID.EquipInformationFrame);
	}

	/// <summary>
	/// Takes the worn sword off from its own screen and checks the request's slot and hero, the
	/// cleared heroId and the closed screen.
	/// </summary>
	[Fact]
	public void Equipment_TheWornSwordsScreenTakesItOff_ForItsSlot()
	{
		using var s = new Session();
		LoginWithHeroes(s, SwordConf, WornSword);
		OpenHeroInfo(s);
		OpenWornSword(s);

		// The update without heroId leaves the equip unworn; the check below reads heroId as 0.
		s.Reply("PB_UN_EQUIP_HERO", "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000001 } ] } } }");
		s.Do("button EquipInfo_TakeOff");
		PBUnEquipHeroMessage.PBRequest request = s.Sent(PBBaseMessage.Action.PB_UN_EQUIP_HERO).unEquipHero.request;
		// 1 is the position sent for the sword's weapon slot.
		Assert.Equal(1, request.equipPos);
		Assert.Equal(501, request.heroId);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.equips.Single().heroId == 0));
		// The equip screen closes once the sword is off.
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipInformationFrame)));
	}

	/// <summary>
	/// Strengthens the sword once, which pays gold at once with nothing sent, then checks that
	/// closing the screen sends the level.
	/// </summary>
	[Fact]
	public void Equipment_StrengtheningTheSwordPaysItsGold_AndClosingTheScreenSendsTheLevels()
	{
		using var s = new Session();
		// "enhanceFactor": 1 goes in after the quality, next to the shared enhanceGold [10, 20].
		LoginWithHeroes(s, SwordConf.Replace("\"quality\": 2,", "\"quality\": 2, \"enhanceFactor\": 1,"), WornSword);
		OpenHeroInfo(s);
		OpenWornSword(s);

		s.Do("click EquipInformation(Clone)/ButtonStrength");
		// Checked right after the click with no wait: the gold is taken on the client without a
		// request.
		Assert.Equal(990, App.Game.DataSysMgr.DataSysUser.ViewUser.gold);
		// The screen shows Lv.2 for the level that the request below sends as 1.
		Assert.Contains("label \"Lv.2\"", s.Do("screen"));

		s.Reply("g_equipEnhance", "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000001, \"heroId\": 501, \"level\": 1 } ] } } }");
		// The enhance request goes out only when the screen closes, so the reply is queued before
		// this tap.
		s.Do("button CloseEquipInforMsg");
		PBEquipEnhanceMessage.PBRequest request = s.Sent(PBBaseMessage.Action.g_equipEnhance).equipEnhance.request;
		Assert.Equal(701, request.key);
		Assert.Equal(1, request.level);
		// count is the number of strengthens made while the screen was open, one here.
		Assert.Equal(1, request.count);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.equips.Single().level == 1));
	}

	/// <summary>
	/// Upgrades the sword whose one gem slot is filled, and checks that the reply's new equip shows
	/// on the still-open screen.
	/// </summary>
	[Fact]
	public void Equipment_UpgradingTheSwordWithItsGemSlotFilled_SendsItAndShowsTheReplysNewEquip()
	{
		using var s = new Session();
		// Adds "gemSlot": 1 and a second sword config, 13000002, named equip_sword_2. The
		// WornSword replace fills slot0Gid on the worn sword, as its only heroId entry is the
		// equip's.
		LoginWithHeroes(s, SwordConf.Replace("\"quality\": 2,", "\"quality\": 2, \"gemSlot\": 1,").Replace("} ], \"equipEnhanceConfs", "}, { \"gid\": 13000002, \"nameId\": \"equip_sword_2\", \"quality\": 3, \"legendConfs\": [ { \"legendLv\": 0 } ] } ], \"equipEnhanceConfs"),
			WornSword.Replace("\"heroId\": 501", "\"heroId\": 501, \"slot0Gid\": 14000001"));
		OpenHeroInfo(s);
		OpenWornSword(s);

		// The reply has only a response with newEquip and no commonResponse; the screen draws the
		// new equip from it.
		s.Reply("g_equipUpgrade", "{ \"response\": { \"newEquip\": { \"id\": 702, \"gid\": 13000002, \"heroId\": 501 } } }");
		s.Do("button EquipInfo_Upgrade");
		// The request names the old equip by its user id 701.
		Assert.Equal(701, s.Sent(PBBaseMessage.Action.g_equipUpgrade).equipUpgrade.request.key);
		Assert.True(Session.Until(() => s.Do("screen").Contains("label \"equip_sword_2\"")));
		// Unlike refine at its last legend, the upgrade leaves the equip screen open.
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipInformationFrame));
	}

	/// <summary>
	/// Refines the worn sword with the spare one chosen in the choice screen, and checks the
	/// request and the close at the last legend.
	/// </summary>
	[Fact]
	public void Equipment_RefiningTheSwordWithASpareOneChosen_SendsBothAndClosesAtTheLastLegend()
	{
		using var s = new Session();
		// Two legend entries, legendLv 0 and 1, so one refine reaches the last. The WornSword
		// replace adds the unworn spare 702 to the equips.
		LoginWithHeroes(s, SwordConf.Replace("{ \"legendLv\": 0 }", "{ \"gid\": 13000001, \"legendLv\": 0 }, { \"gid\": 13000001, \"legendLv\": 1 }"),
			WornSword.Replace("} ] }", "}, { \"id\": 702, \"gid\": 13000001 } ] }"));
		OpenHeroInfo(s);
		OpenWornSword(s);
		s.Do("click EquipInformation(Clone)/ButtonRefine");
		Shown(s, GUIFrameID.EquipRefineFrame);

		// The refine screen's choice lists the spare swords; the row of the spare one sends ChooseEquip up.
		s.Do("click EquipRefine(Clone)/ButtonChoose");
		Shown(s, GUIFrameID.EquipChooseFrame);
		// The spare sword is the choice's only row, so its first item is 702.
		s.Do("button EquipChoose(Clone)/List/Row0/Item0/ClickButton");
		// The choice must close before the refine button is used.
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipChooseFrame)));

		s.Reply("g_equipLegendUpgrade", "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000001, \"heroId\": 501, \"legend\": 1 } ] } } }");
		s.Do("click EquipRefine(Clone)/ButtonRefine");
		PBEquipLegendUpgradeMessage.PBRequest request = s.Sent(PBBaseMessage.Action.g_equipLegendUpgrade).equipLegendUpgrade.request;
		// expendKey is the spare used up, and key is the refined sword.
		Assert.Equal(702, request.expendKey);
		Assert.Equal(701, request.key);
		// nextLevel 1 is the second and last legend entry.
		Assert.Equal(1, request.nextLevel);
		// Refined to the last legend, the refine screen closes and tells so.
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipRefineFrame)));
		Assert.Contains("label \"text_1663\"", s.Do("screen"));
	}

	/// <summary>
	/// Raises the sword a star through a confirm dialog, then checks the request and the star
	/// applied from the reply.
	/// </summary>
	[Fact]
	public void Equipment_EvolvingTheSwordAStarAsksFirst_ThenBreaksItOutAndHoldsTheReplysStar()
	{
		using var s = new Session();
		// Two equipStar entries for the sword go in before equipConf, so one star up is offered.
		LoginWithHeroes(s, SwordConf.Replace("\"equipConf\"", "\"equipStar\": [ { \"gid\": 13000001 }, { \"gid\": 13000001 } ], \"equipConf\""), WornSword);
		OpenHeroInfo(s);
		OpenWornSword(s);

		s.Reply("g_equipBreakOut", "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000001, \"heroId\": 501, \"star\": 1 } ] } } }");
		s.Do("click EquipInformation(Clone)/ButtonLevelUp");
		// The break-out asks first; nothing is sent until the dialog's confirm.
		Shown(s, GUIFrameID.CommonDialogFrame);
		s.Do("button CommonDialogSure");
		PBEquipBreakOutMessage.PBRequest request = s.Sent(PBBaseMessage.Action.g_equipBreakOut).equipBreakOut.request;
		Assert.Equal(701, request.key);
		// nextStar is the star after the sword's current 0.
		Assert.Equal(1, request.nextStar);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.equips.Single().star == 1));
		// The equip screen stays open after the star up.
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipInformationFrame));
	}

	// The altar is a home building (scene data): its building's tap opens the altar's screen.
	static void OpenAltar(Session s)
	{
		// The "building" command taps a home building by name, not a UI button.
		s.Do("building HeroAltar");
		Shown(s, GUIFrameID.HeroAltarFrame);
	}

	/// <summary>
	/// Lets the altar pick a hero by itself, sacrifices it and checks that only that hero is sent
	/// and removed.
	/// </summary>
	[Fact]
	public void HeroAltar_ChoosesTheUntrainedHero_AndSacrificesItForTheReplysRewards()
	{
		using var s = new Session();
		// The second hero, 502, has no level or star in the city data, and the test expects the
		// auto choice to take it and leave 501.
		LoginWithHeroes(s, "{}", "{ \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1 }, { \"id\": 502, \"gid\": 22000004 } ] }");
		OpenAltar(s);

		s.Do("button AutoSelectMsg");
		// The reply deletes 502 and gives a reward, which opens the reward frame below.
		s.Reply("PB_SACRIFICE_HERO", "{ \"commonResponse\": { \"delete\": { \"heroes\": [ { \"id\": 502, \"gid\": 22000004 } ] } }, \"response\": { \"rewards\": [ { \"type\": 2, \"count\": 5 } ] } }");
		s.Do("button HeroSacrificeMsg");
		// The request lists hero ids under heros, as the game names it.
		Assert.Equal(new long[] { 502 }, s.Sent(PBBaseMessage.Action.PB_SACRIFICE_HERO).sacrificeHero.request.heros);
		Shown(s, GUIFrameID.ReceiveRewardFrame);
		// The user keeps only 501 after the reply's delete.
		Assert.Equal(new long[] { 501 }, App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Select(h => h.id));
	}

	/// <summary>
	/// Lets the altar's equip tab choose the spare sword, decomposes it and checks the sent list
	/// and the worn sword kept.
	/// </summary>
	[Fact]
	public void Equipment_TheAltarChoosesTheSpareSword_AndDecomposesItForTheReplysRewards()
	{
		using var s = new Session();
		// Adds the unworn spare 702 next to the worn sword 701.
		LoginWithHeroes(s, SwordConf, WornSword.Replace("} ] }", "}, { \"id\": 702, \"gid\": 13000001 } ] }"));
		OpenAltar(s);

		// The altar's equip tab: its auto choice and decompose buttons call the screen's own functions.
		s.Do("button HeroAltar(Clone)/OnAutoSelect");
		s.Reply("g_equipDecompose", "{ \"commonResponse\": { \"delete\": { \"equips\": [ { \"id\": 702, \"gid\": 13000001 } ] } }, \"response\": { \"rewards\": [ { \"type\": 2, \"count\": 5 } ] } }");
		s.Do("button HeroAltar(Clone)/OnDecompose");

		// The worn sword stays; the spare one goes, its count sent as 0.
		Assert.Equal(new long[] { 702, 13000001, 0 }, s.Sent(PBBaseMessage.Action.g_equipDecompose).equipDecompose.request.idList);
		Shown(s, GUIFrameID.ReceiveRewardFrame);
		// Only the worn sword is left after the reply's delete.
		Assert.Equal(new long[] { 701 }, App.Game.DataSysMgr.DataSysUser.ViewUser.equips.Select(e => e.id));
	}

	/// <summary>
	/// Uses a row of sword fragments in the bag, which combines them into a sword, and checks the
	/// request, the new equip and the message.
	/// </summary>
	[Fact]
	public void Equipment_ABagRowOfSwordFragmentsCombinesThem_AndTellsWhatWasMade()
	{
		using var s = new Session();
		// One fragment config needing 10 fragments, and the user holds exactly 10.
		LoginWithHeroes(s, SwordConf.Replace("\"equipConf\"", "\"equipFragmentConfs\": [ { \"gid\": 13500001, \"equipGid\": 13000001, \"synthesisCount\": 10, \"nameId\": \"frag_sword\" } ], \"equipConf\""),
			"{ \"hasEquipFragment\": true, \"equipFragments\": [ { \"id\": 601, \"gid\": 13500001, \"count\": 10 } ] }");
		s.Do("button ButtonInventroyMsg");
		Shown(s, GUIFrameID.BagFrame);

		// The reply creates user equip 703; the response's id names the equip made.
		s.Reply("g_synthesisEquip", "{ \"commonResponse\": { \"create\": { \"equips\": [ { \"id\": 703, \"gid\": 13000001 } ] } }, \"response\": { \"id\": 703 } }");
		// The fragments' tab.
		s.Do("button Bag(Clone)/OnClickFilterButton 3");
		TapBagRow(s, "Slot0");

		// The request carries the fragment's gid 13500001, unlike gem synthesis, which sends the
		// gem's gid.
		Assert.Equal(13500001, s.Sent(PBBaseMessage.Action.g_synthesisEquip).synthesisEquip.request.gid);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.equips.Any(e => e.id == 703)));
		// The message shows a few frames after the reply.
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_693\"", s.Do("screen"));
	}

	/// <summary>
	/// Reaches the equipment list from a party task's go button, then checks its tabs by type, its
	/// rows' screens, an upgrade, a take-off and the helmet tab.
	/// </summary>
	[Fact]
	public void Equipment_APartyTasksGoOpensTheEquipmentList_WhoseTabsShowTheHeldEquipsByType_AndWhoseRowsOpenThem()
	{
		using var s = new Session();
		// The worn sword, its upgrade and a helmet held, and a party task whose go leads to the equipment (its link 16).
		LoginWithHeroes(s, SwordConf.Replace("} ], \"equipEnhanceConfs\"", "}, { \"gid\": 13000002, \"nameId\": \"equip_helmet\", \"type\": 3, \"quality\": 1, \"legendConfs\": [ { \"legendLv\": 0 } ] }, "
				+ "{ \"gid\": 13000003, \"nameId\": \"equip_sword_2\", \"type\": 1, \"quality\": 3, \"legendConfs\": [ { \"legendLv\": 0 } ] } ], "
				+ "\"newerTaskConf\": [ { \"gid\": 801, \"day\": 1, \"type\": 1, \"taskLink\": 16, \"conditionList\": { \"targetCount\": 1 } } ], \"equipEnhanceConfs\""),
			WornSword.Replace("} ] }", "}, { \"id\": 702, \"gid\": 13000002 } ], \"userServerAttr\": { \"newerTaskActiveLeftTime\": 86400, \"newerTaskGotRewardLeftTime\": 172800 }, \"hasNewerTask\": true, \"newerTasks\": [ { \"gid\": 801 } ] }"));
		s.Do("button ServerPartyMsg");
		Shown(s, GUIFrameID.ServerPartyFrame);
		// The task's go button leads to the equipment screen through its link.
		s.Do("button ServerParty(Clone)/TaskItemGrid/TaskItem(Clone)/ClickOnButton");
		Shown(s, GUIFrameID.EquipFrame);

		// The weapons' tab is on; the helmets' tab shows the helmet alone.
		string shown = s.Do("screen");
		Assert.Contains("Equip(Clone)/WeaponDrag/WeaponGrid/TemplateItem(Clone)/Name: label \"equip_sword\"", shown);
		// The weapons' tab is the one shown, so the helmet is not in the dump.
		Assert.DoesNotContain("equip_helmet", shown);

		// The sword's row opens its screen, whose upgrade redraws the row.
		string swordRow = "button Equip(Clone)/WeaponDrag/WeaponGrid/TemplateItem(Clone)/OnEquipItemClick";
		s.Do(swordRow);
		Shown(s, GUIFrameID.EquipInformationFrame);
		Assert.Contains("EquipInformation(Clone)/EquipName: label \"equip_sword\"", s.Do("screen"));
		// The upgrade reply keeps id 701 and changes its gid to 13000003, both in update and in
		// newEquip.
		s.Reply("g_equipUpgrade", "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000003, \"heroId\": 501 } ] } }, "
			+ "\"response\": { \"newEquip\": { \"id\": 701, \"gid\": 13000003, \"heroId\": 501 } } }");
		s.Do("button EquipInfo_Upgrade");
		// The list's row behind the screen is redrawn with the new name.
		Assert.True(Session.Until(() => s.Do("screen").Contains("Equip(Clone)/WeaponDrag/WeaponGrid/TemplateItem(Clone)/Name: label \"equip_sword_2\"")));
		s.Do("button CloseEquipInforMsg");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipInformationFrame)));

		// Taken off from its row's screen, the sword opens from the same row as it now stands: unworn, with no change or take-off.
		s.Do(swordRow);
		Shown(s, GUIFrameID.EquipInformationFrame);
		s.Reply("PB_UN_EQUIP_HERO", "{ \"commonResponse\": { \"update\": { \"equips\": [ { \"id\": 701, \"gid\": 13000003 } ] } } }");
		s.Do("button EquipInfo_TakeOff");
		// The weapon slot's position, 1, is sent here too.
		Assert.Equal(1, s.Sent(PBBaseMessage.Action.PB_UN_EQUIP_HERO).unEquipHero.request.equipPos);
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipInformationFrame)));
		s.Do(swordRow);
		Shown(s, GUIFrameID.EquipInformationFrame);
		// The buttons are read from the frame's wrapper component, whose type name is spelled as
		// in the game.
		var swordScreen = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.EquipInformationFrame).Root.GetComponent<EquipInformationFrameWapper>();
		// Once unworn, the sword's screen offers neither change nor take-off.
		Assert.False(swordScreen.ChangeButton.activeSelf);
		Assert.False(swordScreen.UnloadButton.activeSelf);
		s.Do("button CloseEquipInforMsg");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipInformationFrame)));

		// The helmet tab is a plain click on its toggle.
		s.Do("click Equip(Clone)/Helmet");
		shown = s.Do("screen");
		Assert.Contains("Equip(Clone)/HelmetDrag/HelmetGrid/TemplateItem(Clone)/Name: label \"equip_helmet\"", shown);
		// The sword is out of the dump once the helmets' tab is shown.
		Assert.DoesNotContain("equip_sword", shown);
		// The helmet's row opens the helmet's.
		s.Do("button Equip(Clone)/HelmetDrag/HelmetGrid/TemplateItem(Clone)/OnEquipItemClick");
		Shown(s, GUIFrameID.EquipInformationFrame);
		Assert.Contains("EquipInformation(Clone)/EquipName: label \"equip_helmet\"", s.Do("screen"));
	}

	/// <summary>
	/// One artifact of quality 2 and type 1 with maxLevel 10, and ten quality2NeedExp values, as
	/// many as the maxLevel. Tests insert keys by Replace on "\"quality\": 2,", "\"type\": 1," and
	/// "\"artExpConf\"".
	/// </summary>
	const string ArtifactConf = "{ \"artifacts\": [ { \"gid\": 31000001, \"nameId\": \"art_1\", \"quality\": 2, \"type\": 1, \"maxLevel\": 10 } ], \"artExpConf\": { \"quality2NeedExp\": [ 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 ] } }";
	/// <summary>
	/// Artifact 801 is worn from both sides, the hero's artifactId and the artifact's heroId, and
	/// 802 is a spare of the same gid. Tests replace "\"heroId\": 501 }" and the 802 entry, so
	/// these texts must keep their form.
	/// </summary>
	const string WornArtifact = "{ \"hasArtifact\": true, \"artifacts\": [ { \"id\": 801, \"gid\": 31000001, \"heroId\": 501 }, { \"id\": 802, \"gid\": 31000001 } ], "
		+ "\"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1, \"artifactId\": 801 } ] }";

	// The hero's artifact slot shows its worn artifact's screen.
	static void OpenWornArtifact(Session s)
	{
		// With an artifact worn, the slot opens ArtifactInfo, not the wear list of the earlier
		// test.
		OpenHeroInfo(s);
		s.Do("click HeroInformation(Clone)/InfoPanel/bg/hero/HeroEquip/Artifact");
		Shown(s, GUIFrameID.ArtifactInfoFrame);
	}

	/// <summary>
	/// Tries to enhance the worn artifact with nothing chosen, then with the spare picked by auto
	/// choice, and checks the request, the new level and the message.
	/// </summary>
	[Fact]
	public void Artifacts_EnhancingTheWornArtifactWithTheSpareOne_SendsBothAndTellsTheNewLevel()
	{
		using var s = new Session();
		LoginWithHeroes(s, ArtifactConf, WornArtifact);
		// Its enhance, auto choice and enhance buttons call the screens' own functions.
		OpenWornArtifact(s);
		s.Do("button ArtifactInfo(Clone)/OnEnhanceButton");
		Shown(s, GUIFrameID.ArtifactEnhanceFrame);
		// Nothing chosen to feed it: the game's message, and nothing sent.
		s.Do("button ArtifactEnhance(Clone)/OnEnhance");
		// Three frames let the message show.
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_327\"", s.Do("screen"));
		// The refusal sends no request at all.
		Assert.DoesNotContain(s.Server.Received, m => m.action == PBBaseMessage.Action.ARTIFACT_ENHANCE);
		// Auto choice picks the spare 802, the only other artifact.
		s.Do("button ArtifactEnhance(Clone)/OnAutoSelect");
		s.Reply("ARTIFACT_ENHANCE", "{ \"commonResponse\": { \"update\": { \"artfacts\": [ { \"id\": 801, \"gid\": 31000001, \"heroId\": 501, \"level\": 1 } ] } } }");
		s.Do("button ArtifactEnhance(Clone)/OnEnhance");

		PBArtifactEnhanceMessage.PBRequest request = s.Sent(PBBaseMessage.Action.ARTIFACT_ENHANCE).artifactEnhance.request;
		// The spare goes in artifacts, and the enhanced one in enhanceId.
		Assert.Equal(new long[] { 802 }, request.artifacts);
		Assert.Equal(801, request.enhanceId);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.artifacts.Single(a => a.id == 801).level == 1));
		s.Do("frames 3");
		// The level-up message shows a few frames after the reply.
		Assert.Contains("MessageLabel: label \"text_329\"", s.Do("screen"));
	}

	/// <summary>
	/// Evolves the worn artifact, taking the spare as its material, and checks the request and the
	/// confirm screen.
	/// </summary>
	[Fact]
	public void Artifacts_EvolvingTheWornArtifactTakesItsMaterial_AndShowsTheEvolvedOne()
	{
		using var s = new Session();
		// The new star brings a star attribute, which the evolved artifact's screen shows.
		LoginWithHeroes(s, ArtifactConf.Replace("\"quality\": 2,", "\"quality\": 4, \"starConf\": [ { \"gold\": 10, \"materials\": [ 31000001, 1 ] }, { \"gold\": 20 }, {} ],")
			.Replace("\"artExpConf\"", "\"attributeConfs\": [ { \"gid\": 1, \"attr\": \"attack\", \"nameId\": \"attr_attack\" } ], "
				+ "\"artStarAttributes\": [ { \"gid\": 1, \"nameId\": \"star_attack\", \"ability\": \"attack\", \"abilityValue\": 5 } ], \"artExpConf\""), WornArtifact);
		OpenWornArtifact(s);
		s.Do("button ArtifactInfo(Clone)/OnEvolveClick");
		Shown(s, GUIFrameID.ArtifactEvolveFrame);

		s.Reply("ARTIFACT_STAR_LEVEL_UP", "{ \"commonResponse\": { \"update\": { \"artfacts\": [ { \"id\": 801, \"gid\": 31000001, \"heroId\": 501, \"starLevel\": 1, \"starAttribute\": [ 1 ] } ] } } }");
		s.Do("button ArtifactEvolve(Clone)/OnEvolveClick");
		PBArtifactStarLevelUpMessage.PBRequest request = s.Sent(PBBaseMessage.Action.ARTIFACT_STAR_LEVEL_UP).artifactStarLevelUp.request;
		Assert.Equal(801, request.artId);
		// The material goes by the spare's user id, 802.
		Assert.Equal(new long[] { 802 }, request.materialId);
		// The confirm screen opens once the reply has come.
		Shown(s, GUIFrameID.ArtifactEvolveConformFrame);
		// Read without a wait, because the confirm frame only opens after the reply has been
		// applied.
		Assert.Equal(1, App.Game.DataSysMgr.DataSysUser.ViewUser.artifacts.Single(a => a.id == 801).starLevel);
	}

	/// <summary>
	/// Evolves with the material pair listed twice, and checks that two different spares are sent.
	/// </summary>
	[Fact]
	public void Artifacts_EvolvingWithOneMaterialInTwoSlots_SendsTwoDifferentSpares()
	{
		using var s = new Session();
		// The materials list repeats 31000001, 1, and the city adds a second spare, 803.
		LoginWithHeroes(s, ArtifactConf.Replace("\"quality\": 2,", "\"quality\": 4, \"starConf\": [ { \"gold\": 10, \"materials\": [ 31000001, 1, 31000001, 1 ] }, { \"gold\": 20 }, {} ],")
			.Replace("\"artExpConf\"", "\"attributeConfs\": [ { \"gid\": 1, \"attr\": \"attack\", \"nameId\": \"attr_attack\" } ], "
				+ "\"artStarAttributes\": [ { \"gid\": 1, \"nameId\": \"star_attack\", \"ability\": \"attack\", \"abilityValue\": 5 } ], \"artExpConf\""),
			WornArtifact.Replace("{ \"id\": 802, \"gid\": 31000001 }", "{ \"id\": 802, \"gid\": 31000001 }, { \"id\": 803, \"gid\": 31000001 }"));
		OpenWornArtifact(s);
		s.Do("button ArtifactInfo(Clone)/OnEvolveClick");
		Shown(s, GUIFrameID.ArtifactEvolveFrame);

		s.Reply("ARTIFACT_STAR_LEVEL_UP", "{ \"commonResponse\": { \"update\": { \"artfacts\": [ { \"id\": 801, \"gid\": 31000001, \"heroId\": 501, \"starLevel\": 1, \"starAttribute\": [ 1 ] } ] } } }");
		s.Do("button ArtifactEvolve(Clone)/OnEvolveClick");
		// Two different ids are sent, not 802 twice.
		Assert.Equal(new long[] { 802, 803 }, s.Sent(PBBaseMessage.Action.ARTIFACT_STAR_LEVEL_UP).artifactStarLevelUp.request.materialId);
	}

	/// <summary>
	/// Combines the held artifact fragment into its artifact at the artifact altar, and checks the
	/// request and the new artifact.
	/// </summary>
	[Fact]
	public void Artifacts_TheArtifactAltarCombinesTheFragmentsIntoTheArtifact()
	{
		using var s = new Session();
		// Changes the type to 2 and gives a synConf of one fragment 31500001, which artiFragments
		// ties back to artifact 31000001. The user holds one fragment.
		LoginWithHeroes(s, ArtifactConf.Replace("\"type\": 1,", "\"type\": 2, \"synConf\": [ { \"gid\": 31500001, \"count\": 1 } ],")
			.Replace("\"artExpConf\"", "\"artiFragments\": [ { \"gid\": 31500001, \"nameId\": \"art_frag\", \"synthesisArtifactGid\": 31000001 } ], \"artExpConf\""),
			"{ \"hasArtifactFragment\": true, \"heroArtFragments\": [ { \"gid\": 31500001, \"count\": 1 } ] }");
		// The artifact altar is a home building: its tap opens the synthesis screen.
		s.Do("building ArtFact");
		Shown(s, GUIFrameID.ArtifactSynthesisFrame);

		// Its combine button calls the screen's own function.
		s.Reply("PB_SYNTHESIS_ARTIFACT", "{ \"commonResponse\": { \"create\": { \"artfacts\": [ { \"id\": 803, \"gid\": 31000001 } ] } } }");
		s.Do("button ArtifactSynthesis(Clone)/SynthesisArtifact");
		// The request carries the artifact's gid, not the fragment's.
		Assert.Equal(31000001, s.Sent(PBBaseMessage.Action.PB_SYNTHESIS_ARTIFACT).synthesisArtifact.request.gid);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.artifacts.Any(a => a.id == 803)));
		s.Do("frames 20");
	}

	/// <summary>
	/// Raises the hero's first skill with one tap and checks the request's slot and levels, the
	/// applied level and the message.
	/// </summary>
	[Fact]
	public void Heroes_TheSkillTabRaisesTheFirstSkillAsFarAsTheGoldGoes()
	{
		using var s = new Session();
		// One skill whose levelUpType 1 costs gold 10, 20 and 40, with no items; the hero carries
		// it as skill1Gid.
		LoginWithHeroes(s, "{ \"skillConf\": [ { \"gid\": 40000001, \"nameId\": \"skill_1\", \"triggerTypeEnum\": \"tapToLaunch\", \"newLevelConf\": { \"levelUpType\": 1 } } ], \"skillNewLevelCosts\": [ { \"levelUpType\": 1, \"costGold\": [ 10, 20, 40 ], \"costItemCount\": [ 0, 0, 0 ] } ] }",
			"{ \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1, \"skill1Gid\": 40000001 } ] }");
		OpenHeroInfo(s);
		s.Do("button TabSkillMsg");

		s.Reply("PB_ENHANCE_HERO_SKILL", "{ \"commonResponse\": { \"update\": { \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1, \"skill1Gid\": 40000001, \"skill1Level\": 1 } ] } } }");
		s.Do("button SkillOneClickMsg");
		PBEnhanceHeroSkillMessage.PBRequest request = s.Sent(PBBaseMessage.Action.PB_ENHANCE_HERO_SKILL).enhanceHeroSkill.request;
		Assert.Equal(501, request.heroId);
		// pos 1 is the hero's first skill slot, skill1.
		Assert.Equal(1, request.pos);
		// Two levels' gold is there, but a skill goes no higher than its hero's level.
		Assert.Equal(1, request.addLevel);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Single().skill1Level == 1));
		s.Do("frames 3");
		// The message shows a few frames after the reply.
		Assert.Contains("MessageLabel: label \"text_1716\"", s.Do("screen"));
	}

	/// <summary>
	/// Uses an exp voucher from the bag on the hero and checks that the xp is added at once and the
	/// use is sent when the list closes.
	/// </summary>
	[Fact]
	public void Heroes_AnExpVoucherOfTheBagIsFedToTheTappedHero_AndSentWhenTheListCloses()
	{
		using var s = new Session();
		// The voucher gives 60 exp, and the user holds two as user item 14.
		LoginWithHeroes(s, "{ \"items\": [ { \"gid\": 18000005, \"type\": 9, \"nameId\": \"item_voucher\", \"exp\": 60, \"canUse\": true } ] }",
			"{ \"items\": [ { \"id\": 14, \"gid\": 18000005, \"count\": 2 } ] }");
		s.Do("button ButtonInventroyMsg");
		Shown(s, GUIFrameID.BagFrame);
		TapBagRow(s, "Slot0");

		// Its use opens the hero list for the exp; a tap on the hero's card feeds it one.
		Shown(s, GUIFrameID.HeroListFrame);
		Assert.True(Session.Until(() => s.Do("screen").Contains(HeroRow + "/Name")));
		s.Do("click " + HeroRow);
		// Read right after the click: one voucher's 60 xp is added on the client before anything
		// is sent.
		Assert.Equal(60, App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Single().xp);

		s.Reply("g_itemUse", "{ \"commonResponse\": { \"update\": { \"items\": [ { \"id\": 14, \"gid\": 18000005, \"count\": 1 } ] } } }");
		// The use request goes out only when the hero list closes, so the reply is queued first.
		s.Do("button CloseHeroList");
		PBItemUseMessage.PBRequest request = s.Sent(PBBaseMessage.Action.g_itemUse).itemUse.request;
		Assert.Equal(14, request.userItemId);
		// count is the number of vouchers fed, and targetId is the hero fed.
		Assert.Equal(1, request.count);
		Assert.Equal(501, request.targetId);
		// The reply's count of 1 is what the user then holds.
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.items.Single().count == 1));
	}

	// The checks that these jobs make before they send: the game's own message, and nothing sent.
	[Fact]
	public void Checks_AHeroBelowTheLevelsToEvolveOrStarUp_AndABoxWithoutItsKey_ShowTheGamesMessage_AndSendNothing()
	{
		// Hero star-ups need user level 10 here. A box needs key item 18000004, which the user
		// doesn't hold, and the sword has one gem slot, empty.
		using var s = new Session();
		// SwordConf without its first brace continues this same object, so SwordConf's closing
		// brace closes the whole conf.
		LoginWithHeroes(s, "{ \"globalConf\": { \"heroStarLevel\": 10 }, \"items\": [ { \"gid\": 18000003, \"type\": 1, \"nameId\": \"item_box\", \"boxGid\": 18000004, \"canUse\": true }, { \"gid\": 18000004, \"nameId\": \"item_key\" } ], "
			+ SwordConf.Replace("\"quality\": 2,", "\"quality\": 2, \"gemSlot\": 1,").TrimStart('{'),
			WornSword.Replace("\"star\": 1,", "\"star\": 1, \"upgrade\": 1,").Replace("\"heroes\"", "\"items\": [ { \"id\": 13, \"gid\": 18000003, \"count\": 1 } ], \"heroes\""));
		OpenHeroInfo(s);

		// Its next evolution needs level 5 (evolveLevel[1]); the hero is level 1.
		s.Do("button HeroAdvMsg");
		// The messages show a few frames after each tap.
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_1599\"", s.Do("screen"));
		// Stars open at user level 10; the user is level 5.
		s.Do("button HeroImproveMsg");
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_1796\"", s.Do("screen"));
		// A sword whose gem slot is empty can't be upgraded.
		OpenWornSword(s);
		// The Upgrade button is refused for the empty gem slot, unlike the upgrade test where
		// slot0Gid is filled.
		s.Do("button EquipInfo_Upgrade");
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_1045\"", s.Do("screen"));
		s.Do("button CloseEquipInforMsg");

		s.Do("button ButtonInventroyMsg");
		Shown(s, GUIFrameID.BagFrame);
		// The box has no key, so using it shows the message and sends nothing.
		TapBagRow(s, "Slot0");
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_531\"", s.Do("screen"));
		// An altar with nothing chosen sacrifices nothing.
		OpenAltar(s);
		// Nothing chosen in the altar: the sacrifice shows a message.
		s.Do("button HeroSacrificeMsg");
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_429\"", s.Do("screen"));
		// Nor does it decompose nothing.
		s.Do("button HeroAltar(Clone)/OnDecompose");
		s.Do("frames 3");
		Assert.Contains("MessageLabel: label \"text_1040\"", s.Do("screen"));

		// Only the login ever reached the server, so every check above stopped before sending.
		Assert.All(s.Server.Received, m => Assert.Equal(PBBaseMessage.Action.ACTION_LOGIN, m.action));
		// None of the refusals went as far as a confirm dialog.
		Assert.False(App.Game.GUIFrameMgr.IsActive(GUIFrameID.CommonDialogFrame));
	}

	// A gid's millions give its kind of goods, as GlobalType's ranges do.
	[Fact]
	public void GoodsKindOfAGid_IsItsMillions()
	{
		// The gid's millions decide: 13 for an equip, 18 for an item, 20 for a hero.
		Assert.True(LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsEquip(13000001));
		// 20000000 itself, the start of the hero range, counts as a hero.
		Assert.True(LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsHero(20000000));
		Assert.True(LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsItem(18000001));
		Assert.False(LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsEquip(18000001));
		// GoodsType.Hero is the same 20000000.
		Assert.Equal(20000000, (int)LittleEmpire2.GameLogic.Structure.GoodsType.Hero);
	}

	// The configs of a third hero, 20000002, that the user doesn't hold (the start of a conf to lay over).
	static readonly string ThirdHero = "{ \"newWarriorConf\": { \"warriors\": [ " + string.Join(", ", new[] { "20000001", "22000004", "20000002" }.Select(gid => Hero.Replace("GID", gid)))
		+ " ] }, \"heroSkillConf\": [ { \"gid\": 20000001 }, { \"gid\": 22000004 }, { \"gid\": 20000002 } ], ";

	/// <summary>
	/// Taps a soul row in the hero list that has enough fragments, and checks that the request
	/// recruits its hero.
	/// </summary>
	[Fact]
	public void Souls_ASoulWithEnoughFragmentsInTheListRecruitsItsHero()
	{
		using var s = new Session();
		// recruitCost 10 and exactly 10 fragments held, so the soul can recruit hero 20000002.
		LoginWithHeroes(s, ThirdHero
			+ "\"soulFragmentConf\": [ { \"gid\": 28000002, \"recruitCost\": 10, \"recruitHeroId\": 20000002, \"quality\": 2 } ] }",
			"{ \"hasSoulFragments\": true, \"soulFragments\": [ { \"gid\": 28000002, \"count\": 10 } ] }");
		s.Do("button ButtonHeroMsg");
		// The soul row shows the name of the hero it recruits.
		Assert.True(Session.Until(() => s.Do("screen").Contains("SoulItem0/Name: label \"hero_20000002\"")));

		s.Reply("PB_CONVERT_SOUL_TO_HERO", "{ \"commonResponse\": { \"create\": { \"heroes\": [ { \"id\": 502, \"gid\": 20000002 } ] } } }");
		s.Do("click HeroList(Clone)/ScrollHeros/GoPrefabItemParent/GoPrefabItem(Clone)/SoulItem0");

		// The request carries the soul fragment's gid, not the hero's.
		Assert.Equal(28000002, s.Sent(PBBaseMessage.Action.PB_CONVERT_SOUL_TO_HERO).convertSoulToHero.request.soulGid);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Any(h => h.id == 502)));
	}

	/// <summary>
	/// Raises the hero's star from its info screen through a confirm dialog, and checks the
	/// request, the break-out screen and the new star.
	/// </summary>
	[Fact]
	public void StarUp_TheHerosInfoAsksForTheGold_ThenBreaksOutAndShowsTheNewStar()
	{
		using var s = new Session();
		// The break-out screen names the five attributes that the star raises.
		LoginWithHeroes(s, "{ \"attributeConfs\": [ " + string.Join(", ", new[] { "AT_HP", "AT_ATTACK", "AT_AP", "AT_PHYSICAL_ARMOR", "AT_MAGIC_ARMOR" }
			.Select((attr, i) => "{ \"gid\": " + (i + 1) + ", \"attr\": \"" + attr + "\", \"nameId\": \"attr_" + attr + "\" }")) + " ] }");
		OpenHeroInfo(s);

		s.Reply("PB_HERO_BREAK_OUT", "{ \"commonResponse\": { \"update\": { \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 2 } ] } } }");
		s.Do("button HeroImproveMsg");
		// The star-up asks first; it is sent only on the dialog's confirm.
		Shown(s, GUIFrameID.CommonDialogFrame);
		s.Do("button CommonDialogSure");

		Assert.Equal(501, s.Sent(PBBaseMessage.Action.PB_HERO_BREAK_OUT).heroBreakOut.request.heroId);
		// The break-out screen opens after the reply.
		Shown(s, GUIFrameID.HeroBreakOutFrame);
		Assert.Equal(2, App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Single().star);
	}

	/// <summary>
	/// Opens the fate screen from the hero's info, taps the current star and checks the request and
	/// the level from the reply.
	/// </summary>
	[Fact]
	public void Fate_TheCurrentStarOfTheHerosFateScreen_SendsItsLevelForItsStarsAndGold_AndShowsTheReplysLevel()
	{
		using var s = new Session();
		// Fate level 1 needs 2 stars and 50 gold and gives attack +7. The user starts at fate
		// level 0 with battleStar 3.
		LoginWithHeroes(s, "{ \"globalConf\": { \"destinyLevel\": 1 }, \"attributeConfs\": [ { \"gid\": 1, \"attr\": \"attack\", \"nameId\": \"attr_attack\" } ], \"heroDestinyConf\": [ "
			+ "{ \"destinyLevel\": 1, \"nameId\": \"fate_1\", \"quality\": 1, \"needStar\": 2, \"needGold\": 50, \"attr1Type\": \"attack\", \"att1Value\": 7 }, "
			+ "{ \"destinyLevel\": 2, \"nameId\": \"fate_2\", \"quality\": 2 }, { \"destinyLevel\": 3, \"nameId\": \"fate_3\", \"quality\": 3 } ] }",
			"{ \"destiny\": { \"level\": 0, \"battleStar\": 3 } }");
		OpenHeroInfo(s);
		s.Do("button OnFateClick");
		Shown(s, GUIFrameID.FateFrame);
		string shown = s.Do("screen");
		Assert.Contains("FateAttrLabel: label \"attr_attack\"", shown);
		// The shown value is att1Value 7 with a plus sign.
		Assert.Contains("FateAttrValueLabel: label \"+7\"", shown);
		Assert.Contains("Fates/Star1/Name: label \"fate_1\"", shown);

		// The current star (the middle one) is tapped: the user holds its stars and gold.
		s.Reply("PB_DESTINY_UPGRADE", "{ \"commonResponse\": { \"city\": { \"gold\": 950, \"destiny\": { \"level\": 1, \"battleStar\": 1 } } } }");
		s.Do("click Fate(Clone)/Fates/Star1");
		// nextLevel is the level after the current 0.
		Assert.Equal(1, s.Sent(PBBaseMessage.Action.PB_DESTINY_UPGRADE).destinyUpgrade.request.nextLevel);
		// The reply's city is applied; the star's light flies, and the screen is drawn again from the new level.
		Assert.True(Session.Until(() => s.Do("screen").Contains("ActivedFateCount: label \"1\"")));
		Assert.Equal(1, App.Game.DataSysMgr.DataSysUser.ViewUser.destiny.level);
	}

	/// <summary>
	/// Passes one hero's progress to another from the hero list's inherit button, and checks the
	/// screen, the request, the removed hero and that a second confirm sends nothing.
	/// </summary>
	[Fact]
	public void Inherit_TheHerosInheritListsTheOtherHero_AndPassingItsProgressSendsBothAndShowsTheNewLevel()
	{
		using var s = new Session();
		// Hero 502 is the only other hero, at level 4.
		LoginWithHeroes(s, "{}", "{ \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1 }, { \"id\": 502, \"gid\": 22000004, \"level\": 4, \"star\": 1 } ] }");
		s.Do("button ButtonHeroMsg");
		Shown(s, GUIFrameID.HeroListFrame);
		// The button's argument is the target hero's id, 501.
		s.Do("button HeroListInherit 501");
		Shown(s, GUIFrameID.HeroInheritFrame);
		string shown = s.Do("screen");
		Assert.Contains("HeroInherit(Clone)/Name: label \"hero_20000001\"", shown);
		// The level 1 hero shows as Lv.2: the label is the stored level plus one.
		Assert.Contains("HeroInherit(Clone)/OldLevel: label \"Lv.2\"", shown);
		Assert.Contains("HeroInherit(Clone)/Grid/HeroItem(Clone)/Name: label \"hero_22000004\"", shown);

		// The other hero's row is chosen, and the confirm button passes its progress on.
		s.Do("click HeroInherit(Clone)/Grid/HeroItem(Clone)");
		s.Do("frames 3");
		// Choosing the level 4 hero previews Lv.5, its level plus one.
		Assert.Contains("HeroInherit(Clone)/NewLevel: label \"Lv.5\"", s.Do("screen"));
		// The reply raises 501 to level 4 and deletes 502.
		s.Reply("PB_PROMOTE_HERO", "{ \"commonResponse\": { \"update\": { \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 4, \"star\": 1 } ] }, \"delete\": { \"heroes\": [ { \"id\": 502 } ] } } }");
		s.Do("button StartHeroInherit");
		PBPromoteHeroMessage.PBRequest request = s.Sent(PBBaseMessage.Action.PB_PROMOTE_HERO).promoteHero.request;
		Assert.Equal(501, request.target);
		Assert.Equal(502, request.source);
		// The target's old level now shows the reply's level 4 as Lv.5.
		Assert.True(Session.Until(() => s.Do("screen").Contains("HeroInherit(Clone)/OldLevel: label \"Lv.5\"")));
		// The passed hero is gone from the user, from the list and from the choice: confirming again sends nothing.
		Assert.Equal(501, App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Single().id);
		Assert.DoesNotContain("Grid/HeroItem(Clone)", s.Do("screen"));
		Assert.DoesNotContain("HeroInherit(Clone)/NewLevel: label", s.Do("screen"));
		s.Do("button StartHeroInherit");
		// Ten frames give any request from the second confirm time to reach the server before the
		// count.
		s.Do("frames 10");
		// The received list is read under a lock, as in the tavern test's count.
		lock (s.Server.Received)
			Assert.Single(s.Server.Received, m => m.action == PBBaseMessage.Action.PB_PROMOTE_HERO);
	}

	/// <summary>
	/// Recruits a new hero in the tavern, checks that its rune screen waits until the tavern
	/// closes, then checks the one rune row shown.
	/// </summary>
	[Fact]
	public void Runes_AHeroRecruitedInTheTavern_ActivatesItsRune_ShownWhenTheTavernCloses()
	{
		using var s = new Session();
		// The only rune is tied to 20000002, the hero the recruit gives, and the tavernConf has
		// entries for levels 0 and 1.
		LoginWithHeroes(s, ThirdHero
			+ "\"heroRuneConf\": [ { \"gid\": 27000001, \"nameId\": \"rune_1\", \"heroId\": [ 20000002 ], \"qualityConf\": [ {} ] } ], "
			+ "\"tavernConf\": [ { \"level\": 0, \"maxDailyCount\": 5, \"cost\": { \"type\": 98000001, \"count\": 100 }, \"tenCost\": { \"type\": 98000001, \"count\": 900 } }, "
			+ "{ \"level\": 1, \"maxDailyCount\": 1, \"cost\": { \"type\": 98000002, \"count\": 30 }, \"tenCost\": { \"type\": 98000002, \"count\": 270 } } ] }",
			"{ \"tavern\": {} }");
		// The tavern is a home building: its tap opens the recruit screen.
		s.Do("building HeroTavern");
		Shown(s, GUIFrameID.BistroFrame);

		// The reply creates hero 502 with gid 20000002 and lists it in chartHeroGid.
		s.Reply("PB_RECRUIT_HERO", "{ \"commonResponse\": { \"create\": { \"heroes\": [ { \"id\": 502, \"gid\": 20000002 } ], \"chartHeroGid\": [ 20000002 ] } }, \"response\": { \"rewards\": [ { \"type\": 20000002, \"count\": 1 } ] } }");
		s.Do("button GoldChestOne");
		// The request's type is 1 for this draw.
		Assert.Equal(1, s.Sent(PBBaseMessage.Action.PB_RECRUIT_HERO).recruitHero.request.type);
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Any(h => h.id == 502)));
		Shown(s, GUIFrameID.BistroLotteryOneFrame);
		// The rune screen does not open while the tavern is still open.
		Assert.False(App.Game.GUIFrameMgr.IsActive(GUIFrameID.RuneActiveFrame));

		// A second draw, once the first one's screen is closed, shows its own reward.
		Assert.True(Session.Until(() => GameObject.Find("BistroLotteryOne(Clone)/BtnClose") != null));
		s.Do("click BistroLotteryOne(Clone)/BtnClose");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroLotteryOneFrame)));
		// The second draw gives a gold bag, shown on the result screen.
		s.Reply("PB_RECRUIT_HERO", "{ \"commonResponse\": { \"update\": { \"items\": [ { \"id\": 12, \"gid\": 18000002, \"count\": 2 } ] } }, \"response\": { \"rewards\": [ { \"type\": 18000002, \"count\": 1 } ] } }");
		s.Do("button GoldChestOne");
		Shown(s, GUIFrameID.BistroLotteryOneFrame);
		Assert.True(Session.Until(() => s.Do("screen").Contains("BistroLotteryOne(Clone)/GoReward/NameText: label \"item_gold\"")));

		// Leaving the tavern shows the runes that the new hero opened: one row of the list, with the rune and its hero.
		s.Do("button CloseHeroRecruit");
		// Closing the tavern opens the rune screen.
		Shown(s, GUIFrameID.RuneActiveFrame);
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroFrame)));
		string shown = s.Do("screen");
		Assert.Contains("RuneActive(Clone)/List/Row0/RuneName: label \"rune_1\"", shown);
		Assert.Contains("RuneActive(Clone)/List/Row0/Hero0/NameText: label \"hero_20000002\"", shown);
		// Only one row: the single rune opened by the single new hero.
		Assert.DoesNotContain("RuneActive(Clone)/List/Row1", shown);
	}

	/// <summary>
	/// Draws from the result screen's recruit button while the free draw is open, and checks that a
	/// second request goes out.
	/// </summary>
	[Fact]
	public void Tavern_TheResultScreensDrawAgain_WhileTheFreeDrawIsOpen_IsSent_ThoughDiamondsAreShortOfAPaidOne()
	{
		using var s = new Session();
		// Level 0 costs nothing, and level 1 costs 500, more than the user is expected to hold.
		LoginWithHeroes(s, "{ \"tavernConf\": [ { \"level\": 0, \"cost\": {}, \"tenCost\": {} }, "
			+ "{ \"level\": 1, \"maxDailyCount\": 5, \"cost\": { \"type\": 98000002, \"count\": 500 }, \"tenCost\": {} } ] }", "{ \"tavern\": {} }");
		s.Do("building HeroTavern");
		Shown(s, GUIFrameID.BistroFrame);
		s.Reply("PB_RECRUIT_HERO", "{ \"response\": { \"rewards\": [ { \"type\": 18000002, \"count\": 1 } ] } }");
		s.Do("button GoldChestOne");
		Shown(s, GUIFrameID.BistroLotteryOneFrame);
		// The recruit button appears some frames after the result screen.
		Assert.True(Session.Until(() => GameObject.Find("BistroLotteryOne(Clone)/BtnRecuit") != null));

		s.Do("click BistroLotteryOne(Clone)/BtnRecuit");
		// The count is taken under the lock on the received list; two requests mean the redraw
		// went out.
		Assert.True(Session.Until(() => { lock (s.Server.Received) return s.Server.Received.Count(m => m.action == PBBaseMessage.Action.PB_RECRUIT_HERO) == 2; }));
		// The draw request is checked for a false mojo flag.
		Assert.False(s.Sent(PBBaseMessage.Action.PB_RECRUIT_HERO).recruitHero.request.mojo);
	}

	/// <summary>
	/// Runs a mystery draw, checks both rewards shown, then closes the result and checks the tavern
	/// is still open.
	/// </summary>
	[Fact]
	public void Tavern_TheMysteryDrawsResultScreenShowsItsRewards_AndItsCloseReturnsToTheTavern()
	{
		using var s = new Session();
		LoginWithHeroes(s, "{ \"tavernConf\": [ { \"level\": 0, \"cost\": {}, \"tenCost\": {} }, { \"level\": 1, \"cost\": {}, \"tenCost\": {} } ] }", "{ \"tavern\": {} }");
		s.Do("building HeroTavern");
		Shown(s, GUIFrameID.BistroFrame);

		// The reply's two rewards are the gold bag and the exp potion of the shared Conf.
		s.Reply("PB_MYSTERY_SUMMON", "{ \"response\": { \"rewards\": [ { \"type\": 18000002, \"count\": 2 }, { \"type\": 18000001, \"count\": 1 } ] } }");
		s.Do("button MysteryRecruit");
		// Only checks that a request went out, with no field asserted.
		Assert.NotNull(s.Sent(PBBaseMessage.Action.PB_MYSTERY_SUMMON));
		Shown(s, GUIFrameID.BistroLotteryFrame);
		string shown = s.Do("screen");
		Assert.Contains("BistroLottery(Clone)/RewardGrid/RewardItem(Clone)/NameText: label \"item_gold\"", shown);
		Assert.Contains("BistroLottery(Clone)/RewardGrid/RewardItem(Clone)/NameText: label \"item_exp\"", shown);

		// The close returns to the tavern, which stays open.
		s.Do("button CloseUI");
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroLotteryFrame)));
		Assert.True(App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroFrame));
	}

	/// <summary>
	/// Raises the hero's soldiers on its soldier tab up to the hero's level, and checks that
	/// leaving the tab sends one rise and the reply is not answered by another.
	/// </summary>
	[Fact]
	public void Soldiers_TheHerosSoldierTabRaisesItsSoldiersUpToItsLevel_AndLeavingTheTabSendsTheRise()
	{
		using var s = new Session();
		// The hero leads one soldier at its first upgrade (petInfo: two values, one soldier of kind 1).
		string leader = Hero.Replace("GID", "20000001").Replace("\"upgradeCount\": 2,", "\"upgradeCount\": 2, \"petInfo\": [ 2, 1, 1 ],");
		LoginWithHeroes(s, "{ \"newWarriorConf\": { \"warriors\": [ " + leader + ", " + Hero.Replace("GID", "22000004") + " ] } }");
		OpenHeroInfo(s);
		s.Do("button TabGroupMsg");
		s.Do("frames 3");
		// The first raise takes the soldiers to level 1.
		s.Do("button OnSoldierUpgrade");
		s.Do("frames 3");
		// The hero is level 1: its soldiers go no higher.
		s.Do("button OnSoldierUpgrade");
		s.Do("frames 3");
		// Still 1 after two taps: the second is refused at the hero's level.
		Assert.Equal(1, App.Game.DataSysMgr.DataSysUser.ViewUser.heroes.Single().soldierLevel);

		s.Reply("PB_HERO_SOLDIER_UPGRADE", "{ \"commonResponse\": { \"city\": { \"gold\": 990 }, \"update\": { \"heroes\": [ { \"id\": 501, \"gid\": 20000001, \"level\": 1, \"star\": 1, \"soldierLevel\": 1 } ] } } }");
		// Leaving the tab sends the rise, so the reply is queued just before.
		s.Do("button TabAttrMsg");
		PBHeroSoldierUpgradeMessage.PBRequest request = s.Sent(PBBaseMessage.Action.PB_HERO_SOLDIER_UPGRADE).heroSoldierUpgrade.request;
		Assert.Equal(501, request.hero);
		// addLevel counts the raises made on the tab: one here.
		Assert.Equal(1, request.addLevel);
		// The reply redraws the screen; the rise is not sent again.
		Assert.True(Session.Until(() => App.Game.DataSysMgr.DataSysUser.ViewUser.gold == 990));
		// Ten frames give a repeated request time to show before the count.
		s.Do("frames 10");
		lock (s.Server.Received)
			Assert.Single(s.Server.Received, m => m.action == PBBaseMessage.Action.PB_HERO_SOLDIER_UPGRADE);
		// The screen is back on the attribute tab after the reply.
		Assert.Contains("HeroInformation(Clone)/ToggleHeroAttr: toggle on", s.Do("screen"));
	}

	/// <summary>
	/// Rerolls the worn artifact's star attribute for gold, and checks the request's star and the
	/// new attribute shown.
	/// </summary>
	[Fact]
	public void Artifacts_WashingTheWornArtifactsStarAttributeForGold_SendsItsStarAndShowsTheNewAttribute()
	{
		using var s = new Session();
		// Quality 4 with three starConf entries; only the second has refreshGold 30. It adds
		// attack and hp attributes with star values 5 and 9, and the worn artifact at star 1 with
		// attribute 1, attack.
		LoginWithHeroes(s, ArtifactConf.Replace("\"quality\": 2,", "\"quality\": 4, \"starConf\": [ { \"gold\": 10 }, { \"gold\": 20, \"refreshGold\": 30, \"refreshMojo\": 3 }, {} ],")
			.Replace("\"artExpConf\"", "\"attributeConfs\": [ { \"gid\": 1, \"attr\": \"attack\", \"nameId\": \"attr_attack\" }, { \"gid\": 2, \"attr\": \"hp\", \"nameId\": \"attr_hp\" } ], "
				+ "\"artStarAttributes\": [ { \"gid\": 1, \"nameId\": \"star_attack\", \"ability\": \"attack\", \"abilityValue\": 5 }, "
				+ "{ \"gid\": 2, \"nameId\": \"star_hp\", \"ability\": \"hp\", \"abilityValue\": 9 } ], \"artExpConf\""),
			WornArtifact.Replace("\"heroId\": 501 }", "\"heroId\": 501, \"starLevel\": 1, \"starAttribute\": [ 1 ] }"));
		OpenWornArtifact(s);
		s.Do("button ArtifactInfo(Clone)/OnWashClick");
		Shown(s, GUIFrameID.ArtifactWashFrame);
		Assert.Contains("AttrGrid/BasicAttri/AttrName: label \"attr_attack\"", s.Do("screen"));
		// The gold shown is the 30 of refreshGold, the only one in the config.
		Assert.Contains("GoldWashNum: label \"30\"", s.Do("screen"));

		// The reply swaps attribute 1 for 2, which is hp.
		s.Reply("ARTIFACT_STAR_ATTR_RANDOM", "{ \"commonResponse\": { \"update\": { \"artfacts\": [ { \"id\": 801, \"gid\": 31000001, \"heroId\": 501, \"starLevel\": 1, \"starAttribute\": [ 2 ] } ] } } }");
		s.Do("button ArtifactWash(Clone)/OnGoldWash");
		PBArtifactStarAttrRandomMessage.PBRequest request = s.Sent(PBBaseMessage.Action.ARTIFACT_STAR_ATTR_RANDOM).artifactStarAttrRandom.request;
		Assert.Equal(801, request.artId);
		// The request carries the artifact's current star, 1.
		Assert.Equal(1, request.starLevel);
		// The new hp attribute shows its abilityValue 9 as "+9".
		Assert.True(Session.Until(() => s.Do("screen").Contains("AttrGrid/BasicAttri/AttrValue: label \"+9\"")));
	}
}
