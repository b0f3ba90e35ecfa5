/*
 * Shop screen with three tabs: Refresh(0), (1) and (2) are reached through the item, gift and
 * charge messages. It also provides purchase helpers that other code calls through Instance. A
 * purchase starts with GetMaxBuyNumber. A positive limit opens ShopCountFrame through
 * ShowCountFrame, with OnBuyNumberChange and OnConfirmBuy as the picker's callbacks; a zero or
 * negative limit shows a message instead. The chosen item id and index are kept in fields between
 * opening the picker and confirming, and confirmation checks mojo before sending the buy request
 * through HttpItemSender.
 */
using config;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System;
using System.Linq;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class ShopFrame : GUIFrame
    {
        public static ShopFrame Instance = null;
        public int CurrentTab = 0;
        /// <summary>
        /// Store id of the item open in the picker. OnBuyNumberChange prices this id and
        /// OnConfirmBuy buys it, so it must be set before the picker opens.
        /// </summary>
        private int chooseShopItemGid;
        /// <summary>
        /// Set to -1 by ShowBuyInfoFrame and DealInsufficientGold, to the message's index by a
        /// BuyShopItemMsg, and back to 0 by every Refresh.
        /// </summary>
        public int chooseShopItemIndex = 0;

        public ShopFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needResBarType = ENeedResBarType.eNeed;
        }

        /// <summary>
        /// Returns 0 for an unknown store id. When dailyQuantity is 0 the global shopMaxBuyCount
        /// applies, with no VIP bonus. Otherwise the result is the daily limit minus the recorded
        /// dailyCount plus the VIP bonus: a limit of 5 with 3 bought and a bonus of 2 gives 4, or 7
        /// when there is no record.
        /// </summary>
        public int GetMaxBuyNumber(int shopItemGid)
        {
            DataSysShop data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
            PBStoreConf config = data.GetShopItemById(shopItemGid);
            if (null == config)
                return 0;
            //计算掉vip加成的限购数量
            PBViewUserBuyRecord record = data.GetBuyRecord(shopItemGid);
            // 次数限购
            if (config.dailyQuantity == 0)
                return App.Game.ConfigureMgr.Cfg.globalConf.shopMaxBuyCount;
            else if (record == null)
                return config.dailyQuantity + GetVipAddBuyNum(shopItemGid);
            else
                return config.dailyQuantity - record.dailyCount + GetVipAddBuyNum(shopItemGid);
        }

        /// <summary>
        /// Reads the VIP config for the user's current VIP level and picks the extra-allowance
        /// field matching the store id. Unlisted ids, or a missing VIP config, add 0.
        /// </summary>
        private int GetVipAddBuyNum(int shopItemGid)
        {
             int addNum=0;
            DataSysUser userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            PBVipConf vipConf = App.Game.ConfigureMgr.GetVipConf(userData.ViewUser.vip.vipLevel);
            if (vipConf == null)
                return addNum;
            switch (shopItemGid)
            {
                case 50000007:
                     addNum=vipConf.goldenTouchCount;
                    break;
                case 50000063:
                    addNum = vipConf.rumCount;
                    break;
                case 50000062:
                    addNum = vipConf.drumstickCount;
                    break;
                case 50000021:
                    addNum = vipConf.goldBoxCount;
                    break;
                case 50000011:
                    addNum = vipConf.copperBoxCount;
                    break;
                case 50000018:
                    addNum = vipConf.xpCheeseCount;
                    break;
                case 50000053:
                    addNum = vipConf.masteryItemCount;
                    break;
                default:
                    addNum = 0;
                    break;
            }
            return addNum;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseShopMsg"), HandleCloseShopMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ShopChargeMsg"), HandleShopChargeMsg); 
            mgr.RegisterHandler(SysUtil.StringToHash("ShopGiftMsg"), HandleShopGiftMsg); 
            mgr.RegisterHandler(SysUtil.StringToHash("ShopItemMsg"), HandleShopItemMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("BuyShopItemMsg"), HandleShopBuyMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseShopMsg"), HandleCloseShopMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ShopChargeMsg"), HandleShopChargeMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ShopGiftMsg"), HandleShopGiftMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ShopItemMsg"), HandleShopItemMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("BuyShopItemMsg"), HandleShopBuyMsg);
        }

        public override void Active()
        {
            base.Active();
            // Every activation opens on tab 0, whichever tab was shown before.
            Refresh(0);
        }

        private void HandleShopChargeMsg(GUIMsg msg)
        {
            // Asking for the tab already shown does nothing, so the wrapper is not refreshed and
            // chooseShopItemIndex is kept.
            if (this.CurrentTab == 2)
                return;
            Refresh(2);
        }

        private void HandleShopGiftMsg(GUIMsg msg)
        {
            if (this.CurrentTab == 1)
                return;
            Refresh(1);
        }

        private void HandleShopItemMsg(GUIMsg msg)
        {
            if (CurrentTab == 0)
            {
                return;
            }
            Refresh(0);
        }

        /// <summary>
        /// On a shortfall this runs DealInsufficientMojo before returning false; HasEnoughMojoEx
        /// only reports.
        /// </summary>
        public bool HasEnoughMojo(int mojoCost, string showTips = null)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            if (data.ViewUser.mojo >= mojoCost)
            {
                return true;
            }
            DealInsufficientMojo();
            return false;
        }

        public bool HasEnoughMojoEx(int mojoCost)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            if (data.ViewUser.mojo >= mojoCost)
                return true;
            return false;
        }
        /// <summary>
        /// Same pattern for gold: a shortfall runs DealInsufficientGold, while HasEnoughGoldEx has
        /// no side effect.
        /// </summary>
        public bool HasEnoughGold(int goldCost, string showTips = null)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            if (data.ViewUser.gold >= goldCost)
            {
                return true;
            }
            DealInsufficientGold();
            return false;
        }
        public bool HasEnoughGoldEx(int goldCost)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            if (data.ViewUser.gold >= goldCost)
            {
                return true;
            }
            return false;
        }
        public void DealInsufficientMojo()
        {
            UICommon.ToBuyDiamond();
        }

        public void DealInsufficientGold()
        {
            // This is the id that ShowShopCountFrame redirects, so a positive limit here activates
            // BuyDiamondFrame. A toast appears once the allowance is used up.
            int shopGrodId = 50000007;
            int maxBuyNumber = GetMaxBuyNumber(shopGrodId);
            if (maxBuyNumber > 0)
            {
                ShowCountFrame(ShopCountFrame.ViewTypeForOnlyGold, shopGrodId, -1,maxBuyNumber);
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1904"));
            }

        }

        public void ShowBuyInfoFrame(int type, int shopItemGid)
        {
            int maxBuyNumber = GetMaxBuyNumber(shopItemGid);

            if (maxBuyNumber > 0)
            {
                ShowCountFrame(type, shopItemGid, -1, maxBuyNumber);
            }
            else
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_577"));
            }
        }

        /// <summary>
        /// ViewType and both callbacks are set before ShowShopCountFrame activates the picker, so
        /// they are in place when its Active runs.
        /// </summary>
        private void ShowCountFrame(int type, int shopItemGid, int index, int maxBuyNumber)
        {
            ShopCountFrame.Instance.ViewType = type;
            ShopCountFrame.Instance.CallbackClickConfirm = new ShopCountFrame.CallbackTwoInt(this.OnConfirmBuy);
            ShopCountFrame.Instance.CallbackNumberChange = new ShopCountFrame.CallbackOneInt(this.OnBuyNumberChange);
            this.chooseShopItemGid = shopItemGid;
            this.chooseShopItemIndex = index;
            ShopCountFrame.Instance.ShowShopCountFrame(shopItemGid, maxBuyNumber);
        }

        private void HandleShopBuyMsg(GUIMsg msg)
        {
            BuyShopItemMsg quickMsg = msg as BuyShopItemMsg;

            int maxBuyNumber = GetMaxBuyNumber(quickMsg.Id);
            if (maxBuyNumber > 0)
                ShowCountFrame(ShopCountFrame.ViewTypeForShopGoods, quickMsg.Id, quickMsg.Index, maxBuyNumber);
            else
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_577"));
        }

        private void OnBuyNumberChange(int wantBuyNumber)
        {
            DataSysShop data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
            // Recomputes the mojo cost of wantBuyNumber units of the chosen item and pushes it to
            // the picker's total display.
            int totalCost = data.CalMultiShopItemMojo(chooseShopItemGid, wantBuyNumber);
            ShopCountFrame.Instance.SetTotalCost(totalCost);
            App.SoundMgr.Play(AudioResources.clickbutton, false);
        }

        private void OnConfirmBuy(int amount, int totalCost)
        {
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // A mojo shortfall takes the DealInsufficientMojo path and sends nothing. Otherwise
            // the request carries the chosen store id and amount, with 0 for the two other
            // arguments.
            if (HasEnoughMojo(totalCost))
            {
                HttpItemSender.SendBuyItemRequset(this.chooseShopItemGid, 0,
                    amount, 0);
            }
        }

        private void HandleCloseShopMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.ShopFrame);
            App.SoundMgr.Play(AudioResources.bubble, false);
        }

        public void Refresh(int Category, int Idx = 0)
        {
            CurrentTab = Category;
            // The ShopFrameWrapper on root redraws the given category at index Idx, and only after
            // that is chooseShopItemIndex reset.
            root.GetComponent<ShopFrameWrapper>().RefreshCategory(Category, Idx);
            chooseShopItemIndex = 0;
        }
    }
}
