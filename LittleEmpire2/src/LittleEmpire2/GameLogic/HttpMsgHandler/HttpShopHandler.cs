/*
 * Static handlers for shop purchase, shop refresh, payment and reward-claim responses, each
 * reading its own sub-message from a PBBaseMessage and branching on commonResponse.success. Shop
 * exchange handlers show the "text_669" message box and then refresh a shop frame. Refresh
 * handlers for the mystery, gem and crusade shops all call the same MysteryShopFrame method.
 * Reward handlers first pass the common response to CommonResponseHandle.Handle, refresh whichever
 * related frames are open, and hand the reward list to ReceiveRewardFrame before opening it. Shop
 * and payment failures are ignored, while reward failures show the server error code through
 * ShowNetErrorCode.
 */
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgHandle;
using rpc;
using System.Collections.Generic;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.HttpMsgHandler
{
    /// <summary>
    /// 神秘たくしー操作クラス
    /// </summary>
    public class HttpShopHandler
    {
        //PBMysteryExchangeRequest 神秘たくしー購入時HTTPメッセージハンドル
        public static void HandleMysteryShopExchangeResponse(PBBaseMessage msg)
        {
            PBMysteryExchangeMessage mysteryExchangeMsg = msg.mysteryExchange;

            if (mysteryExchangeMsg.commonResponse.success)
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_669"));

                MysteryShopFrame.Instance.RefreshSingleItemStatus();
            }
            else
            {
            }

        }

        //PBGemShopExchangeRequest 宝石店購入時HTTPメッセージハンドル
        public static void HandleGemShopExchangeResponse(PBBaseMessage msg)
        {
            // The gem shop result also refreshes the item state in MysteryShopFrame, the same call
            // the mystery exchange uses.
            PBGemShopExchangeMessage GemShopExchangeMsg = msg.gemShopExchange;

            if (GemShopExchangeMsg.commonResponse.success)
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_669"));

                MysteryShopFrame.Instance.RefreshSingleItemStatus();
            }
            else
            {
            }

        }

        //PBMysteryAutoRefreshRequest　神秘たくしーAuto更新ハンドル 
        public static void HandleMysteryShopAutoRefereshResponse(PBBaseMessage msg)
        {
            PBMysteryAutoRefreshMessage mysteryAutoRefreshMsg = msg.mysteryAutoRefresh;
            if (mysteryAutoRefreshMsg.commonResponse.success)
            {
                // An automatic refresh calls AutoRefreshMysteryShopFrame, while the requested
                // refreshes below call ShowMysteryShopFrame.
                MysteryShopFrame.Instance.AutoRefreshMysteryShopFrame();
            }
            else
            {
            }
        }

        //PBMysteryRefreshRequest 神秘たくしー更新時HTTPメッセージハンドル 
        public static void HandleMysteryShopRefereshResponse(PBBaseMessage msg)
        {
            PBMysteryRefreshMessage mysteryRefreshMsg = msg.mysteryRefresh;
            if (mysteryRefreshMsg.commonResponse.success)
            {
                MysteryShopFrame.Instance.ShowMysteryShopFrame();
            }
            else
            {
            }
        }

        //PBGemShopRefreshRequest 宝石店更新時HTTPメッセージハンドル 
        public static void HandleGemShopRefereshResponse(PBBaseMessage msg)
        {
            PBGemShopRefreshMessage gemShopRefreshMsg = msg.gemShopRefresh;
            if (gemShopRefreshMsg.commonResponse.success)
            {
                // The gem shop refresh redraws through MysteryShopFrame, the same as the mystery
                // and crusade refreshes.
                MysteryShopFrame.Instance.ShowMysteryShopFrame();
            }
        }

        //PBCrusadeShopRefreshRequest　十字軍ショップ更新時HTTPメッセージハンドル 
        public static void HandleCrusadeShopRefereshResponse(PBBaseMessage msg)
        {
            PBCrusadeShopRefreshMessage CrusadeShopRefreshMsg = msg.crusadeShopRefresh;
            if (CrusadeShopRefreshMsg.commonResponse.success)
            {
                MysteryShopFrame.Instance.ShowMysteryShopFrame();
            }
        }

        //PBShopIndicatorRequest　神秘たくしー表示要求の結果
        public static void HandleShopIndicatorResponse(PBBaseMessage msg)
        {

        }

        //PBCreatePaymentOrderRequest HTTPメッセージハンドル
        public static void HandleMysteryShopGetOrderIdResponse(PBBaseMessage msg)
        {
            PBCreatePaymentOrderMessage temp = msg.createPaymentOrder;
            // On failure no order id is stored and no purchase starts.
            if (temp.commonResponse.success)
            {
                //受信されたOrderIdを記録し、移動端末が購入を実行
                ChannelDockingManager.Instance.GetPurchaseManager().CurrentOrderId = temp.response.orderId;
                // The order id is stored on the purchase manager before Purchase is called, so the
                // purchase runs against the order the server just created.
                ChannelDockingManager.Instance.GetPurchaseManager().Purchase();

            }
        }

        //PBPay3PartyReceiptRequest HTTPメッセージハンドル
        public static void HandleMysteryShopVerifyAppStoreReceiptResponse(PBBaseMessage msg)
        {
            PBPay3PartyReceiptMessage temp = msg.pay3PartyReceipt;
            // Both the success and failure branches are empty.
            if (temp.commonResponse.success)
            {           

            }
            else
            {
            }
        }

        //PBArenaShopExchangeRequest　戦場ショップ購入時HTTPメッセージハンドル
        public static void HandleBattleShopExhcangeResponse(PBBaseMessage msg)
        {
            PBArenaShopExchangeMessage battleShopExchangeMsg = msg.arenaShopExchange;

            if (battleShopExchangeMsg.commonResponse.success)
            {
                //メッセージ表示
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_669"));

                // ShopType picks the refresh: 1 refreshes the battle shop, 2 the alliance shop,
                // and any other value shows only the message box.
                if (ArenaShopFrame.Instance.ShopType == 1)
                    ArenaShopFrame.Instance.RefreshBattleShopExchange();
                else if (ArenaShopFrame.Instance.ShopType == 2)
                    ArenaShopFrame.Instance.RefreshAllianceShopExchange();
            }
        }

        //PBAllianceShopExchangeRequest　盟約ショップ購入時HTTPメッセージハンドル
        public static void HandleAllianceShopExhcangeResponse(PBBaseMessage msg)
        {
            PBAllianceShopExchangeMessage allianceShopExchangeMsg = msg.allianceShopExchange;

            if (allianceShopExchangeMsg.commonResponse.success)
            {
                //メッセージ表示
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_669"));

                // Unlike the battle handler, this one refreshes the alliance shop without checking
                // ShopType.
                ArenaShopFrame.Instance.RefreshAllianceShopExchange();
            }
        }

        //PBCrusadeShopExchangeRequest　十字軍ショップ購入時HTTPメッセージハンドル
        public static void HandleCrusadeShopExhcangeResponse(PBBaseMessage msg)
        {
            PBCrusadeShopExchangeMessage CrusadeShopExchangeMsg = msg.crusadeShopExchange;

            if (CrusadeShopExchangeMsg.commonResponse.success)
            {
                //メッセージ表示
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_669"));

                MysteryShopFrame.Instance.ShowMysteryShopFrame();

                // The crusade coin display is refreshed through a call by name with a null
                // argument, after the shop frame is redrawn.
                CrusadeFrame.Instance.CallWapperFunction("RefreshCrusadeCoin", null);
            }
        }

        //PBGetActivityRewardRequest HTTPメッセージハンドル
        public static void HandleGetActivityRewardResponse(PBBaseMessage msg)
        {
            PBGetActivityRewardMessage temp = msg.getActivityReward;
            if (temp.commonResponse.success)
            {
                // The common response is handled before any frame is refreshed, so the redrawn
                // frames read updated values.
                CommonResponseHandle.Handle(temp.commonResponse, false);
                // Each frame check is separate, so every open frame among these is updated.
                if(App.Game.GUIFrameMgr.IsActive(GUIFrameID.FundFrame))
                {
                    FundFrame.Instance.Refresh();
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ActivityFrame))
                {
                    ActivityFrame.Instance.CallWapperFunction("RefreshActivityIcon",false);
                    ActivityFrame.Instance.Refresh();
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ActivityVIPRewardFrame))
                {
                    ActivityVIPRewardFrame.Instance.CallWapperFunction("InitVipRewards");

                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AccountLoginFrame))
                {
                    // If the login frame is open, it is closed and the main UI values are updated.
                    App.Game.GUIFrameMgr.DeActive(GUIFrameID.AccountLoginFrame, false);
                    MainUIFrame.Instance.UpdateMainUIValue();
                }
                if (temp.response!=null)
                {
                    ReceiveRewardFrame rwFrame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
                    // The reward list comes from the response; when VIP extra rewards are present
                    // they are appended to rwFrame.Rewards and the title becomes "text_570".
                    rwFrame.Rewards =  temp.response.reward;
                    if (temp.response.vipExtraReward != null)
                    {
                        rwFrame.Rewards.AddRange(temp.response.vipExtraReward);
                        ReceiveRewardFrame.Instance.SetTitle(MultilanguageMgr.GetMutiText("text_570"));
                    }
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
                }
                // The reward sound plays on every success, even when the response carries no
                // rewards.
                App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.reward, false, false, 1.0f);
            }
            else
            {
                // A failed claim shows the server's error code.
                UICommon.ShowNetErrorCode(temp.commonResponse);
            }
        }
        //****Vipプレゼント
        //PBBuyVipRewardRequest HTTPメッセージハンドル
        public static void HandleBuyVipGiftResponse(PBBaseMessage msg)
        {
            PBBuyVipRewardMessage tempMsg = msg.buyVipReward;
            if (tempMsg.commonResponse.success)
            {
                CommonResponseHandle.Handle(tempMsg.commonResponse, false);
                // Rewards are shown only while VipInfoFrame is open; with it closed the common
                // response is still handled but no reward frame appears.
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.VipInfoFrame))
                {
                    VipInfoFrame.Instance.SetCurVipInfo();
                    if (tempMsg.response != null)
                    {
                        ReceiveRewardFrame rwFrame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
                        rwFrame.Rewards =  tempMsg.response.reward;
                        App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
                    }
                }
            }
            else
            {
                UICommon.ShowNetErrorCode(tempMsg.commonResponse);
            }
        }
        //コード入力報酬PBGetActivationCodeRewardRequest
        public static void HandleChargeRewardResponse(PBBaseMessage msg)
        {
            PBGetActivationCodeRewardMessage message = msg.getActivationCodeReward;
            if (message.commonResponse.success)
            {
                CommonResponseHandle.Handle(message.commonResponse, false);
                // The code-entry frame is closed before the reward frame opens.
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.ChargeRewardFrame, false);
                if (message.response!=null)
                {
                    ReceiveRewardFrame receiveRw = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
                    receiveRw.Rewards = message.response.reward;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
                }

            }
            else
            {
                UICommon.ShowNetErrorCode(message.commonResponse);
            }
        }

        //OnSale
        // PBOnSaleBuyRequest HTTPメッセージハンドル
        public static void HandleOnSaleBuyResponse(PBBaseMessage msg)
        {
            PBOnSaleBuyMessage temp = msg.buyOnSaleItem;
            if (temp.commonResponse.success)
            {
                CommonResponseHandle.Handle(temp.commonResponse, false);
                // The activity refresh and the "text_820" message box run only when the response
                // body is present; the common response is handled either way.
                if (temp.response != null)
                {
                    if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ActivityFrame))
                    {
                        ActivityFrame.Instance.Refresh();
                    }
                    UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_820"));
                }
            }
            else
            {
                // A failed purchase shows the server's error code.
                UICommon.ShowNetErrorCode(temp.commonResponse);
            }
        }
    }
}
