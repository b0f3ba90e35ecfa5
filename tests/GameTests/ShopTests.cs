/*
 * Drives the game's shop, purchase, activity, task and reward screens end to end against the
 * in-process server that Session runs. Each test opens a Session, logs in through LoginWith, which
 * lays JSON fragments over the shipped login reply's common response, and writes the other replies
 * it needs with Session.Reply before the tap that makes the request, because the server reads a
 * reply when the request comes in. Taps and screen dumps go through Session.Do. Shown and Open
 * wait for a frame to become active, Sent waits for a request and its handled reply, and
 * Session.Until polls the dump for labels that appear later. The checks look at the requests the
 * server received, labels on screen and the user's data in DataSysUser.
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

// Shops and purchases, activities, tasks and rewards, from the start: logged in against the server stand-in, then
// the player's taps. The login reply is the shipped one with the job's configuration and user laid over it.
[Collection("EngineLoop")]
public class ShopTests
{
	/// <summary>
	/// Two displayed store items with the same cost type, costing 10 and 7; only the first has a
	/// descId, and shopMaxBuyCount is 99.
	/// </summary>
	const string Store = @"{ ""conf"": { ""globalConf"": { ""shopMaxBuyCount"": 99 },
		""storeItems"": [ { ""itemGid"": 18000001, ""display"": true, ""buyCosts"": [ { ""type"": 98000002, ""count"": 10 } ] },
			{ ""itemGid"": 18000002, ""display"": true, ""buyCosts"": [ { ""type"": 98000002, ""count"": 7 } ] } ],
		""items"": [ { ""gid"": 18000001, ""nameId"": ""potion"", ""descId"": ""potion_desc"", ""quality"": 1 }, { ""gid"": 18000002, ""nameId"": ""elixir"", ""quality"": 1 } ] } }";

	/// <summary>
	/// One diamond price (gid 7, mojo 60, nameId pack60) with hasMojoConf on, and vipConf levels 1
	/// and 2 with diamondCount 100 and 500; the purchase tests and the VIP progress check use it.
	/// </summary>
	const string Diamonds = @"{ ""hasMojoConf"": true, ""mojoConfs"": [ { ""prices"": [ { ""gid"": 7, ""itemId"": ""diamond60"", ""mojo"": 60, ""nameId"": ""pack60"" } ] } ],
		""conf"": { ""vipConf"": [ { ""vipLevel"": 1, ""diamondCount"": 100 }, { ""vipLevel"": 2, ""diamondCount"": 500 } ] } }";

	// The shipped login reply with each of `common` laid over its common response, then the quick login.
	static void LoginWith(Session s, params string[] common)
	{
		// The session's own copy of the shipped reply, so an overlay changes only this session's
		// data.
		string file = Path.Combine(s.DataFolder, "ACTION_LOGIN.json");
		JsonNode login = JsonNode.Parse(File.ReadAllText(file));
		// Overlays are laid over in the order given; with none, as in the activation-code test,
		// the shipped reply goes out unchanged.
		foreach (string over in common)
			GameServer.LayOver(login["commonResponse"].AsObject(), JsonNode.Parse(over).AsObject());
		// Written before Login, because the server reads this file when the login request arrives.
		s.Reply("ACTION_LOGIN", login.ToJsonString());
		s.Login();
	}

	static bool Shown(int frame)
	{
		// False once Session.Until has waited 20 s, so callers wrap it in Assert.True.
		return Session.Until(() => App.Game.GUIFrameMgr.GetFrame(frame).IsActive);
	}

	// The screen once the frame is open and has run its first frames.
	static string Open(Session s, int frame)
	{
		Assert.True(Shown(frame));
		// Lets the newly opened frame run its first frames, so the screen dump shows the labels it
		// sets there.
		s.Do("frames 2");
		return s.Do("screen");
	}

	// The task list, then its first task's link.
	static void FollowTaskLink(Session s)
	{
		// Works only when the login reply puts a task with a taskLink at row 0; the tests pair
		// taskLink 26 with the mystery shop, 12 with the tavern and 23 with the expedition screen.
		s.Do("button OpenTaskListMsg");
		Open(s, GUIFrameID.TaskListFrame);
		s.Do("click TaskList(Clone)/table/itemPrefab0/BtnLink");
	}

	static DataSysUser User
	{
		// Looked up on each access, because every Session starts a new App, and a cached value
		// would belong to an earlier game.
		get { return (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER); }
	}

	// The second row bought: the list, rebuilt at that row, still shows the first.
	[Fact]
	public void Shop_BuyingAnItemSendsTheChosenCount_AndTheReplyIsShown()
	{
		// using var disposes the session at the end of the test: it waits for open requests, stops
		// the server, destroys the scene's objects and deletes the data folder.
		using var s = new Session();
		LoginWith(s, Store);
		// The city mojo of 40 in this reply is what the user's mojo must become after the buy.
		s.Reply("g_itemBuy", @"{ ""commonResponse"": { ""city"": { ""mojo"": 40 } } }");

		s.Do("button OpenShopMsg");
		Assert.Contains("Shop(Clone)/table/itemPrefab1/nameLabel: label \"elixir\"", Open(s, GUIFrameID.ShopFrame));
		s.Do("click Shop(Clone)/table/itemPrefab1/GoBtnBuy");
		// 7 is the elixir's cost of 7 times the starting count of 1.
		Assert.Contains("ShopCount(Clone)/LabelTotalCost: label \"7\"", Open(s, GUIFrameID.ShopCountFrame));
		s.Do("click ShopCount(Clone)/GOConfirmButton");

		PBBaseMessage buy = s.Sent(PBBaseMessage.Action.g_itemBuy);
		// 18000002 is the second store item, the row that was clicked, and the count was left at
		// 1.
		Assert.Equal(18000002, buy.itemBuy.request.gid);
		Assert.Equal(1, buy.itemBuy.request.buyCount);
		// Polled, because the toast appears only after the reply has been handled.
		Assert.True(Session.Until(() => s.Do("screen").Contains("ToastUI(Clone)/MessageLabel: label \"text_576\"")));
		Assert.Equal(40, User.ViewUser.mojo);
		Assert.Contains("Shop(Clone)/table/itemPrefab0/nameLabel: label \"potion\"", s.Do("screen"));
	}

	[Fact]
	public void MysteryShop_FromItsTaskLink_BuysAnItem_AndRefreshesForDiamonds()
	{
		using var s = new Session();
		// Task 71000001 links (26) to the mystery shop, which offers conf 401 for mojoCount 20;
		// the city also sets up an empty altar.
		LoginWith(s, @"{ ""city"": { ""tasks"": [ { ""taskId"": 77, ""taskGid"": 71000001 } ], ""altar"": {},
				""mysteryItem"": { ""mysteryShopItem"": [ 401 ] } },
			""conf"": { ""globalConf"": { ""taskOpenLevel"": 1, ""mysteryMojoCount"": [ 10, 20 ] },
				""tasks"": [ { ""gid"": 71000001, ""nameId"": ""to_the_mystery_shop"", ""taskLink"": 26 } ],
				""mysteryShopConfs"": [ { ""gid"": 401, ""itemGid"": 18000001, ""itemCount"": 1, ""mojoCount"": 20 } ] } }");
		// The reply lists 401 under mysteryBuyItem, marking it bought, and sets mojo to 30.
		s.Reply("MysteryShopExchange", @"{ ""commonResponse"": { ""city"": { ""mojo"": 30, ""mysteryItem"": { ""mysteryShopItem"": [ 401 ], ""mysteryBuyItem"": [ 401 ] } } } }");

		FollowTaskLink(s);
		Assert.True(Shown(GUIFrameID.MysteryShopFrame));
		// 20 is the mojoCount of conf 401.
		Assert.True(Session.Until(() => s.Do("screen").Contains("MysteryShop(Clone)/GridMysteryShop/MysteryShopItem(Clone)/LabelNeedNum: label \"20\"")));
		s.Do("click MysteryShop(Clone)/GridMysteryShop/MysteryShopItem(Clone)/ButtonExchange");
		Assert.Equal(401, s.Sent(PBBaseMessage.Action.MysteryShopExchange).mysteryExchange.request.gid);
		// Once the reply marks 401 as bought, the item's LabelAlreadyNum drops to 0.
		Assert.True(Session.Until(() => s.Do("screen").Contains("MysteryShopItem(Clone)/LabelAlreadyNum: label \"0\"")));

		s.Do("button MysterShopRefresh");
		// Refreshing asks for confirmation first with the dialog text_659; only CommonDialogSure
		// sends MysteryRefresh.
		Assert.Contains("label \"text_659\"", Open(s, GUIFrameID.CommonDialogFrame));
		s.Do("button CommonDialogSure");
		Assert.True(s.Sent(PBBaseMessage.Action.MysteryRefresh).mysteryRefresh.request.useMojo);
	}

	[Fact]
	public void Tavern_FromItsTaskLink_TheGoldChestsLotteryShowsTheDraw()
	{
		using var s = new Session();
		// Two tavern levels with their one-draw and ten-draw costs; task 71000001 links (12) to
		// the tavern, shown as the Bistro frame.
		LoginWith(s, @"{ ""city"": { ""tasks"": [ { ""taskId"": 77, ""taskGid"": 71000001 } ], ""tavern"": {} },
			""conf"": { ""globalConf"": { ""taskOpenLevel"": 1 }, ""tasks"": [ { ""gid"": 71000001, ""nameId"": ""to_the_tavern"", ""taskLink"": 12 } ],
				""tavernConf"": [ { ""level"": 0, ""maxDailyCount"": 5, ""cost"": { ""type"": 98000001, ""count"": 100 }, ""tenCost"": { ""type"": 98000001, ""count"": 900 } },
					{ ""level"": 1, ""maxDailyCount"": 1, ""cost"": { ""type"": 98000002, ""count"": 30 }, ""tenCost"": { ""type"": 98000002, ""count"": 270 } } ] } }");
		s.Reply("PB_RECRUIT_HERO", @"{ ""response"": { ""rewards"": [ { ""type"": 18000001, ""count"": 1 } ] } }");

		FollowTaskLink(s);
		// 270 is the tenCost count of tavern level 1.
		Assert.Contains("Bistro(Clone)/LabGoldTenCost: label \"270\"", Open(s, GUIFrameID.BistroFrame));
		s.Do("button GoldChestOne");

		PBBaseMessage draw = s.Sent(PBBaseMessage.Action.PB_RECRUIT_HERO);
		// The single gold chest sends type 1 with isTenRecruite false, and its result opens
		// BistroLotteryOneFrame.
		Assert.Equal(1, draw.recruitHero.request.type);
		Assert.False(draw.recruitHero.request.isTenRecruite);
		Assert.True(Shown(GUIFrameID.BistroLotteryOneFrame));
	}

	[Fact]
	public void Tavern_TheBronzeChestsTenDraw_IsAPaidDrawWhileItsFreeDrawIsReady()
	{
		using var s = new Session();
		// No task here: the HeroTavern building opens the tavern, and gold of 1000 is above level
		// 0's tenCost count of 900.
		LoginWith(s, @"{ ""city"": { ""gold"": 1000, ""tavern"": {} },
			""conf"": { ""tavernConf"": [ { ""level"": 0, ""maxDailyCount"": 5, ""cost"": { ""type"": 98000001, ""count"": 100 }, ""tenCost"": { ""type"": 98000001, ""count"": 900 } },
				{ ""level"": 1, ""maxDailyCount"": 1, ""cost"": { ""type"": 98000002, ""count"": 30 }, ""tenCost"": { ""type"": 98000002, ""count"": 270 } } ] } }");
		s.Do("building HeroTavern");
		Open(s, GUIFrameID.BistroFrame);
		s.Do("button BronzeChestTen");

		PBBaseMessage draw = s.Sent(PBBaseMessage.Action.PB_RECRUIT_HERO);
		Assert.True(draw.recruitHero.request.isTenRecruite);
		// mojo true marks the ten draw as paid even though a free draw is ready.
		Assert.True(draw.recruitHero.request.mojo);
	}

	[Fact]
	public void VipRewards_BuyingTheUsersLevelsGiftShowsItsRewards()
	{
		using var s = new Session();
		// VIP gift bags for levels 0 and 1, priced 10 and 20, with rewards of 100 and 200.
		LoginWith(s, @"{ ""conf"": { ""vipConf"": [ { ""vipLevel"": 0, ""giftBagPrice"": 10, ""giftBagNameId"": ""vip0_gift"", ""giftRewards"": [ { ""type"": 98000001, ""count"": 100 } ] },
			{ ""vipLevel"": 1, ""giftBagPrice"": 20, ""giftBagNameId"": ""vip1_gift"", ""giftRewards"": [ { ""type"": 98000001, ""count"": 200 } ] } ] } }");
		s.Reply("BuyVipReward", @"{ ""commonResponse"": { ""city"": { ""mojo"": 30 } }, ""response"": { ""reward"": [ { ""type"": 98000001, ""count"": 200 } ] } }");

		s.Do("button OpenShopMsg");
		Open(s, GUIFrameID.ShopFrame);
		s.Do("button ShopGiftMsg");
		// The gift list fills after ShopGiftMsg, so row 1, vip1_gift, is polled for.
		Assert.True(Session.Until(() => s.Do("screen").Contains("Shop(Clone)/table/itemPrefab1/nameLabel: label \"vip1_gift\"")));
		s.Do("frames 2");
		s.Do("click Shop(Clone)/table/itemPrefab1/GoBtnBuy");

		// The request carries the row's vipLevel 1; the reply's reward of 200 and mojo of 30 are
		// then shown and stored.
		Assert.Equal(1, s.Sent(PBBaseMessage.Action.BuyVipReward).buyVipReward.request.vipLevel);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"200\"", Open(s, GUIFrameID.ReceiveRewardFrame));
		Assert.Equal(30, User.ViewUser.mojo);
	}

	[Fact]
	public void ActivationCode_TypedInThePlayersInfo_IsSent_AndItsRewardShown()
	{
		using var s = new Session();
		// No overlay: the shipped login reply as it is.
		LoginWith(s);
		s.Reply("GetActivationCodeReward", @"{ ""response"": { ""reward"": [ { ""type"": 98000002, ""count"": 7 } ] } }");

		s.Do("button OpenCastleFrameMsg");
		Assert.True(Shown(GUIFrameID.PlayerInfoFrame));
		s.Do("button ChargeRewardFrmMsg");
		Open(s, GUIFrameID.ChargeRewardFrame);
		// Pressed once before any code is typed; Assert.Single below shows that across both
		// presses only one request went out.
		s.Do("button ChargeRewardMsg");
		s.Do("frames 2");
		s.Do("type ChargeReward(Clone)/Input GIFT2026");
		s.Do("button ChargeRewardMsg");

		// The typed code goes out unchanged in actCode.
		Assert.Equal("GIFT2026", s.Sent(PBBaseMessage.Action.GetActivationCodeReward).getActivationCodeReward.request.actCode);
		Assert.Single(s.Server.Received, m => m.action == PBBaseMessage.Action.GetActivationCodeReward);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"7\"", Open(s, GUIFrameID.ReceiveRewardFrame));
		// The activation-code frame closes once the reward is shown.
		Assert.True(Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.ChargeRewardFrame)));
	}

	[Fact]
	public void Purchase_CreatesItsOrder_AndEndsUnpaid_UntilTheTestPaysIt()
	{
		using var s = new Session();
		LoginWith(s, Diamonds);
		s.Reply("CreatePaymentOrder", @"{ ""response"": { ""orderId"": ""order-1"" } }");

		s.Do("button AddYuanBaoMsg");
		Assert.Contains("BuyDiamond(Clone)/Grid/ItemObj(Clone)/Name: label \"pack60\"", Open(s, GUIFrameID.BuyDiamondFrame));
		// Clicking the pack's row creates an order for price gid 7.
		s.Do("click BuyDiamond(Clone)/Grid/ItemObj(Clone)");

		Assert.Equal(7, s.Sent(PBBaseMessage.Action.CreatePaymentOrder).createPaymentOrder.request.gid);
		s.Do("frames 5");
		// Five frames after the order, mojo is still 50 and no PB_SYNC_MESSAGE went out: creating
		// the order alone credits nothing.
		Assert.Equal(50, User.ViewUser.mojo);
		Assert.DoesNotContain(s.Server.Received, m => m.action == PBBaseMessage.Action.PB_SYNC_MESSAGE);

		// Only the test's own call pays: the platform's word that the purchase went through.
		s.Reply("PB_SYNC_MESSAGE", @"{ ""commonResponse"": { ""city"": { ""mojo"": 110 } } }");
		// Tells Main that the first price, gid 7, was paid; the game answers with PB_SYNC_MESSAGE,
		// whose reply sets mojo to 110, and shows text_895.
		GameObject.Find("Main").SendMessage("TriggerPurchaseSuccess", User.MojoConfs[0].prices[0]);
		s.Sent(PBBaseMessage.Action.PB_SYNC_MESSAGE);
		Assert.True(Session.Until(() => User.ViewUser.mojo == 110));
		Assert.Contains("label \"text_895\"", s.Do("screen"));
	}

	[Fact]
	public void MonthCard_CreatesItsOrder_AndOncePaidIsNotSoldAgain()
	{
		using var s = new Session();
		// The second overlay's mojoConfs holds one month card, gid 9 of type 1, and it is the row
		// the shop shows.
		LoginWith(s, Diamonds, @"{ ""mojoConfs"": [ { ""prices"": [ { ""gid"": 9, ""itemId"": ""card"", ""mojo"": 300, ""type"": 1, ""monthCardDayCount"": 30, ""mojoPerDay"": 10, ""nameId"": ""month_card"" } ] } ] }");
		s.Reply("CreatePaymentOrder", @"{ ""response"": { ""orderId"": ""order-9"" } }");

		s.Do("button AddYuanBaoMsg");
		Assert.Contains("BuyDiamond(Clone)/Grid/ItemObj(Clone)/Name: label \"month_card\"", Open(s, GUIFrameID.BuyDiamondFrame));
		s.Do("click BuyDiamond(Clone)/Grid/ItemObj(Clone)");
		Assert.Equal(9, s.Sent(PBBaseMessage.Action.CreatePaymentOrder).createPaymentOrder.request.gid);

		// After the card is paid, a second click shows the toast text_1876, and the server still
		// got only one order.
		GameObject.Find("Main").SendMessage("TriggerPurchaseSuccess", User.MojoConfs[0].prices[0]);
		s.Do("click BuyDiamond(Clone)/Grid/ItemObj(Clone)");
		Assert.True(Session.Until(() => s.Do("screen").Contains("ToastUI(Clone)/MessageLabel: label \"text_1876\"")));
		Assert.Single(s.Server.Received, m => m.action == PBBaseMessage.Action.CreatePaymentOrder);
	}

	[Fact]
	public void Tasks_ListFromTheReply_AndAFinishedTasksRewardIsTaken()
	{
		using var s = new Session();
		// Each kind of task: a normal task and a daily task at status 1, and a guide task marked
		// complete with finishCount 1 against targetCount 1.
		LoginWith(s, @"{ ""city"": { ""tasks"": [ { ""taskId"": 77, ""taskGid"": 71000001, ""status"": 1 } ],
				""dailytasks"": [ { ""taskGid"": 72000001, ""status"": 1 } ],
				""hasGuideTask"": true, ""guideTask"": { ""taskGid"": 73000001, ""isComplete"": true, ""finishCount"": 1 } },
			""conf"": { ""globalConf"": { ""taskOpenLevel"": 1, ""dailyTaskOpenLevel"": 1 },
		""tasks"": [ { ""gid"": 71000001, ""nameId"": ""first_task"" } ], ""dailyTasks"": [ { ""gid"": 72000001, ""nameId"": ""daily_task"" } ],
				""guideTasks"": [ { ""gid"": 73000001, ""nameId"": ""guide_task"", ""condition"": { ""targetCount"": 1 }, ""rewards"": [ { ""type"": 98000002, ""count"": 15 } ] } ] } }");

		s.Do("button OpenTaskListMsg");
		Assert.Contains("TaskList(Clone)/table/itemPrefab0/nameLabel: label \"first_task\"", Open(s, GUIFrameID.TaskListFrame));
		s.Do("click TaskList(Clone)/table/itemPrefab0/Complete");
		// A normal task's reward request carries its taskId 77, while the daily task's carries its
		// gid 72000001.
		Assert.Equal(77, s.Sent(PBBaseMessage.Action.GetTaskReward).getTaskReward.request.taskId);

		s.Do("button TaskListCloseMsg");
		// Waits until the list is closed, because the same TaskListFrame then opens again for the
		// daily tasks.
		Session.Until(() => !App.Game.GUIFrameMgr.GetFrame(GUIFrameID.TaskListFrame).IsActive);
		s.Do("button OpenDailyTaskListMsg");
		Assert.Contains("TaskList(Clone)/table/itemPrefab0/nameLabel: label \"daily_task\"", Open(s, GUIFrameID.TaskListFrame));
		s.Do("click TaskList(Clone)/table/itemPrefab0/Complete");
		Assert.Equal(72000001, s.Sent(PBBaseMessage.Action.GetDailyTaskReward).getDailyTaskReward.request.taskGId);
		// Taking a daily task's reward also opens TaskCompleteFrame.
		Assert.True(Shown(GUIFrameID.TaskCompleteFrame));

		// The guide's task: finished, so its button takes the reward.
		s.Do("button GuideTaskMsg");
		// 1/1 is finishCount 1 over the condition's targetCount 1.
		Assert.Contains("GuideTaskReward(Clone)/LabTaskStatus: label \"1/1\"", Open(s, GUIFrameID.GuideTaskRewardFrame));
		s.Do("click GuideTaskReward(Clone)/BtnGo");
		Assert.Equal(73000001, s.Sent(PBBaseMessage.Action.RPC_GET_GUIDE_TASK_REWARD).getGuideTaskReward.request.taskGid);
		// 15 is the guide task's reward count from its conf.
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"15\"", Open(s, GUIFrameID.ReceiveRewardFrame));
	}

	// A recharge bonus of activity 5: its one rule (51) is reached (value2 1 of 1) and costs 10 diamonds; and the
	// sign-in (1023) of activity 23, whose first day can be taken (value2 2).
	const string Activities = @"{ ""hasActConf"": true, ""activityConfs"": [
			{ ""id"": 5, ""type"": 1101, ""endTime"": 4102444800000, ""rules"": [ { ""activityId"": 5, ""id"": 51, ""value1"": ""1"", ""value3"": ""5"", ""value4"": ""10"", ""packageMessage"": {} } ] },
			{ ""id"": 23, ""type"": 1023, ""rules"": [ { ""activityId"": 23, ""id"": 231, ""value1"": ""1"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 5 } ] } },
				{ ""activityId"": 23, ""id"": 232, ""value1"": ""2"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 6 } ] } } ] } ],
		""city"": { ""hasActivity"": true, ""activity"": [ { ""actitityType"": 1101, ""activityId"": 5, ""value2"": 1 },
			{ ""actitityType"": 1023, ""activityId"": 23, ""value1"": 0, ""value2"": 2 } ] } }";

	/// <summary>
	/// The reward reply shared by the activity and sign-in tests: mojo becomes 45, and a reward of
	/// 5 is shown.
	/// </summary>
	const string Rewarded = @"{ ""commonResponse"": { ""city"": { ""mojo"": 45 } }, ""response"": { ""reward"": [ { ""type"": 98000002, ""count"": 5 } ] } }";

	[Fact]
	public void Activities_ListFromTheReply_AndTakingARewardShowsIt()
	{
		using var s = new Session();
		LoginWith(s, Activities);
		s.Reply("GetActivityReward", Rewarded);

		s.Do("button ActivityMsg");
		Assert.Contains("Activity(Clone)/GoActivityRechargingBonus/table/itemPrefab0/LabBtnTitle: label \"text_452\"", Open(s, GUIFrameID.ActivityFrame));
		s.Do("click Activity(Clone)/GoActivityRechargingBonus/table/itemPrefab0/GoBtn");

		PBBaseMessage take = s.Sent(PBBaseMessage.Action.GetActivityReward);
		Assert.Equal(5, take.getActivityReward.request.activityId);
		// valueInt carries the rule's id, 51, and activityId carries its activity, 5.
		Assert.Equal(51, take.getActivityReward.request.valueInt);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"5\"", Open(s, GUIFrameID.ReceiveRewardFrame));
		// 45 comes from Rewarded's city mojo.
		Assert.Equal(45, User.ViewUser.mojo);
	}

	// The phone activity (1042): its fee tiers (value1 0), and the name's registration row (value1 1, value2 0).
	const string FeeTiers = @"{ ""activityId"": 7, ""id"": 71, ""value1"": ""0"", ""value2"": ""100"", ""value3"": ""fee_10"", ""value6"": ""ten"" },
			{ ""activityId"": 7, ""id"": 72, ""value1"": ""0"", ""value2"": ""50"", ""value3"": ""fee_30"", ""value6"": ""thirty"" }";
	/// <summary>
	/// Wraps FeeTiers in activity 7 of type 1042; the registration test splices the same tiers and
	/// adds a third rule.
	/// </summary>
	const string MobileFee = @"{ ""id"": 7, ""type"": 1042, ""rules"": [ " + FeeTiers + " ] }";

	[Fact]
	public void MobileFee_ItsPageFromTheActivityReply_AsksForTheParticipantCounts()
	{
		using var s = new Session();
		LoginWith(s, @"{ ""hasActConf"": true, ""activityConfs"": [ " + MobileFee + " ] }");
		// The participant counts that the page asks for when it opens.
		s.Reply("RPC_REFRESH_ACTIVITY", @"{ ""response"": { ""ruleParticipantCount"": [ 0, 12, 0, 34 ] } }");

		s.Do("button ActMobileFeeMsg");
		// fee_30 is the value3 of the second fee tier, rule 72.
		Assert.Contains("ActivityMobileFeeCharge(Clone)/LabTitle2: label \"fee_30\"", Open(s, GUIFrameID.ActivityMobileFeeChargeFrame));
		// Opening the page sends RPC_REFRESH_ACTIVITY for activity 7.
		Assert.Equal(7, s.Sent(PBBaseMessage.Action.RPC_REFRESH_ACTIVITY).refreshActivity.request.activityId);
		// Polled, because the status label changes only after the counts arrive.
		Assert.True(Session.Until(() => s.Do("screen").Contains("ActivityMobileFeeCharge(Clone)/LabStatus2: label \"text_2310\"")));
	}

	[Fact]
	public void Fund_ItsPageFromTheActivityReply_AndJoiningBuysTheFundsItem()
	{
		using var s = new Session();
		// Fund activity 10: rule 101 sets the joining cost (value3 20), and rule 102 carries a
		// reward of 100.
		LoginWith(s, @"{ ""hasActConf"": true, ""activityConfs"": [ { ""id"": 10, ""type"": 1010, ""rules"": [
			{ ""activityId"": 10, ""id"": 101, ""value1"": ""1"", ""value2"": ""1"", ""value3"": ""20"", ""packageMessage"": {} },
			{ ""activityId"": 10, ""id"": 102, ""value1"": ""2"", ""value2"": ""10"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 100 } ] } } ] } ] }");

		s.Do("button ActivityMsg");
		string shown = Open(s, GUIFrameID.ActivityFrame);
		Assert.Contains("Activity(Clone)/FundActiviy/JoinFundCost: label \"20\"", shown);
		Assert.Contains("Activity(Clone)/FundActiviy/FundGrid/FundItem(Clone)/RewardMojo: label \"100\"", shown);
		s.Do("button JoinInFund");
		// Joining goes out as an ordinary item buy, g_itemBuy, with gid 50000046.
		Assert.Equal(50000046, s.Sent(PBBaseMessage.Action.g_itemBuy).itemBuy.request.gid);
	}

	[Fact]
	public void SignIn_TakesTodaysReward_AndVipInfoShowsTheProgress()
	{
		using var s = new Session();
		// Both overlays: Activities for the sign-in, Diamonds for the VIP levels.
		LoginWith(s, Activities, Diamonds);
		s.Reply("GetActivityReward", Rewarded);

		s.Do("button SignInMsg");
		Assert.Contains("ActivityReward(Clone)/SignGrid/SignItem(Clone)/LabIndex: label \"2\"", Open(s, GUIFrameID.ActivityRewardFrame));
		s.Do("click ActivityReward(Clone)/SignGrid/SignItem(Clone)");
		// Clicking the sign item asks for the reward of activity 23, the sign-in.
		Assert.Equal(23, s.Sent(PBBaseMessage.Action.GetActivityReward).getActivityReward.request.activityId);
		Assert.True(Shown(GUIFrameID.ReceiveRewardFrame));

		s.Do("button VipInfoMsg");
		// 500 is the diamondCount of vipLevel 2 in Diamonds.
		Assert.Contains("VipInfo(Clone)/Progress: label \"0/500\"", Open(s, GUIFrameID.VipInfoFrame));
	}

	[Fact]
	public void Ranks_TheTopListFromTheReply_AndTheArenaShopsExchange()
	{
		using var s = new Session();
		// An arena score of 150 covers the scoreCount of 100 for conf 301.
		LoginWith(s, @"{ ""city"": { ""arena"": { ""bestRank"": 4, ""score"": 150 } }, ""conf"": { ""arenaShopConfs"": [
			{ ""gid"": 301, ""itemGid"": 18000001, ""itemCount"": 2, ""scoreCount"": 100, ""dailyQuantity"": 3, ""userLevel"": 1 } ] } }");
		s.Reply("PB_GET_PVP_TOP_REANK", @"{ ""response"": { ""topRankItems"": [ { ""id"": 9, ""name"": ""Champion"", ""level"": 30 } ] } }");

		s.Do("button OpenBattleMsg");
		Assert.True(Shown(GUIFrameID.BattleListFrame));
		s.Do("button TopListMsg");
		// The returned message goes unused; the call waits until the top-list reply has been
		// handled, so the poll below starts after it.
		s.Sent(PBBaseMessage.Action.PB_GET_PVP_TOP_REANK);
		Assert.True(Session.Until(() => s.Do("screen").Contains("BattleList(Clone)/TopGrid/TopItem(Clone)/LabName: label \"Champion\"")));

		s.Do("button OnMysteriousShopOpen");
		Assert.Contains("ArenaShop(Clone)/GridBattleShop/BattleShopItemGO(Clone)/LabelNeedNum: label \"100\"", Open(s, GUIFrameID.ArenaShopFrame));
		s.Do("click ArenaShop(Clone)/GridBattleShop/BattleShopItemGO(Clone)/ButtonExchange");
		Assert.Equal(301, s.Sent(PBBaseMessage.Action.ArenaShopExchange).arenaShopExchange.request.gid);
		// Exactly one exchange request went out for the one click.
		Assert.Single(s.Server.Received, m => m.action == PBBaseMessage.Action.ArenaShopExchange);
	}

	[Fact]
	public void AllianceShop_FromTheAlliancesEntrance_ExchangesAnItemForItsCoins()
	{
		using var s = new Session();
		// Alliance coins of 50 against conf 501's price of 30, limited to 2 a day; the empty first
		// allianceLevelConf entry stands before level 1's.
		LoginWith(s, @"{ ""city"": { ""allianceMember"": { ""allianceCoin"": 50 },
				""alliance"": { ""userHasAlliance"": true, ""allianceSimple"": { ""key"": 7, ""allianceName"": ""Bears"", ""level"": 1 } } },
			""conf"": { ""allianceLevelConf"": [ {}, { ""level"": 1 } ], ""allianceShopConf"": [ { ""gid"": 501, ""itemGid"": 18000001, ""itemCount"": 1, ""scoreCount"": 30, ""dailyQuantity"": 2, ""allianceLevel"": 1 } ] } }");
		// The reply leaves 20 coins and records one buy of 501 today.
		s.Reply("AllianceShopExchange", @"{ ""commonResponse"": { ""city"": { ""allianceMember"": { ""allianceCoin"": 20 }, ""buyRecord"": [ { ""gid"": 501, ""dailyCount"": 1 } ] } } }");

		s.Do("button ButtonAllianceMsg");
		Open(s, GUIFrameID.AllianceEntranceFrame);
		s.Do("click AllianceEntrance(Clone)/BtnEntry2");
		string shop = Open(s, GUIFrameID.ArenaShopFrame);
		Assert.Contains("ArenaShop(Clone)/GridBattleShop/BattleShopItemGO(Clone)/LabelNeedNum: label \"30\"", shop);
		// 2 is the remaining count: dailyQuantity 2 with no buy record yet.
		Assert.Contains("BattleShopItemGO(Clone)/LabelAlreadyNum: label \"2\"", shop);
		s.Do("click ArenaShop(Clone)/GridBattleShop/BattleShopItemGO(Clone)/ButtonExchange");

		Assert.Equal(501, s.Sent(PBBaseMessage.Action.AllianceShopExchange).allianceShopExchange.request.gid);
		// With the reply's dailyCount 1, the remaining count drops to 1 (2 − 1), and the score
		// shows the reply's 20 coins.
		Assert.True(Session.Until(() => s.Do("screen").Contains("BattleShopItemGO(Clone)/LabelAlreadyNum: label \"1\"")));
		Assert.Contains("ArenaShop(Clone)/Score: label \"20\"", s.Do("screen"));
	}

	// A crusade with 80 coins, its shop selling item 601 for 30, and a task whose link opens the expedition's screen.
	const string Crusade = @"{ ""city"": { ""tasks"": [ { ""taskId"": 77, ""taskGid"": 71000001 } ], ""crusadeCoin"": 80, ""crusade"": {},
				""crusadeShop"": { ""shopItem"": [ 601 ], ""leftRefreshTime"": 100 } },
			""conf"": { ""globalConf"": { ""taskOpenLevel"": 1 }, ""vipConf"": [ { ""vipLevel"": 0 }, { ""vipLevel"": 1 }, { ""vipLevel"": 2 } ],
				""tasks"": [ { ""gid"": 71000001, ""nameId"": ""to_the_crusade"", ""taskLink"": 23 } ],
				""crusadeShopConf"": [ { ""gid"": 601, ""itemGid"": 18000001, ""itemCount"": 1, ""scoreCount"": 30 } ] } }";

	[Fact]
	public void CrusadeShop_FromTheExpeditionsScreen_ExchangesAnItemForCrusadeCoins()
	{
		using var s = new Session();
		LoginWith(s, Crusade);
		s.Reply("CrusadeShopExchange", @"{ ""commonResponse"": { ""city"": { ""crusadeCoin"": 50,
			""crusadeShop"": { ""shopItem"": [ 601 ], ""buyItem"": [ 601 ], ""leftRefreshTime"": 100 } } } }");

		FollowTaskLink(s);
		// 80 is the city's crusadeCoin; task 71000001 links (23) to this screen.
		Assert.Contains("ExpeditionMain(Clone)/CoinCount: label \"80\"", Open(s, GUIFrameID.ExpeditionMainFrame));
		s.Do("button ExpeditionMain(Clone)/OnWarShop");
		// The crusade's war shop opens the MysteryShop screen, showing conf 601's price of 30.
		Assert.True(Session.Until(() => s.Do("screen").Contains("MysteryShop(Clone)/GridMysteryShop/MysteryShopItem(Clone)/LabelNeedNum: label \"30\"")));
		s.Do("click MysteryShop(Clone)/GridMysteryShop/MysteryShopItem(Clone)/ButtonExchange");

		Assert.Equal(601, s.Sent(PBBaseMessage.Action.CrusadeShopExchange).crusadeShopExchange.request.gid);
		// The reply lists 601 under buyItem, so its LabelAlreadyNum drops to 0, LabelNumValue
		// shows the reply's 50 coins, and the toast text_669 appears.
		Assert.True(Session.Until(() => s.Do("screen").Contains("MysteryShopItem(Clone)/LabelAlreadyNum: label \"0\"")));
		string shown = s.Do("screen");
		Assert.Contains("MysteryShop(Clone)/LabelNumValue: label \"50\"", shown);
		Assert.Contains("ToastUI(Clone)/MessageLabel: label \"text_669\"", shown);
	}

	[Fact]
	public void CrusadeShop_TheCrusadeScreensWarShop_ShowsTheCrusadeShop()
	{
		using var s = new Session();
		// No reply is written: this test only checks that the shop opens from the crusade frame
		// too.
		LoginWith(s, Crusade);

		FollowTaskLink(s);
		Open(s, GUIFrameID.ExpeditionMainFrame);
		s.Do("button ExpeditionMain(Clone)/OnCrusadeSummary");
		Open(s, GUIFrameID.CrusadeFrame);
		s.Do("button Crusade(Clone)/OnWarShop");
		Assert.True(Session.Until(() => s.Do("screen").Contains("MysteryShop(Clone)/GridMysteryShop/MysteryShopItem(Clone)/LabelNeedNum: label \"30\"")));
	}

	[Fact]
	public void CircleActivity_ShowsTheTiersOfTheRepliesLoopReward_AndReportsItsIndicatorSeen()
	{
		using var s = new Session();
		// A loop reward with isHighLight set, three mojo tiers and three reward tiers (the third
		// empty), and two loopRewards names.
		LoginWith(s, @"{ ""city"": { ""loopReward"": { ""isHighLight"": true, ""serverOpenDay"": 6, ""leftTime"": 3600, ""mojo"": [ 100, 300, 600 ],
				""rewardArr"": [ { ""reward"": [ { ""type"": 18000001, ""count"": 2 } ] }, { ""reward"": [ { ""type"": 18000001, ""count"": 4 } ] }, {} ] } },
			""conf"": { ""globalConf"": { ""loopActivity"": true }, ""loopRewards"": [ { ""nameId"": ""loop0"" }, { ""nameId"": ""loop1"" } ] } }");

		s.Do("button CircleActivityMsg");
		string shown = Open(s, GUIFrameID.CircleActivityFrame);
		Assert.Contains("CircleActivity(Clone)/Title: label \"loop1\"", shown);
		// 300 is the second entry of the loopReward's mojo list.
		Assert.Contains("CircleActivity(Clone)/Mojos1: label \"300\"", shown);
		Assert.Contains("CircleActivity(Clone)/ItemCounts3: label \"4\"", shown);
		// Opening the screen while isHighLight is set reports the icon with iconType 1.
		Assert.Equal(1, s.Sent(PBBaseMessage.Action.ClickRefreshIcon).clickRefreshIcon.request.iconType);
	}

	[Fact]
	public void ServerParty_TheDaysTasksFromTheReply_AndAFinishedTasksRewardIsTaken()
	{
		using var s = new Session();
		// Party task 801 at status 1, with count 1 against targetCount 1 and a reward of 25.
		LoginWith(s, @"{ ""city"": { ""userServerAttr"": { ""newerTaskActiveLeftTime"": 86400, ""newerTaskGotRewardLeftTime"": 172800 },
				""hasNewerTask"": true, ""newerTasks"": [ { ""gid"": 801, ""status"": 1, ""count"": 1 } ] },
			""conf"": { ""newerTaskConf"": [ { ""gid"": 801, ""day"": 1, ""type"": 1, ""typeName"": ""party_type"", ""target"": ""party_task"",
				""conditionList"": { ""targetCount"": 1 }, ""rewards"": [ { ""type"": 98000002, ""count"": 25 } ] } ] } }");
		// The reply moves task 801 to status 2.
		s.Reply("RPC_GET_NEWER_TASK_REWARD", @"{ ""commonResponse"": { ""city"": { ""hasNewerTask"": true, ""newerTasks"": [ { ""gid"": 801, ""status"": 2, ""count"": 1 } ] } } }");

		s.Do("button ServerPartyMsg");
		string shown = Open(s, GUIFrameID.ServerPartyFrame);
		Assert.Contains("ServerParty(Clone)/TaskItemGrid/TaskItem(Clone)/Desc: label \"party_task\"", shown);
		// Status 1 shows the button text text_494.
		Assert.Contains("TaskItem(Clone)/ButtonText: label \"text_494\"", shown);
		s.Do("button ServerParty(Clone)/TaskItemGrid/TaskItem(Clone)/ClickOnButton");

		Assert.Equal(801, s.Sent(PBBaseMessage.Action.RPC_GET_NEWER_TASK_REWARD).getNewerTaskReward.request.taskGid);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"25\"", Open(s, GUIFrameID.ReceiveRewardFrame));
		// The reply's status 2 reaches the task list data, and the task's button goes away.
		Assert.Equal(2, ((DataSysTaskList)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST)).ServerPartyTaskViewDic[801].status);
		Assert.DoesNotContain("TaskItem(Clone)/ButtonText", s.Do("screen"));
	}

	[Fact]
	public void MobileFee_ItsConfirmOpensTheRegistration_WhoseNameIsSent_AndItsRewardTaken()
	{
		using var s = new Session();
		// The fee tiers plus registration rule 73; the first GetActivityReward reply binds the
		// name Alice with nameStatus 1.
		LoginWith(s, @"{ ""hasActConf"": true, ""activityConfs"": [ { ""id"": 7, ""type"": 1042, ""rules"": [ " + FeeTiers + @",
			{ ""activityId"": 7, ""id"": 73, ""value1"": ""1"", ""value2"": ""0"" } ] } ] }");
		s.Reply("GetActivityReward", @"{ ""commonResponse"": { ""city"": { ""userMobileBundle"": { ""nameStatus"": 1, ""trueName"": ""Alice"" } } } }");
		s.Reply("RPC_REFRESH_ACTIVITY", @"{ ""response"": { ""ruleParticipantCount"": [ 0, 12, 0, 34 ] } }");

		s.Do("button ActMobileFeeMsg");
		Open(s, GUIFrameID.ActivityMobileFeeChargeFrame);
		s.Do("button GoAcitivityPlayerRegisterMsg");
		Assert.True(Session.Until(() => s.Do("screen").Contains("PlayerRegisterActivity(Clone)/TableCtl/GoSectionPrefab(Clone)/LabTitle: label \"text_2284\"")));
		s.Do("type PlayerRegisterActivity(Clone)/TableCtl/GoSectionPrefab(Clone)/InputCtl Alice");
		s.Do("click PlayerRegisterActivity(Clone)/TableCtl/GoSectionPrefab(Clone)/BtnConfirm");

		PBGetActivityRewardMessage.PBRequest bind = s.Sent(PBBaseMessage.Action.GetActivityReward).getActivityReward.request;
		Assert.Equal(7, bind.activityId);
		// The typed name goes out in otherParams.valueString for activity 7.
		Assert.Equal("Alice", bind.otherParams.valueString);
		// Bound: the row's reward button takes the reward.
		Assert.True(Session.Until(() => User.ViewUserMobileBundle.nameStatus == 1));
		// Replaced once the bind is handled, so the second request gets the reward of 12.
		s.Reply("GetActivityReward", @"{ ""response"": { ""reward"": [ { ""type"": 98000002, ""count"": 12 } ] } }");
		s.Do("click PlayerRegisterActivity(Clone)/TableCtl/GoSectionPrefab(Clone)/BtnReward");
		// Waits for the second request; Sent then returns that one, the last of its action.
		Assert.True(Session.Until(() => s.Server.Received.Count(m => m.action == PBBaseMessage.Action.GetActivityReward) == 2));
		Assert.Equal(1, s.Sent(PBBaseMessage.Action.GetActivityReward).getActivityReward.request.otherParams.valueInt);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"12\"", Open(s, GUIFrameID.ReceiveRewardFrame));
	}

	[Fact]
	public void NewbieGift_TheChestOfTheUsersLevel_IsClaimed()
	{
		using var s = new Session();
		// Newbie gift activity 40 with one rule, value1 5, and a reward of 30.
		LoginWith(s, @"{ ""hasActConf"": true, ""activityConfs"": [ { ""id"": 40, ""type"": 1040, ""rules"": [
			{ ""activityId"": 40, ""id"": 401, ""value1"": ""5"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 30 } ] } } ] } ] }");
		s.Reply("GetActivityReward", @"{ ""commonResponse"": { ""city"": { ""mojo"": 80 } }, ""response"": { ""reward"": [ { ""type"": 98000002, ""count"": 30 } ] } }");

		s.Do("button NewbieGiftMsg");
		Assert.True(Shown(GUIFrameID.NewbieGiftPreviewFrame));
		Assert.True(Session.Until(() => s.Do("screen").Contains("NewbieGiftPreview(Clone)/TableRewards/GoReward(Clone)/NumText: label \"30\"")));
		s.Do("click NewbieGiftPreview(Clone)/BtnGot");

		PBGetActivityRewardMessage.PBRequest claim = s.Sent(PBBaseMessage.Action.GetActivityReward).getActivityReward.request;
		Assert.Equal(40, claim.activityId);
		// valueInt carries the rule's value1, 5.
		Assert.Equal(5, claim.valueInt);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"30\"", Open(s, GUIFrameID.ReceiveRewardFrame));
		// 80 is the reply's city mojo.
		Assert.Equal(80, User.ViewUser.mojo);
	}

	[Fact]
	public void NewLoginGift_ItsDaysFromTheActivityReply_AndTodaysRowTakesItsReward()
	{
		using var s = new Session();
		// Login gift activity 2 with days 1 and 2; the city's activity has value1 1.
		LoginWith(s, @"{ ""hasActConf"": true, ""activityConfs"": [ { ""id"": 2, ""type"": 1002, ""rules"": [
				{ ""activityId"": 2, ""id"": 21, ""value1"": ""1"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 10 } ] } },
				{ ""activityId"": 2, ""id"": 22, ""value1"": ""2"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 20 } ] } } ] } ],
			""city"": { ""hasActivity"": true, ""activity"": [ { ""actitityType"": 1002, ""activityId"": 2, ""value1"": 1, ""otherView"": {}, ""data"": {} } ] } }");
		s.Reply("GetActivityReward", @"{ ""response"": { ""reward"": [ { ""type"": 98000002, ""count"": 10 } ] } }");

		s.Do("button ActivityMsg");
		// Row 1 shows the reward of day 2's rule, 20.
		Assert.Contains("NewLevelOrNewLoginActiviy/table/itemPrefab1/RewardGrid/RewardIcon(Clone)/NumText: label \"20\"", Open(s, GUIFrameID.ActivityFrame));
		s.Do("button Activity(Clone)/NewLevelOrNewLoginActiviy/table/itemPrefab0/GetReward");

		PBGetActivityRewardMessage.PBRequest take = s.Sent(PBBaseMessage.Action.GetActivityReward).getActivityReward.request;
		Assert.Equal(2, take.activityId);
		// Today's row asks with valueInt 1, the value1 of rule 21.
		Assert.Equal(1, take.valueInt);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"10\"", Open(s, GUIFrameID.ReceiveRewardFrame));
	}

	// The first level up's gift (1003): the rule of level 6 is open to a user of level 5 (shown 6), that of level 7 not yet.
	[Fact]
	public void NewLevelGift_ItsLevelsFromTheActivityReply_AndTheReachedLevelsRowTakesItsReward()
	{
		using var s = new Session();
		// Rules for levels 6 and 7 with rewards of 16 and 17.
		LoginWith(s, @"{ ""hasActConf"": true, ""activityConfs"": [ { ""id"": 3, ""type"": 1003, ""rules"": [
				{ ""activityId"": 3, ""id"": 31, ""value1"": ""6"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 16 } ] } },
				{ ""activityId"": 3, ""id"": 32, ""value1"": ""7"", ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 17 } ] } } ] } ] }");
		s.Reply("GetActivityReward", @"{ ""response"": { ""reward"": [ { ""type"": 98000002, ""count"": 16 } ] } }");

		s.Do("button ActivityMsg");
		// Row 1 shows level 7's reward of 17.
		Assert.Contains("NewLevelOrNewLoginActiviy/table/itemPrefab1/RewardGrid/RewardIcon(Clone)/NumText: label \"17\"", Open(s, GUIFrameID.ActivityFrame));
		s.Do("button Activity(Clone)/NewLevelOrNewLoginActiviy/table/itemPrefab0/GetReward");

		PBGetActivityRewardMessage.PBRequest take = s.Sent(PBBaseMessage.Action.GetActivityReward).getActivityReward.request;
		Assert.Equal(3, take.activityId);
		// The reached level's row asks with valueInt 6, rule 31's value1.
		Assert.Equal(6, take.valueInt);
		Assert.Contains("ReceiveReward(Clone)/Grid/RewardItem(Clone)/NumText: label \"16\"", Open(s, GUIFrameID.ReceiveRewardFrame));
	}

	// The first buy's screen: its rewards and the packs with a first-time bonus, once a reopening too; a pack's row and
	// the buy button both create a diamond order.
	[Fact]
	public void FirstBuy_ShowsItsRewardsAndBonusPacks_WhoseRowAndBuyButtonCreateADiamondOrder()
	{
		using var s = new Session();
		// Two prices, where only gid 7 has firstTimeMojo, and a first-buy activity 19 whose one
		// rule rewards 88.
		LoginWith(s, Diamonds, @"{ ""mojoConfs"": [ { ""prices"": [ { ""gid"": 7, ""itemId"": ""diamond60"", ""mojo"": 60, ""nameId"": ""pack60"", ""firstTimeMojo"": 60 },
			{ ""gid"": 8, ""itemId"": ""diamond300"", ""mojo"": 300, ""nameId"": ""pack300"" } ] } ],
			""hasActConf"": true, ""activityConfs"": [ { ""id"": 19, ""type"": 1009, ""rules"": [
			{ ""activityId"": 19, ""id"": 191, ""packageMessage"": { ""rewards"": [ { ""type"": 98000002, ""count"": 88 } ] } } ] } ] }");
		s.Reply("CreatePaymentOrder", @"{ ""response"": { ""orderId"": ""order-2"" } }");

		s.Do("button FirstBuyMsg");
		Open(s, GUIFrameID.FirstBuyDiamondFrame);
		// Closed and reopened, to check that the second opening lists the same rows.
		s.Do("button CloseFirstBuyDiamondMsg");
		Session.Until(() => !App.Game.GUIFrameMgr.IsActive(GUIFrameID.FirstBuyDiamondFrame));
		s.Do("button FirstBuyMsg");
		string shown = Open(s, GUIFrameID.FirstBuyDiamondFrame);
		Assert.Contains("FirstBuyDiamond(Clone)/RewardGrid/RewardItem(Clone)/NumText: label \"88\"", shown);
		Assert.Contains("FirstBuyDiamond(Clone)/Grid/ItemObj(Clone)/Name: label \"pack60\"", shown);
		GameObject screen = GameObject.Find("FirstBuyDiamond(Clone)");
		// One row only: pack300 has no firstTimeMojo and is not listed.
		Assert.Equal(1, screen.transform.Find("Grid").childCount);
		Assert.Equal(1, screen.transform.Find("RewardGrid").childCount);
		s.Do("click FirstBuyDiamond(Clone)/Grid/ItemObj(Clone)");
		Assert.Equal(7, s.Sent(PBBaseMessage.Action.CreatePaymentOrder).createPaymentOrder.request.gid);

		// ToBuyMojo opens the diamond shop, whose row creates the second order.
		s.Do("button FirstBuyDiamond(Clone)/ToBuyMojo");
		Assert.Contains("BuyDiamond(Clone)/Grid/ItemObj(Clone)/Name: label \"pack60\"", Open(s, GUIFrameID.BuyDiamondFrame));
		s.Do("click BuyDiamond(Clone)/Grid/ItemObj(Clone)");

		Assert.True(Session.Until(() => s.Server.Received.Count(m => m.action == PBBaseMessage.Action.CreatePaymentOrder) == 2));
		s.Do("frames 5");
		// Still 50: no purchase was completed.
		Assert.Equal(50, User.ViewUser.mojo);
	}

	// The checks that these jobs rest on: each harmless mistake shows the game's own message and sends nothing.
	[Fact]
	public void Mistakes_TooFewDiamonds_ALevelTooLow_NoDiamondSale_ShowTheGamesMessage_AndSendNothing()
	{
		using var s = new Session();
		// Mojo of 5 is below the potion's cost of 10 and the bonus rule's value4 of 10, and a
		// taskOpenLevel of 30 is above the user's level.
		LoginWith(s, Store, Activities, @"{ ""city"": { ""mojo"": 5 }, ""conf"": { ""globalConf"": { ""taskOpenLevel"": 30 } } }");

		// Too few diamonds for the shop's item: the offer to buy diamonds.
		s.Do("button OpenShopMsg");
		Open(s, GUIFrameID.ShopFrame);
		// Row 0 is the potion, costing 10.
		s.Do("click Shop(Clone)/table/itemPrefab0/GoBtnBuy");
		Open(s, GUIFrameID.ShopCountFrame);
		s.Do("click ShopCount(Clone)/GOConfirmButton");
		// text_431 is the shop's offer to buy diamonds.
		Assert.True(Session.Until(() => s.Do("screen").Contains("label \"text_431\"")));
		// The shop is closed before the activity screen opens.
		s.Do("button CloseShopMsg");

		// Too few diamonds for the activity's bonus: the same offer.
		s.Do("button ActivityMsg");
		Open(s, GUIFrameID.ActivityFrame);
		s.Do("click Activity(Clone)/GoActivityRechargingBonus/table/itemPrefab0/GoBtn");
		// Twenty frames let any request from the click go out; the final assert finds none.
		s.Do("frames 20");

		// The task list below its level: the level it opens at.
		s.Do("button OpenTaskListMsg");
		Assert.True(Session.Until(() => s.Do("screen").Contains("ToastUI(Clone)/MessageLabel: label \"text_724\"")));
		// The toast text_724 shows instead of the list, which stays shut.
		Assert.False(App.Game.GUIFrameMgr.GetFrame(GUIFrameID.TaskListFrame).IsActive);

		// Only the login ever reached the server.
		Assert.DoesNotContain(s.Server.Received, m => m.action != PBBaseMessage.Action.ACTION_LOGIN);
	}

	[Fact]
	public void TheDiamondShopStaysShut_WhileTheServerSellsNoDiamonds()
	{
		using var s = new Session();
		// With hasMojoConf false, the diamond shop's button shows the toast text_1113 and
		// BuyDiamondFrame stays shut.
		LoginWith(s, @"{ ""hasMojoConf"": false }");

		s.Do("button AddYuanBaoMsg");
		Assert.True(Session.Until(() => s.Do("screen").Contains("ToastUI(Clone)/MessageLabel: label \"text_1113\"")));
		Assert.False(App.Game.GUIFrameMgr.IsActive(GUIFrameID.BuyDiamondFrame));
	}
}
