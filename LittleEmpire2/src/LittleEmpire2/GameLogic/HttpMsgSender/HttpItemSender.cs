/*
 * Builds and sends the item, bag, equipment, gem and red-envelope requests. Each method fills a
 * typed request from HttpMessageBuilder.Instance.BuildCommonMessage and wraps it in a
 * PBBaseMessage whose action matches the field it sets. It then either queues the message as an
 * HttpMsg via App.HttpManager.Request or passes it, with a per-call delegate, to
 * App.HttpManager.SendMessage. Some Request-style methods keep their callback in a static member
 * of HttpItemHandle, and the buy methods write CurrentBuyItemGid, so those static slots hold only
 * the latest call's values. SendPBItemUseMessage alone checks local user and config data first and
 * may return without sending.
 */
namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    using LittleEmpire2.Base.NetWork;
    using LittleEmpire2.GameLogic.HttpMsgHandle;
    using LittleEmpire2.GameLogic.UI;
    using rpc;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using view;

    /// <summary>
    /// In the paired overloads, the forms that take an Action&lt;PBBaseMessage, PBBaseMessage&gt;
    /// hand it to SendMessage, and the forms without one wrap the message in an HttpMsg for
    /// Request.
    /// </summary>
    public class HttpItemSender
    {
        /// <summary>
        /// Gid of the item in the most recent buy request; both buy methods overwrite it before
        /// sending, and nothing in this class reads it.
        /// </summary>
        public static int CurrentBuyItemGid;

        /// <summary>
        /// 发送背包整理的请求
        /// </summary>
        public static void SendBagResortRequset(int type)
        {
            PBResortBagMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBResortBagMessage>();
            // Only type 1 selects EQUIPMENT; any other value, for example 0 or 2, selects the ITEM
            // category.
            message.request.category = (type == 1) ? PBResortBagMessage.Category.EQUIPMENT : PBResortBagMessage.Category.ITEM;


            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_resortBag;
            msg.resortBag = message;

            HttpMsg httpMsg = new HttpMsg(msg, false);
            // The resort request takes no callback, and nothing in this method waits for or reads
            // the reply.
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 出售背包道具的请求
        /// </summary>
        public static void SendSellBagItemRequset(long id, int gid, int num)
        {
            PBItemSellMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBItemSellMessage>();
            // Both the owned-item id and the gid are sent, and num goes into count unchanged.
            message.request.userItemId = id;
            message.request.gid = gid;
            message.request.count = num;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_itemSell;
            msg.itemSell = message;

            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送装备碎片合成的请求
        /// </summary>
        /// <param name="gid"></param>
        public static void SendEquipFragmentSynthesisRequset(int gid)
        {
            PBSynthesisEquipMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBSynthesisEquipMessage>();
            message.request.gid = gid;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_synthesisEquip;
            msg.synthesisEquip = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            // This overload builds the same request as the one below but has no delegate, so the
            // message goes out wrapped in an HttpMsg.
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送装备碎片合成的请求
        /// </summary>
        /// <param name="gid"></param>
        public static void SendEquipFragmentSynthesisRequset(int gid, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBSynthesisEquipMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBSynthesisEquipMessage>();
            message.request.gid = gid;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_synthesisEquip;
            msg.synthesisEquip = message;
            // Same synthesis request as the overload above, but the delegate is passed to
            // SendMessage together with the message, and no HttpMsg is created.
            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 发送装备强化的请求
        /// </summary>
        /// <param name="equipID"></param>
        /// <param name="level"></param>
        public static void SendEquipEnhanceRequset(long id, int level, int addLevel = 0)
        {
            PBEquipEnhanceMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipEnhanceMessage>();
            message.request.key = id;
            message.request.level = level;
            // addLevel is sent as count; when it is left out, its default of 0 is sent.
            message.request.count = addLevel;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_equipEnhance;
            msg.equipEnhance = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送装备强化的请求
        /// </summary>
        /// <param name="equipID"></param>
        /// <param name="level"></param>
        public static void SendEquipEnhanceRequset(long id, int level, int addLevel, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBEquipEnhanceMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipEnhanceMessage>();
            message.request.key = id;
            message.request.level = level;
            message.request.count = addLevel;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_equipEnhance;
            msg.equipEnhance = message;
            // Same fields as the Request overload; here addLevel has no default, and the delegate
            // is passed to SendMessage.
            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        ///  发送装备分解的请求
        /// </summary>
        /// <param name="IDs"></param>
        public static void SendEquipDecomposeRequset(List<long> IDs, Action<bool, List<PBViewReward>> callback)
        {
            // The callback lives in one static member of HttpItemHandle, so a second decompose
            // request replaces the first one's callback.
            HttpItemHandle.EquipDecomposeCallback = callback;
            PBEquipDecomposeMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipDecomposeMessage>();
            // AddRange appends every id in the order of IDs, and an empty list sends an empty
            // idList.
            message.request.idList.AddRange(IDs);

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_equipDecompose;
            msg.equipDecompose = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        ///  发送装备升级的请求
        /// </summary>
        /// <param name="id"></param>
        public static void SendEquipUpgradeMessageRequset(long id)
        {
            PBEquipUpgradeMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipUpgradeMessage>();
            message.request.key = id;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_equipUpgrade;
            msg.equipUpgrade = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }


        /// <summary>
        /// 发送装备突破的请求
        /// </summary>
        /// <param name="key"></param>
        /// <param name="nextStar"></param>
        public static void SendEquipBreakOutRequset(long key, int nextStar, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBEquipBreakOutMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipBreakOutMessage>();
            message.request.key = key;
            message.request.nextStar = nextStar;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_equipBreakOut;
            msg.equipBreakOut = message;

            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 发送装备精炼的请求
        /// </summary>
        /// <param name="exKey"></param>
        /// <param name="key"></param>
        /// <param name="nextLevel"></param>
        public static void SendEquipRefineRequset(long exKey, long key, int nextLevel, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBEquipLegendUpgradeMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipLegendUpgradeMessage>();
            // Refining is sent as a legend-upgrade message: exKey goes into expendKey, next to the
            // equipment key and the target nextLevel.
            message.request.expendKey = exKey;
            message.request.key = key;
            message.request.nextLevel = nextLevel;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_equipLegendUpgrade;
            msg.equipLegendUpgrade = message;

            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 请求装备洗炼
        /// </summary>
        /// <param name="id"></param>
        public static void SendEquipResetRequset(long id, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBEquipResetMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipResetMessage>();
            message.request.id = id;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_equipReset;
            msg.equipReset = message;

            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 发送个人红包
        /// </summary>
        /// <param name="mojo"></param>
        /// <param name="receiverId"></param>
        public static void SendRedEnvelopeForPlayerRequset(int mojo, long receiverId, int itemGid, string wishes, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBRedEnvelopeForPlayerSendMessage>();
            // mojo, itemGid, receiverId and wishes are copied into the request without any checks.
            message.request.mojo = mojo;
            message.request.gid = itemGid;
            message.request.receiverId = receiverId;
            message.request.wishes = wishes;

            var msg2 = new PBBaseMessage();
            msg2.action = PBBaseMessage.Action.g_redEnvelopeForPlayerSend;
            msg2.redEnvelopeForPlayerSend = message;
            App.HttpManager.SendMessage(msg2,callback);
        }

        /// <summary>
        /// 获得个人红包
        /// </summary>
        public static void SendRedEnvelopeGetRequset(long PacketId, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBRedEnvelopeForPlayerOpenMessage>();
            message.request.id = PacketId;

            var msg2 = new PBBaseMessage();
            msg2.action = PBBaseMessage.Action.g_redEnvelopeForPlayerOpen;
            msg2.redEnvelopeForPlayerOpen = message;
            App.HttpManager.SendMessage(msg2, callback);
        }

        /// <summary>
        /// 发送军团红包
        /// </summary>
        public static void SendRedEnvelopeForAllianceSendRequset(long allianceId, int mojo, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBRedEnvelopeForAllianceSendMessage>();
            message.request.allianceId = allianceId;
            message.request.mojo = mojo;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_redEnvelopeForAllianceSend;
            msg.redEnvelopeForAllianceSend = message;
            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 获得军团红包
        /// </summary>
        public static void SendRedEnvelopeForAllianceOpenRequset(long PacketId, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBRedEnvelopeForAllianceOpenMessage>();
            message.request.id = PacketId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_redEnvelopeForAllianceOpen;
            msg.redEnvelopeForAllianceOpen = message;
            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 军团红包-拆开红包
        /// </summary>
        /// <param name="PacketId"></param>
        /// <param name="callback"></param>
        public static void SendRedEnvelopeForAllianceLotteryOpenRequset(long PacketId, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            // The lottery-open, lottery-view and open requests each send only the envelope id;
            // they differ only in the action and in the PBBaseMessage field they set.
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBRedEnvelopeForAllianceLotteryOpenMessage>();
            message.request.id = PacketId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_redEnvelopeForAllianceLotteryOpen;
            msg.redEnvelopeForAllianceLotteryOpen = message;
            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 军团红包-获取军团红包的列表
        /// </summary>
        /// <param name="PacketId"></param>
        /// <param name="callback"></param>
        public static void SendRedEnvelopeForAllianceGetLotteryViewRequset(long PacketId, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBRedEnvelopeForAllianceGetLotteryViewMessage>();
            message.request.id = PacketId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_redEnvelopeForAllianceGetLotteryView;
            msg.redEnvelopeForAllianceGetLotteryView = message;
            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 军团红包-得到所有的军团红包
        /// </summary>
        public static void SendRedEnvelopeForAllianceGetAllViewRequset(long allianceId, System.Action<PBBaseMessage, PBBaseMessage> callback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<PBRedEnvelopeForAllianceGetAllViewMessage>();
            message.request.allianceId = allianceId;

            var msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_redEnvelopeForAllianceGetAllView;
            msg.redEnvelopeForAllianceGetAllView = message;
            App.HttpManager.SendMessage(msg, callback);
        }

        /// <summary>
        /// 发送宝石合成的请求
        /// </summary>
        /// <param name="gid"></param>
        public static void SendGemSynthesisRequset(int gid)
        {
            PBGemSynthesisMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBGemSynthesisMessage>();
            message.request.gid = gid;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_gemSynthesis;
            msg.gemSynthesis = message;
            HttpMsg httpMessage = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMessage);
        }

        /// <summary>
        /// 发送宝石碎片合成的请求
        /// </summary>
        /// <param name="gid"></param>
        public static void SendGemFragmentSynthesisRequset(int gid, HttpItemHandle.GemFragmentSynthesisHandler callBack = null)
        {
            // The handler is stored even when it is null, so a call without one clears any handler
            // left by an earlier fragment synthesis request.
            HttpItemHandle.gemFragmentSynthesisCallBack = callBack;
            PBgemFragmentSynthesisMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBgemFragmentSynthesisMessage>();
            message.request.gid = gid;

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_gemFragmentSynthesis;
            msg.gemFragmentSynthesis = message;
            HttpMsg httpMessage = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMessage);
        }

        /// <summary>
        ///  发送装备镶嵌宝石的请求
        /// </summary>
        /// <param name="equipID"></param>
        public static void SendGemInlayRequset(long equipID, long gem, int slot)
        {

            PBGemInlayMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBGemInlayMessage>();
            message.request.equipId = equipID;
            // gemId and slot are lists; one entry is added to each, so the gem at index 0 pairs
            // with the slot at index 0.
            message.request.gemId.Add(gem);
            message.request.slot.Add(slot);

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_gemInlay;
            msg.gemInlay = message;

            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送装备卸载宝石的请求
        /// </summary>
        /// <param name="equipID"></param>
        public static void SendGemUnInlayRequset(long equipID, int slot)
        {
            PBGemUnInlayMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBGemUnInlayMessage>();
            message.request.equipId = equipID;
            // Only the equipment id and one slot entry are sent, with no gem id.
            message.request.slot.Add(slot);

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_gemUnInlay;
            msg.gemUnInlay = message;

            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送宝石分解的请求
        /// </summary>
        /// <param name="gemIDs"></param>
        public static void SendGemDecomposeRequest(List<int> gemIDs, List<int> gemCounts, System.Action<bool, view.PBViewReward> callback = null)
        {
            // Stored before sending in a static member; the default null replaces any earlier
            // callback.
            HttpItemHandle.GemDecomposeCallback = callback;

            PBGemDecomposeMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBGemDecomposeMessage>();
            // gid and gemCount are appended in the given order, so gemIDs[i] lines up with
            // gemCounts[i]; for example, ids [101, 102] with counts [3, 1] pair 101 with 3 and 102
            // with 1 by position.
            message.request.gid.AddRange(gemIDs);
            message.request.gemCount.AddRange(gemCounts);

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_gemDecompose;
            msg.gemDecompose = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// 发送购买道具的请求
        /// </summary>
        /// <param name="id"></param>
        /// <param name="level"></param>
        public static void SendBuyItemRequset(int id, int level, int count, long targetId = 0)
        {
            // Recorded before the request goes out and left in place afterward.
            CurrentBuyItemGid = id;
            PBItemBuyMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBItemBuyMessage>();
            message.request.gid = id;
            message.request.buyCount = count;
            message.request.level = level;
            // A targetId of 0 means no recipient: the flag is cleared and targetId is not assigned
            // here. Any nonzero id, such as 12345, sets both the flag and the value.
            if (targetId != 0)
            {
                message.request.targetIdSpecified = true;
                message.request.targetId = targetId;   //道具商城购买赠与逻辑
            }
            else {
                message.request.targetIdSpecified = false;
            }

            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_itemBuy;
            msg.itemBuy = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// Same purchase as SendBuyItemRequset but with no target: targetIdSpecified is always
        /// false, and the delegate goes to SendMessage instead of being wrapped in an HttpMsg.
        /// </summary>
        public static void SendBuyItemRequsetWithCallback(int id, int level, int count, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            CurrentBuyItemGid = id;
            PBItemBuyMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBItemBuyMessage>();
            message.request.gid = id;
            message.request.buyCount = count;
            message.request.level = level;
            message.request.targetIdSpecified = false;
            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_itemBuy;
            msg.itemBuy = message;
            App.HttpManager.SendMessage(msg, successCallback);
        }

        /// <summary>
        /// Always asks to use exactly one item; there is no count parameter.
        /// </summary>
        public static void GoldFingerRequset()
        {
            //寻宝活动使用道具
            PBUseGoldenFingerMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBUseGoldenFingerMessage>();
            message.request.count = 1;
            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_useGoldenFinger;
            msg.useGoldenFinger = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }

        /// <summary>
        /// Sends every entry of HeroInformationFrameWapper.MasterItemInfos for the given hero; if
        /// that collection is empty, empty gid and count lists are sent.
        /// </summary>
        public static void SendPBMasterItemUseMessage(long HeroId, Action<PBBaseMessage, PBBaseMessage> successCallback = null)
        {
            PBUseMasteryItemMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBUseMasteryItemMessage>();
            // 清除现有选择的道具
            message.request.gid.Clear();
            message.request.count.Clear();
            foreach (var masterItem in HeroInformationFrameWapper.MasterItemInfos)
            {
                // gid and count are added together for each entry, so the two lists stay aligned
                // by index.
                message.request.gid.Add(masterItem.Gid);
                message.request.count.Add(masterItem.Count);
            }
            message.request.heroId = HeroId;
            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_useMasteryItem;
            msg.useMasteryItem = message;
            App.HttpManager.SendMessage(msg, successCallback);
        }

        /// <summary>
        /// Checks locally that the owned item exists and has a config, and picks the success text
        /// from the config type. Only after that does it send the use request; any failed check
        /// returns without sending.
        /// </summary>
        public static void SendPBItemUseMessage(long Id, int Count, long targetId = 0)
        {
            #region 判断是否可以使用
            view.PBViewItem item = null;
            config.PBItemConf itemCof = null;
            DataSystem.DataSysUser dataSys = App.Game.DataSysMgr.GetDataSys(14) as DataSystem.DataSysUser;
            // A linear scan of the user's items that stops at the first item whose id equals Id.
            for (int i = 0; i < dataSys.ViewUser.items.Count; i++)
            {
                if (dataSys.ViewUser.items[i].id == Id)
                {
                    item = dataSys.ViewUser.items[i];
                    break;
                }
            }

            // Unknown item id: nothing is sent and no message is shown.
            if (item == null)
            {
                return;
            }
            itemCof = App.Game.ConfigureMgr.GetItemConf(item.gid);

            // Without a config for the item's gid there is no type to branch on, so the method
            // returns silently.
            if (itemCof == null)
            {
                return;
            }
            // Types 1 to 4 put the configured per-item amount times Count into the text; for
            // example, type 1 with sp 20 and Count 3 formats 60.
            if (itemCof.type == 1)
            {
                BagFrame.UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_527"), (itemCof.sp * Count));
            }
            else if (itemCof.type == 2)
            {
                BagFrame.UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_528"), (itemCof.power * Count));
            }
            else if (itemCof.type == 3)
            {
                BagFrame.UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_529"), (itemCof.gold * Count));
            }
            else if (itemCof.type == 4)
            {
                BagFrame.UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_530"), (itemCof.mojo * Count));
            }
            else if (itemCof.type == 5)
            {
                // Type 5 needs the item named by boxGid to be among the user's items; if it is
                // missing, a toast names that item and the request is not sent.
                LittleEmpire2.GameLogic.DataSystem.DataSysUser dataUser = (LittleEmpire2.GameLogic.DataSystem.DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
                view.PBViewItem viewItem = dataUser.GetItem(itemCof.boxGid);
                
                if (viewItem == null)
                {
                    config.PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(itemCof.boxGid);
                    // conf is fetched only to name the missing item, and that name is the single
                    // argument formatted into text_531.
                    UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_531"), MultilanguageMgr.GetMutiText(conf.nameId)));
                    return;
                }
                BagFrame.UseItemSuccessText = MultilanguageMgr.GetMutiText("use_item_get_new_item");
            }
            else if (itemCof.type == 6)
            {
                // Type 6 runs the same check as type 5, using boxKey instead of boxGid and
                // text_532 for the toast.
                LittleEmpire2.GameLogic.DataSystem.DataSysUser dataUser = (LittleEmpire2.GameLogic.DataSystem.DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
                view.PBViewItem viewItem = dataUser.GetItem(itemCof.boxKey);
                if (viewItem == null)
                {
                    config.PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(itemCof.boxKey);
                    UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_532"), MultilanguageMgr.GetMutiText(conf.nameId)));
                    return;
                }                
                BagFrame.UseItemSuccessText = MultilanguageMgr.GetMutiText("use_item_get_new_item");
            }
            else if (itemCof.type == 8)
            {
                // Type 8 gets its own fixed text; type 7 and any other value fall through to the
                // generic text below.
                BagFrame.UseItemSuccessText = MultilanguageMgr.GetMutiText("text_674");
            }
            else
            {
                BagFrame.UseItemSuccessText = MultilanguageMgr.GetMutiText("text_1581");
            }
            #endregion

            // Reached only when every check has passed, and BagFrame.UseItemSuccessText has
            // already been set for this use before the request is sent.
            PBItemUseMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBItemUseMessage>();
            message.request.userItemId = Id;
            message.request.count = Count;
            message.request.targetId = targetId == 0 ? 0 : (targetId);
            PBBaseMessage msg = new PBBaseMessage();
            msg.action = PBBaseMessage.Action.g_itemUse;
            msg.itemUse = message;
            HttpMsg httpMsg = new HttpMsg(msg, false);
            App.HttpManager.Request(httpMsg);
        }
    }
}
