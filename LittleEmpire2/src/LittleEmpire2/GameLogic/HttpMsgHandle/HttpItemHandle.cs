/*
 * Handles the server's replies to item requests: bag sorting, selling, equipment synthesis,
 * enhancement, decomposition and upgrades, gem synthesis, inlaying, unloading and decomposition,
 * gold finger use, and buying and using items. Each handler reads its own sub-message from the
 * PBBaseMessage and checks commonResponse.success. On success it usually rebuilds the item data
 * system's bag list first, then asks the affected frames to redraw, mostly through
 * CallWapperFunction and mostly only when GUIFrameMgr reports them active. Equipment on screen
 * lives in static viewEquip fields on the frames, which handlers re-read from the data system by
 * id. The three static callbacks are one-shot: a handler invokes one and then clears it.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    /// <summary>
    /// All members are static, so every handler shares the same three callback fields and the
    /// frames' static state.
    /// </summary>
    public class HttpItemHandle
    {

        /// <summary>
        /// Receives the whole fragment synthesis message when the server reports success, or null
        /// when it reports failure.
        /// </summary>
        public delegate void GemFragmentSynthesisHandler(PBgemFragmentSynthesisMessage message);

        /// <summary>装备分解完成后的回调</summary>
        public static System.Action<bool, List<view.PBViewReward>> EquipDecomposeCallback = null;

        /// <summary>
        /// Called as (true, reward) on success or (false, null) on failure by
        /// HandleGemDecomposeResponse, then set back to null, so it answers one response only.
        /// </summary>
        public static System.Action<bool, view.PBViewReward> GemDecomposeCallback = null;        

        /// <summary>
        /// One-shot like the decompose callbacks: HandleGemFragmentSynthesisResponse calls it once
        /// with the message or null, then clears it.
        /// </summary>
        public static GemFragmentSynthesisHandler gemFragmentSynthesisCallBack = null;

        /// <summary>
        /// On success the bag list is rebuilt before BagFrame is told to refresh, so the frame
        /// reads the new order. BagFrame is fetched without an IsActive check, so GetFrame must
        /// return an instance here.
        /// </summary>
        public static void HandleBagResortResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.resortBag;
            if (resortMsg.commonResponse.success == true)
            {

                DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                dataSys.ReBuildBagList();

                BagFrame bagFrame = (BagFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BagFrame);
                bagFrame.CallWapperFunction("RefreshBag", null);

            }
        }

        /// <summary>
        /// Same path as the resort handler but reads msg.itemSell. The bag list must be rebuilt
        /// before the refresh so sold items are already gone when BagFrame redraws. On failure
        /// nothing happens.
        /// </summary>
        public static void HandleSellBagItemResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.itemSell;
            if (resortMsg.commonResponse.success == true)
            {

                DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                dataSys.ReBuildBagList();

                BagFrame bagFrame = (BagFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BagFrame);
                bagFrame.CallWapperFunction("RefreshBag", null);

            }
        }

        /// <summary>
        /// Only the synthesized equipment's id from the response is forwarded. The bag list is not
        /// rebuilt here, and EquipFragmentFrame.Instance is used without checking whether the frame
        /// is active.
        /// </summary>
        public static void HandleEquipFragmentSynthesisResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.synthesisEquip;

            if (resortMsg.commonResponse.success == true)
            {
                EquipFragmentFrame.Instance.EquipFragmentSynthesisSuccess(resortMsg.response.id);
            }
        }

        /// <summary>
        /// Rebuilds the bag list, then updates the upgrade, choose, equip and bag frames, each only
        /// if it is active.
        /// </summary>
        public static void HandleEquipEnhanceResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.equipEnhance;
            if (resortMsg.commonResponse.success == true)
            {

                DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                dataSys.ReBuildBagList();

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipUpgradeFrame))
                {
                    // Swaps the frame's static equipment for the rebuilt copy with the same id, so
                    // the frames updated below see the enhanced stats. This needs
                    // EquipUpgradeFrame.viewEquip to be non-null here.
                    EquipUpgradeFrame.viewEquip = dataSys.GetEquip(EquipUpgradeFrame.viewEquip.id);

                    EquipUpgradeFrame equipUpgradeFrame = (EquipUpgradeFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipUpgradeFrame);
                    // Passes the frame's BatchViewEquip, not the single viewEquip, to the upgrade
                    // animation.
                    equipUpgradeFrame.CallWapperFunction("OnUpgradeFromServer", EquipUpgradeFrame.Instance.BatchViewEquip);

                    if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipChooseFrame))
                    {
                        EquipChooseFrame equipChooseFrame = (EquipChooseFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipChooseFrame);
                        equipChooseFrame.CallWapperFunction("UpdateItem", EquipUpgradeFrame.viewEquip);
                    }

                    if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipFrame))
                    {
                        EquipFrame equipFrame = (EquipFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipFrame);
                        equipFrame.CallWapperFunction("UpdateItem", EquipUpgradeFrame.viewEquip);
                    }
                }

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BagFrame))
                {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                }
            }
        }

        /// <summary>
        /// Unlike most handlers, this runs the callback for both outcomes. On failure the reward
        /// list is null, so the callback must check the flag before using it. The callback is
        /// cleared after one use, so a second response with no new callback does nothing. The bag
        /// list is not rebuilt here.
        /// </summary>
        public static void HandleEquipDecomposeResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.equipDecompose;

            if (EquipDecomposeCallback != null)
            {
                // The conditional keeps response.rewards from being read when the request failed.
                EquipDecomposeCallback(resortMsg.commonResponse.success, resortMsg.commonResponse.success ? resortMsg.response.rewards : null);
                EquipDecomposeCallback = null;
            }
        }

        /// <summary>
        /// The upgraded equipment comes straight from response.newEquip rather than from the data
        /// system. The information frame is initialised before Active so it opens showing the new
        /// item.
        /// </summary>
        public static void HandleEquipUpgradeMessageResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.equipUpgrade;
            if (resortMsg.commonResponse.success == true)
            {
                EquipInformationFrame.viewEquip = resortMsg.response.newEquip;
                EquipInformationFrame.Instance.CallWapperFunction("InitUI", EquipInformationFrame.viewEquip);

                App.Game.GUIFrameMgr.Active((int)GUIFrameID.EquipInformationFrame);

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipFrame))
                {
                    EquipFrame.Instance.CallWapperFunction("RefreshTable", null);
                }

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BagFrame))
                {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                }

                // Broadcast so listeners tracking the hero's battle readiness can recompute after
                // the equipment changed.
                App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateHeroToBattleIndicator"));
            }
        }

        /// <summary>
        /// Rebuilds the bag list and then notifies the gem stack frame. The equipment information
        /// frame re-initialises with its current viewEquip only while it is active.
        /// </summary>
        public static void HandleGemSynthesisResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.gemSynthesis;
            if (resortMsg.commonResponse.success == true)
            {

                DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);

                dataSys.ReBuildBagList();
                GemAcquireStatckFrame.Instance.CallWapperFunction("OnSynthesisSuccess", null);
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipInformationFrame))
                {
                    EquipInformationFrame.Instance.CallWapperFunction("InitUI", EquipInformationFrame.viewEquip);
                }

                if(App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.GemAcquireStatckFrame))
                {
                    GemAcquireStatckFrame.Instance.CallWapperFunction("OnSynthesisSuccess", null);
                }
            }
        }

        /// <summary>
        /// On success the order is: rebuild the bag list, refresh the frames that are open, then
        /// run the one-shot callback with the message. On failure only the callback runs, with
        /// null.
        /// </summary>
        public static void HandleGemFragmentSynthesisResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.gemFragmentSynthesis;
            if (resortMsg.commonResponse.success == true)
            {

                DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                dataSys.ReBuildBagList();

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipFragmentFrame))
                {
                    EquipFragmentFrame.Instance.Refresh();

                    // The success toast appears only when the equipment fragment frame is open;
                    // the other frames refresh silently.
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1049"), 0);
                }
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.GemAcquireStatckFrame))
                {
                    GemAcquireStatckFrame.Instance.CallWapperFunction("OnSynthesisSuccess", null);
                }
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipInformationFrame))
                {
                    EquipInformationFrame.Instance.CallWapperFunction("InitUI", EquipInformationFrame.viewEquip);
                }

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BagFrame))
                {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                }

                if (gemFragmentSynthesisCallBack != null)
                {
                    // Runs after the frame refreshes, so the callback sees the rebuilt bag data.
                    gemFragmentSynthesisCallBack(resortMsg);
                    gemFragmentSynthesisCallBack = null;
                }
            }
            else
            {
                if (gemFragmentSynthesisCallBack != null)
                {
                    gemFragmentSynthesisCallBack(null);
                    gemFragmentSynthesisCallBack = null;
                }
            }
        }

        /// <summary>
        /// After a successful inlay, every open equipment view is refreshed and a waiting tutorial
        /// step is advanced. EquipInformationFrame.viewEquip is dereferenced without a check, so it
        /// must be set before the inlay request.
        /// </summary>
        public static void HandleGemInlayResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.gemInlay;
            if (resortMsg.commonResponse.success == true)
            {

                DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                // Re-reads the equipment by id so the newly inlaid gem shows. The information
                // frame is fetched and redrawn whether or not it is active.
                EquipInformationFrame.viewEquip = dataSys.GetEquip(EquipInformationFrame.viewEquip.id);

                EquipInformationFrame equipInformationFrame = (EquipInformationFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipInformationFrame);
                equipInformationFrame.CallWapperFunction("InitUI", EquipInformationFrame.viewEquip);
                // Runs after InitUI so the tween plays on the updated attribute display.
                equipInformationFrame.CallWapperFunction("PlayInlayedGemAttTween", null);
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.GemInlayFrame))
                {
                    // GemInlayFrame keeps its own static equipment copy, which is refreshed the
                    // same way only while that frame is open.
                    GemInlayFrame.viewEquip = dataSys.GetEquip(GemInlayFrame.viewEquip.id);
                    GemInlayFrame.Instance.CallWapperFunction("InitUI", GemInlayFrame.viewEquip);
                }
                dataSys.ReBuildBagList();

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipChooseFrame))
                {
                    EquipChooseFrame equipChooseFrame = (EquipChooseFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipChooseFrame);
                    equipChooseFrame.CallWapperFunction("UpdateItem",GemInlayFrame.viewEquip);
                }

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipFrame))
                {
                    EquipFrame equipFrame = (EquipFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipFrame);
                    equipFrame.CallWapperFunction("UpdateItem", EquipInformationFrame.viewEquip);
                }

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BagFrame))
                {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                }

                // Advances the tutorial only when a guide is running and its arrow points at the
                // target named "Inlay". Any other guide step is left alone.
                if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Inlay")
                {
                    App.Game.NewbieGuideMgr.NextStep();
                }
                // Inlaying changes equipment stats, so battle readiness listeners are told to
                // recompute.
                App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateHeroToBattleIndicator"));
            }
        }

        /// <summary>
        /// The gem chooser is closed first. Which frame is then refreshed depends on the frame that
        /// opened the chooser, or the gem inlay screen that sent the unload, given by
        /// GemChooseFrame.SourceFrameId. Any other id refreshes none of them.
        /// </summary>
        public static void HandleGemUnInlayResponse(PBBaseMessage msg)
        {
            // GemChooseFrame.ViewEquip must be non-null because its id is read unconditionally
            // after the chooser closes.
            var resortMsg = msg.gemUnInlay;
            if (resortMsg.commonResponse.success == true)
            {
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.GemChooseFrame, false);

                DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                // The chooser's equipment is refreshed first because two of the cases below pass
                // it on as the up-to-date item.
                GemChooseFrame.ViewEquip = dataSys.GetEquip(GemChooseFrame.ViewEquip.id);
                switch (GemChooseFrame.SourceFrameId)
                {
                    case (int)GUIFrameID.EquipInlayFrame:
                        EquipInlayFrame.ViewEquip = dataSys.GetEquip(EquipInlayFrame.ViewEquip.id);
                        EquipInlayFrame equipInlayFrame = (EquipInlayFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipInlayFrame);
                        // The inlay frame gets its own refreshed static copy, and the chooser's
                        // copy is passed as the argument.
                        equipInlayFrame.CallWapperFunction("OnUnInlaySuccess", GemChooseFrame.ViewEquip);
                        break;
                    case (int)GUIFrameID.EquipInformationFrame:
                        EquipInformationFrame.viewEquip = dataSys.GetEquip(EquipInformationFrame.viewEquip.id);
                        EquipInformationFrame equipInformationFrame = (EquipInformationFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipInformationFrame);
                        // The information frame's static field is refreshed, yet InitUI receives
                        // the chooser's equipment, which holds the same id.
                        equipInformationFrame.CallWapperFunction("InitUI", GemChooseFrame.ViewEquip);
                       
                        break;
                    case (int)GUIFrameID.GemInlayFrame:
                        // Shares the chooser's refreshed object rather than looking it up again.
                        GemInlayFrame.viewEquip = GemChooseFrame.ViewEquip;
                        GemInlayFrame.Instance.CallWapperFunction("InitUI", GemInlayFrame.viewEquip);
                        break;
                    default:
                        break;
                }

                dataSys.ReBuildBagList();

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipFrame))
                {
                    EquipFrame equipFrame = (EquipFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.EquipFrame);
                    equipFrame.CallWapperFunction("UpdateItem", GemInlayFrame.viewEquip);
                }

                // Sent after the frames are updated so listeners see the equipment without the
                // gem.
                App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateHeroToBattleIndicator"));
                dataSys.ReBuildBagList();
            }
        }



        /// <summary>
        /// Always reports back through the one-shot callback when one is set: (true, reward) on
        /// success, (false, null) on failure. The bag list is not rebuilt here.
        /// </summary>
        public static void HandleGemDecomposeResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.gemDecompose;

            if (resortMsg.commonResponse.success == true)
            {

                if (GemDecomposeCallback != null)
                {
                    GemDecomposeCallback(true, resortMsg.response.reward);
                    GemDecomposeCallback = null;
                }
            }
            else
            {
                if (GemDecomposeCallback != null)
                {
                    GemDecomposeCallback(false, null);
                    GemDecomposeCallback = null;
                }
            }
        }

        /// <summary>
        /// Updates whichever of the gold finger info, shop and artifact enhance frames is open.
        /// </summary>
        public static void HandleGoldFingerResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.useGoldenFinger;
            if (resortMsg.commonResponse.success == true)
            {

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.GoldfingerInfoFrame))
                {

                    GoldfingerInfoFrame.Instance.Refresh();
                    // Reads only the first entry of response.golds, so the list must be non-empty
                    // whenever the gold finger frame is open. The total and multiplier are set
                    // after Refresh and before SetEffect, so the effect uses the new values.
                    GoldfingerInfoFrame.Instance.GoldTotal = resortMsg.response.golds[0].gold;
                    GoldfingerInfoFrame.Instance.Times = resortMsg.response.golds[0].multiple;
                    GoldfingerInfoFrame.Instance.SetEffect();

                }
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ShopFrame))
                {
                    // The shop stays on its current tab and is given a fixed item id rather than
                    // its selected index.
                    ShopFrame.Instance.Refresh(ShopFrame.Instance.CurrentTab, 50000007);
                }
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ArtifactEnhanceFrame))
                {
                    ArtifactEnhanceFrame.Instance.Refresh();
                }
            }
        }

        /// <summary>
        /// Routes a purchase result to the open UI. HttpItemSender.CurrentBuyItemGid is treated as
        /// the item this response is for. With the shop open, the shop refreshes and shows result
        /// tips. With it closed, a gold-only count view (other than for the reset or stamina item)
        /// shows gold tips. Anything else goes through a chain of per-frame checks. Failure does
        /// nothing.
        /// </summary>
        public static void HandleBuyItemResponse(PBBaseMessage msg)
        {
            var resortMsg = msg.itemBuy;

            if (resortMsg.commonResponse.success == true)
            {
                // Special case for one fixed gid bought from a common dialog while the shop is
                // closed. SetValue2 gets the owned unused count and SetValue1 gets the value from
                // CalSingleShopItemMojo. The checks below still run after this.
                if ((!App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ShopFrame)) && HttpItemSender.CurrentBuyItemGid == 50000063
                    && App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.CommonDialogFrame))
                {

                    DataSysShop dataSys = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
                    int totalMojo = dataSys.CalSingleShopItemMojo(50000063);

                    DataSysItem dataSy1 = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                    CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSy1.GetUnUsedItemCount(50000063).ToString());
                    CommonDialogFrame.Instance.CallWapperFunction("SetValue1", totalMojo.ToString());

                }

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ShopFrame))
                {

                    // Keeps the shop on the same tab and selected item, then shows the result
                    // tips. The other branches are skipped when the shop is open.
                    ShopFrame.Instance.Refresh(ShopFrame.Instance.CurrentTab, ShopFrame.Instance.chooseShopItemIndex);

                    ShopCountFrame.Instance.ShowBuyResultTips();
                }
                else
                {
                    // The gold tips path needs the count view's type to be ViewTypeForOnlyGold and
                    // the gid to be neither the instance reset item nor the stamina item.
                    // Otherwise the else branch checks each frame in turn.
                    if (ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForOnlyGold && HttpItemSender.CurrentBuyItemGid != App.Game.ConfigureMgr.Cfg.globalConf.instanceResetItemId
                        && HttpItemSender.CurrentBuyItemGid != App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
                    {
                   
                        ShopCountFrame.Instance.ShowBuyGoldTips();
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BistroLotteryFrame))
                        {
                            BistroLotteryFrame.Instance.CallWapperFunction("UpdateResourceUIValue", null);
                        }
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HERO_FRAGMENT_FRAME))
                        {
                   
                            DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                            // Shows how many of the just-bought item are now unused. The value
                            // from CalSingleShopItemMojo is refreshed only when the bought item is
                            // the stamina item.
                            CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSys.GetUnUsedItemCount(HttpItemSender.CurrentBuyItemGid).ToString());
                            if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
                            {
                   
                                DataSysShop dataSys1 = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
                                int totalMojo = dataSys1.CalSingleShopItemMojo(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
                                CommonDialogFrame.Instance.CallWapperFunction("SetValue1", totalMojo.ToString());
                            }
                        }
                    }
                    else
                    {
                        // The checks in this branch are independent, so several open frames can
                        // each be updated for one purchase.
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.CrossPvpEntryFrame))
                        {
                            CrossPvpEntryFrame.Instance.CallWapperFunction("InitCrossPvpEntry", null);
                        }
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ActivityFrame))
                        {
                            ActivityFrame.Instance.Refresh();
                        }
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.RAFFLE_BUY_DIALOG))
                        {
                   
                            DataSysItem dataSys2 = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                            CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSys2.GetUnUsedItemCount(HttpItemSender.CurrentBuyItemGid).ToString());
                        }

                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.TOGUILD_CONFIRM_DIALOG))
                        {
                   
                            DataSysItem dataSys3 = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                            CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSys3.GetUnUsedItemCount(HttpItemSender.CurrentBuyItemGid).ToString());
                        }

                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HERO_FRAGMENT_FRAME))
                        {
                   
                            DataSysItem dataSys4 = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                            CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSys4.GetUnUsedItemCount(HttpItemSender.CurrentBuyItemGid).ToString());
                            if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
                            {
                   
                                DataSysShop dataSys5 = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
                                int totalMojo = dataSys5.CalSingleShopItemMojo(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
                                CommonDialogFrame.Instance.CallWapperFunction("SetValue1", totalMojo.ToString());
                            }
                        }
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.POWER_BUY_DIALOG))
                        {
                            // For the power dialog the counts come from the configured power gid,
                            // not from CurrentBuyItemGid.
                            int powerShopGid = App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid;
                            DataSysShop dataSys7 = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
                            int totalMojo = dataSys7.CalSingleShopItemMojo(powerShopGid);
                            DataSysItem dataSys8 = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                            CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSys8.GetUnUsedItemCount(powerShopGid).ToString());
                            CommonDialogFrame.Instance.CallWapperFunction("SetValue1", totalMojo.ToString());
                        }
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.STAMINA_BUY_FRAME))
                        {
                            // For the stamina buy frame, the count is updated only if a common
                            // dialog is open. SetValue1 is still sent for the stamina item even
                            // without that check.
                            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.CommonDialogFrame))
                            {
                                DataSysItem dataSys9 = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                                CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSys9.GetUnUsedItemCount(HttpItemSender.CurrentBuyItemGid).ToString());
                            }
                            if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
                            {
                                DataSysShop dataSys10 = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
                                int totalMojo = dataSys10.CalSingleShopItemMojo(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
                                CommonDialogFrame.Instance.CallWapperFunction("SetValue1", totalMojo.ToString());
                            }
                        }
                        // Resets the talk data, updates the speaker item count and resends the
                        // pending message. The toast then depends on TalkFrame.IsSpeak. The return
                        // skips the item-buy and fallback checks below, so no second message
                        // appears.
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.TalkFrame))
                        {
                   
                            DataSysTalk dataSys = (DataSysTalk)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_TALK);
                            dataSys.Reset();

                            TalkFrame.Instance.Root.GetComponent<TalkFrameWrapper>().SetLabaNum();
                            TalkFrame.Instance.Root.GetComponent<TalkFrameWrapper>().OnSend();

                            if (TalkFrame.IsSpeak)
                            {
                                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1313"), 0);
                            }
                            else
                            {
                                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1312"), 0);
                            }
                            return;
                        }
                        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.COMMON_ITEM_BUY_FRAME))
                        {

                            // With a dialog open, reset items (normal or elite) get the text_971
                            // toast. Other items get result tips, plus SetValue1 for the stamina
                            // item. In every case SetValue2 then shows the new unused count.
                            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.CommonDialogFrame))
                            {
                                DataSysItem dataSy2 = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                                if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.instanceResetItemId
                                        || HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.instanceElitResetItem)
                                {
                                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_971"), 0);
                                }
                                else
                                {
                                    if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
                                    {
                                        DataSysShop dataSys6 = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
                                        int totalMojo = dataSys6.CalSingleShopItemMojo(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
                                        CommonDialogFrame.Instance.CallWapperFunction("SetValue1", totalMojo.ToString());
                                    }

                                    // ShopItemGid is set before ShowBuyResultTips so the tips
                                    // describe this purchase.
                                    ShopCountFrame.Instance.ShopItemGid = HttpItemSender.CurrentBuyItemGid;
                                    ShopCountFrame.Instance.ShowBuyResultTips();
                                }
                                CommonDialogFrame.Instance.CallWapperFunction("SetValue2", dataSy2.GetUnUsedItemCount(HttpItemSender.CurrentBuyItemGid).ToString());
                            }
                            else
                            {
                                // Without a dialog: reset items give the text_971 toast, stamina
                                // or power items give result tips, and any other gid gives the
                                // generic text_820 toast.
                                if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.instanceResetItemId
                                    || HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.instanceElitResetItem)
                                {
                                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_971"), 0);
                                }
                                else if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid ||
                                         HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid)
                                {
                                    ShopCountFrame.Instance.ShopItemGid = HttpItemSender.CurrentBuyItemGid;
                                    ShopCountFrame.Instance.ShowBuyResultTips();
                                }
                                else
                                {
                                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_820"), 0);
                                }
                            }
                        }
                        else if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HERO_FRAGMENT_FRAME)
                                 && HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.instanceResetItemId)
                        {
                            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_971"), 0);
                        }
                        else if (HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid ||
                                 HttpItemSender.CurrentBuyItemGid == App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid)
                        {
                            ShopCountFrame.Instance.ShopItemGid = HttpItemSender.CurrentBuyItemGid;
                            ShopCountFrame.Instance.ShowBuyResultTips();
                        }
                        else
                        {
                            UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_820"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// BagFrame.UseItemSuccessText must be set before the use request. With the bag or common
        /// item-buy frame open, a non-empty text shows either the reward frame (if the response
        /// generated rewards) or a toast, and the text is then cleared. With neither open, the text
        /// is only toasted. The stamina, talk and cross-PVP frames are refreshed afterwards, each
        /// only if open.
        /// </summary>
        public static void HandlePBItemUseMessage(PBBaseMessage msg)
        {
            var useMsg = msg.itemUse;
            if (useMsg.commonResponse.success == true)
            {

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BagFrame) || App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.COMMON_ITEM_BUY_FRAME))
                {
                    // An empty success text skips both the rewards frame and the toast, but the
                    // bag is still rebuilt below.
                    if (!String.IsNullOrEmpty(BagFrame.UseItemSuccessText))
                    {
                        if (useMsg.response.generateRewards.Count > 0)
                        {
                            ReceiveRewardFrame receiveReward = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame);
                            // Rewards are assigned before Active so the frame opens with them. For
                            // example, two generated rewards open this frame instead of showing
                            // the toast.
                            receiveReward.Rewards = useMsg.response.generateRewards;
                            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
                        }
                        else
                        {
                            UICommon.ShowToast(BagFrame.UseItemSuccessText, 0);
                        }
                    }
                    // Cleared here so the next use starts without leftover text.
                    BagFrame.UseItemSuccessText = string.Empty;

                    DataSysItem dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
                    dataSys.ReBuildBagList();

                    // The bag list is rebuilt even when only the common item-buy frame is open,
                    // but BagFrame is redrawn only when it is active itself.
                    if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BagFrame))
                    {
                        BagFrame bagFrame = (BagFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BagFrame);
                        bagFrame.CallWapperFunction("RefreshBag", null);
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(BagFrame.UseItemSuccessText))
                    {
                        
                        UICommon.ShowToast(BagFrame.UseItemSuccessText, 0);
                    }
                }
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ArtifactSynthesisFrame))
                {
                    ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshStamina", null);
                }
        
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.TalkFrame))
                {
                    // Same reset and resend as after buying a speaker item, so a message waiting
                    // on that item is sent.
                    DataSysTalk dataSys = (DataSysTalk)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_TALK);
                    dataSys.Reset();

                    TalkFrame.Instance.Root.GetComponent<TalkFrameWrapper>().SetLabaNum();
                    TalkFrame.Instance.Root.GetComponent<TalkFrameWrapper>().OnSend();
                }
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.CrossPvpEntryFrame))
                {
                    CrossPvpEntryFrame.Instance.CallWapperFunction("InitCrossPvpEntry", null);
                }
            }
        }
    }
}
