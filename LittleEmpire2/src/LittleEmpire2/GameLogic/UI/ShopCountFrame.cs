/*
 * Quantity picker that other frames configure before opening. They set ViewType and the two
 * callbacks on Instance, then call ShowShopCountFrame. That call stores the item id and purchase
 * ceiling and activates the frame, except for item 50000007, where BuyDiamondFrame opens instead.
 * On activation the wrapper repositions and initialises for ShopItemGid. DeActive drops both
 * callbacks, so a closed picker holds no reference to the frame that set them.
 */
using config;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using System;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    public class ShopCountFrame : GUIFrame
    {
        /// <summary>
        /// ShopFrame writes the first type for normal goods and the second when gold runs short;
        /// ShowBuyGoldTips resets ViewType back to the first.
        /// </summary>
        public static readonly int ViewTypeForShopGoods = 1;
        public static readonly int ViewTypeForOnlyGold = 2;
        public static readonly int ViewTypeForGemBatch = 3;

        public static ShopCountFrame Instance;
        public CallbackTwoInt CallbackClickConfirm;
        public CallbackOneInt CallbackNumberChange;
        public int ShopItemGid;
        public int ShopBuyNumber;
        public int MaxValue;
        public int SynthesisGemLevel;
        public int ViewType = ViewTypeForShopGoods;

        public ShopCountFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
            needResBarType = ENeedResBarType.eIgnore;
        }

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseShopCountMsg"), HandleCloseShopCountMsg);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseShopCountMsg"), HandleCloseShopCountMsg);
		}

        public override void Active()
        {
            base.Active();
            CallWapperFunction("RevisePosition");
            CallWapperFunction("InitShopItemCount", ShopItemGid);
        }

        public void HandleCloseShopCountMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.ShopCountFrame);
            App.SoundMgr.Play(AudioResources.bubble, false);
        }

        public override void DeActive()
        {
            base.DeActive();
            CallbackClickConfirm = null;
            CallbackNumberChange = null;
        }

        public void SetTotalCost(int cost)
        {
            CallWapperFunction("SetTotalCost", cost);
        }

        public void ShowBuyGoldTips()
        {
            PBItemConf itemConfig = App.Game.ConfigureMgr.GetItemConf(50000007);
            // The item's per-unit gold times ShopBuyNumber gives the toast value; 500 gold each
            // with 4 bought shows 2000.
            int add = itemConfig.gold * ShopBuyNumber;
            UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_738"), add.ToString()));
            // Restores the default, so the next opening is a goods purchase unless a caller sets
            // another type.
            ViewType = ViewTypeForShopGoods;
        }

        public void ShowBuyResultTips()
        {
            DataSysShop data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
            // If either lookup fails, the toast is skipped.
            if (null == data)
                return;
            PBStoreConf config = data.GetShopItemById(ShopItemGid);
            if (null == config)
                return;
            // The name comes from the store entry's itemGid, which is a separate value from the
            // store id ShopItemGid.
            string name = GlobalTypeExtension.GetName((GlobalType)config.itemGid, 0);
            UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_576"), ShopBuyNumber.ToString(), name));
        }

        /// <summary>
        /// Without an explicit argument, maxValue is Int32.MaxValue, so the count has no practical
        /// ceiling.
        /// </summary>
        public void ShowShopCountFrame(int shopItemGid, int maxValue = Int32.MaxValue)
        {
            // For item 50000007 this frame is not activated, but ViewType and the callbacks a
            // caller set beforehand stay in place.
            if (shopItemGid != 50000007)
            {
                ShopItemGid = shopItemGid;
                MaxValue = maxValue;
                App.Game.GUIFrameMgr.Active(GUIFrameID.ShopCountFrame);
            }
            else
            {
                App.Game.GUIFrameMgr.Active(GUIFrameID.BuyDiamondFrame);
            }
        }


        public delegate void CallbackTwoInt(int intValue, int intValue2);

        public delegate void CallbackOneInt(int intValue);
    }
}
