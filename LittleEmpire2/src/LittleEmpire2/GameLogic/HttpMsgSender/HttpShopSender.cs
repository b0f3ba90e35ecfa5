/*
 * Builds and sends shop, payment, activity-reward, VIP, redeem-code, chat-cooldown and
 * artifact-lottery requests to the server over HTTP. The message-building methods all follow the
 * same steps. BuildCommonMessage<T> creates a typed message, and the method fills its request
 * fields. It then wraps the message in a PBBaseMessage whose action matches the payload field it
 * sets, and hands that to App.HttpManager. Methods that take a callback go through SendMessage;
 * the rest wrap the message in an HttpMsg for Request and pass no handler. The class keeps no
 * state of its own, but BuyDiamondItem stores the purchase type and item conf on
 * ChannelDockingManager before asking for a payment order.
 */
using System;
using LittleEmpire2.Base.NetWork;
using rpc;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Network.Http;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    public class HttpShopSender
    {
        #region 购买商品

        public static void MysteryShopExchangeRequest(int gid)
        {
            // The typed wrapper comes from BuildCommonMessage, and only request.gid is filled
            // here, so the item is identified by that id alone.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBMysteryExchangeMessage>();
            log.request.gid = gid;

            var msg = new PBBaseMessage();
            // The action value and the payload field set on the next line must name the same
            // message type; every sender below repeats this pairing with its own pair.
            msg.action = PBBaseMessage.Action.MysteryShopExchange;
            msg.mysteryExchange = log;

            // Request gets only the HttpMsg and no callback, so nothing in this class reacts to
            // the response.
            App.HttpManager.Request(new HttpMsg(msg));
        }


        /// <summary>
        /// Same steps as the mystery shop exchange, but with the GemShopExchange action and
        /// payload.
        /// </summary>
        public static void GemShopExchangeRequest(int gid)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGemShopExchangeMessage>();
            log.request.gid = gid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GemShopExchange;
            msg.gemShopExchange = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion


		#region 商店角标

        /// <summary>
        /// The caller's Type is copied unchanged into iconType; no range check is made here.
        /// </summary>
        public static void ShopIndicatorRequest(int Type)
        {
			var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBClickRefreshIconMessage>();
			log.request.iconType = Type;

			var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ClickRefreshIcon;
			msg.clickRefreshIcon = log;

			App.HttpManager.Request(new HttpMsg(msg));
        }
		#endregion

        #region 重置商店物品，在各个商店商品界面上手动重置物品


        public static void MysterShopAutoRefreshRequest()
        {
            // The `as` cast yields null if the data system is not a DataSysUser. The user data and
            // its ViewUser must therefore be loaded before this call, or reading the id below
            // throws.
            var userData = App.Game.DataSysMgr.GetDataSys(DataSysType.DATA_USER) as DataSysUser;
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBMysteryAutoRefreshMessage>();
            // Only the current user's id is sent; the refresh itself is selected by the action.
            log.request.uid = userData.ViewUser.userInfo.id;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.MysteryAutoRefresh;
            msg.mysteryAutoRefresh = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        
        /// <summary>
        /// 手动刷新
        /// </summary>
        public static void MysteryShopRefreshRequest(bool useMojo)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBMysteryRefreshMessage>();
            // useMojo is copied into the request as given, with no local check of the player's
            // balance.
            log.request.useMojo = useMojo;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.MysteryRefresh;
            msg.mysteryRefresh = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        
        public static void GemShopRefreshRequest()
        {
            // Gem and crusade refreshes set no request fields here, so the action alone tells the
            // server what to do.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGemShopRefreshMessage>();
            
            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GemShopRefresh;
            msg.gemShopRefresh = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void CrusadeShopRefreshRequest()
        {
            // Same shape as the gem shop refresh, with the CrusadeShopRefresh action and payload.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBCrusadeShopRefreshMessage>();

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.CrusadeShopRefresh;
            msg.crusadeShopRefresh = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        public static void BuyDiamondItem(userconfigs.PBMojoPriceConf conf)
        {
            // The int payMethod is cast straight to the PurchaseType enum, which keeps its numeric
            // value; a number with no matching enum name still casts without error.
            ChannelDockingManager.Instance.LastPurchaseType = (ChannelDockingManager.PurchaseType) conf.payMethod;
            // Both the purchase type and the full item conf are stored before the order request
            // goes out, so they are in place by the time any response arrives.
            ChannelDockingManager.Instance.GetPurchaseManager().CurrentItemConf = conf;


            // The order request carries only the item's gid and the channel string from
            // GetCurrentChannel.
            MysteryShopGetOrderId(conf.gid, ChannelDockingManager.Instance.GetCurrentChannel());
        }


        private static void MysteryShopGetOrderId(int gid, string channel)
        {
            // This private helper is called only from BuyDiamondItem, which sets up the purchase
            // state first; it adds a CreatePaymentOrder request for gid and channel.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBCreatePaymentOrderMessage>();
            log.request.gid = gid;
            log.request.channel = channel;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.CreatePaymentOrder;
            msg.createPaymentOrder = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        //验收Receipt
        public static void VerifyAppStoreReceipt(string receipt)
        {
            // App Store receipts reuse the shared receipt path with the fixed source "appstore".
            VerifyPurchaseReceipt("appstore", receipt);
        }

        /// <summary>
        /// The source string and receipt text are sent as given, and the currency comes from
        /// ProductInfoManager.
        /// </summary>
        public static void VerifyPurchaseReceipt(string type, string receipt)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBPay3PartyReceiptMessage>();
            log.request.source = type;
			log.request.receipt = receipt;
			// PriceLocale is read when the request is built, so the request carries whatever value
			// it holds at that moment.
			log.request.currency = ProductInfoManager.Instance.PriceLocale;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.Pay3PartyReceipt;
            msg.pay3PartyReceipt = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void BattleShopExchangeRequest(int gid)
        {
            // Despite the method name, this sends the ArenaShopExchange action and payload for the
            // given gid.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBArenaShopExchangeMessage>();
            log.request.gid = gid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ArenaShopExchange;
            msg.arenaShopExchange = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void AllianceShopExchangeRequest(int gid)
        {
            // Alliance shop exchange follows the same single-gid pattern as the other shop
            // exchanges.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBAllianceShopExchangeMessage>();
            log.request.gid = gid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.AllianceShopExchange;
            msg.allianceShopExchange = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void CrusadeShopExchangeRequest(int gid)
        {
            // Crusade shop exchange, built the same way with its own action and payload.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBCrusadeShopExchangeMessage>();
            log.request.gid = gid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.CrusadeShopExchange;
            msg.crusadeShopExchange = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        #region 获取活动档期奖励

        public static void GetActivityRewardRequest(int activityId, int Value)
        {
            // This overload sends without a callback, which suits callers that do not need the
            // response here.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetActivityRewardMessage>();
            log.request.activityId = activityId;
            log.request.valueInt = Value;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GetActivityReward;
            msg.getActivityReward = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void SendGetActivityRewardRequest(int activityId, int Value,Action<PBBaseMessage, PBBaseMessage> callback)
        {
            // Same request as the overload above, but it goes through SendMessage so the caller's
            // callback receives the request and response.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetActivityRewardMessage>();
            log.request.activityId = activityId;
            log.request.valueInt = Value;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GetActivityReward;
            msg.getActivityReward = log;

            App.HttpManager.SendMessage(msg, callback);
        }

        public static void SendGetActivityRewardRequest(ActivityParams actParams, int activityId, int Value, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetActivityRewardMessage>();
            // This overload also attaches the caller's ActivityParams as otherParams, alongside
            // activityId and valueInt.
            log.request.otherParams = actParams;
            log.request.activityId = activityId;
            log.request.valueInt = Value;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GetActivityReward;
            msg.getActivityReward = log;

            App.HttpManager.SendMessage(msg, callback);
        }

		/// <summary>
		/// This variant separates success from error handling by wrapping the two callbacks in an
		/// HttpCallback.
		/// </summary>
		public static void SendGetActivityRewardRequestEx(ActivityParams actParams, int activityId, int Value, Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback)
		{
			var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetActivityRewardMessage>();
			log.request.otherParams = actParams;
			log.request.activityId = activityId;
			log.request.valueInt = Value;

			var msg = new PBBaseMessage();
			msg.action = PBBaseMessage.Action.GetActivityReward;
			msg.getActivityReward = log;

			App.HttpManager.SendMessage(msg, new HttpCallback(
				(PBBaseMessage req, PBBaseMessage resp) => {
					// Each wrapper checks its own callback for null, so a caller may pass null for
					// either or both without a null call.
					if (successCallback != null)
					{
						successCallback(req, resp);
					}
				},
				(PBBaseMessage req, PBBaseMessage resp) => {
					if (errorCallback != null)
					{
						errorCallback(req, resp);
					}
				}));
		}

        #endregion 领取活动档期奖励

        #region vip礼包

        public static void BuyVipRequest(int Level)
        {
            // The VIP level is sent as given, with no callback; SendBuyVipReward below is the
            // callback form of the same request.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBBuyVipRewardMessage>();
            log.request.vipLevel = Level;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.BuyVipReward;
            msg.buyVipReward = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }

        public static void SendBuyVipReward(int level, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            // Identical request to BuyVipRequest; only the delivery differs, through SendMessage
            // with the caller's callback.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBBuyVipRewardMessage>();
            log.request.vipLevel = level;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.BuyVipReward;
            msg.buyVipReward = log;

            App.HttpManager.SendMessage(msg, callback);
        }
        #endregion vip礼包

        #region 领取充值活动奖励
        public static void ChargeRewardRequest(string code)
        {
            // Despite the method name, this sends the GetActivationCodeReward action, with the
            // code string in actCode.
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBGetActivationCodeRewardMessage>();
            log.request.actCode = code;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.GetActivationCodeReward;
            msg.getActivationCodeReward = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion


        #region 购买限时商品
        public static void OnSaleBuyRequest(int activityId, long ruleId)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBOnSaleBuyMessage>();
            log.request.activityId = activityId;
            // The request field is an int, so ruleId is cast down; a value within int range passes
            // unchanged, e.g. 1024 stays 1024.
            log.request.ruleId = (int)ruleId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.BuyOnSaleItem;
            msg.buyOnSaleItem = log;

            App.HttpManager.Request(new HttpMsg(msg));
        }
        #endregion

        #region 玩家聊天购买发言时间
        public static void SendBuyColdDownRequest(long uid,Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBChatBuyColdDownMessage>();
            // The given uid is placed in the request, and the caller's callback receives the
            // response.
            log.request.uid = uid;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ChatBuyColdDown;
            msg.ChatBuyColdDown = log;

            App.HttpManager.SendMessage(msg, callback);
        }

        #endregion
        #region 召唤神器
        public static void SendPBArtifactLotteryMessageRequest(int type,bool isTen, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var log = HttpMessageBuilder.Instance.BuildCommonMessage<PBArtifactLotteryMessage>();
            // isTen is copied to isTenRecruite and type is copied unchanged; both go out in one
            // ArtifactLottery request.
            log.request.isTenRecruite = isTen;
            log.request.type = type;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.ArtifactLottery;
            msg.artifactLottery = log;

            App.HttpManager.SendMessage(msg, callback);
        }
        #endregion

    }
}
