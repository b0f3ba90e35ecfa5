/*
 * Modal shop frame with three modes chosen by ShopType, whose values 1, 2 and 3 match the
 * ArenaShop, AllianceShop and WarShop constants. Refresh runs on every activation and picks the
 * wrapper's matching shop-list init function. The three Refresh...Exchange methods let other code
 * call the wrapper's RefreshBuy functions. The close message deactivates frame 140 and plays a
 * sound. The coin-info message shows a localized description dialog for modes 1 and 2.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;
namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 声望商店界面
    /// </summary>
    internal class ArenaShopFrame : GUIFrame
    {
        public int BattleShopItemId = -1;
        /// <summary>
        /// Defaults to 1, so a frame opened without setting it runs the InitShopItemList branch.
        /// </summary>
        public int ShopType = 1;
        public static ArenaShopFrame Instance = null;

        public const int ArenaShop = 1;
        public const int AllianceShop = 2;
        public const int WarShop = 3;

        public ArenaShopFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseArenaShopMsg"), this.HandleCloseArenaShopMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OnCoinAboutMsg"), this.HandleOnCoinAboutMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseArenaShopMsg"), this.HandleCloseArenaShopMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("OnCoinAboutMsg"), this.HandleOnCoinAboutMsg);
        }

        private void HandleCloseArenaShopMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(140);
            App.SoundMgr.Play(AudioResources.bubble, false, false, 1);
        }

        private void HandleOnCoinAboutMsg(GUIMsg msg)
        {
            if (this.ShopType ==  1)
            {
                // Replace turns each literal backslash-n in the localized text into a real
                // newline, so "A\nB" written with a literal backslash becomes two lines.
                string desc = MultilanguageMgr.GetMutiText("text_1495").Replace("\\n", "\n");
                DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
            }
            else if (this.ShopType == 2)
            {
                string desc = MultilanguageMgr.GetMutiText("text_1496").Replace("\\n", "\n");
                DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
            }
            else if (this.ShopType == 3)
            {
            }
        }

        public override void Active()
        {
            base.Active();
            this.Refresh();
        }

        /// <summary>
        /// Public entry point for outside code. It does not rerun the full list init.
        /// </summary>
        public void RefreshBattleShopExchange()
        {
            this.CallWapperFunction("RefreshBuyBattleShopItem", null);
        }

        public void RefreshAllianceShopExchange()
        {
            this.CallWapperFunction("RefreshBuyAllianceShopItem", null);
        }

        public void RefreshCrusadeShopExchange()
        {
            this.CallWapperFunction("RefreshBuyCrusadeShopItem", null);
        }

        public void Refresh()
        {
            // Reads ShopType through the static Instance. A ShopType outside 1 to 3 makes no
            // wrapper call, so no list init runs.
            if (Instance.ShopType == 1)
            {
                this.CallWapperFunction("InitShopItemList", null);
            }
            else if (Instance.ShopType == 2)
            {
                this.CallWapperFunction("InitAllianceShopItemList", null);
            }
            else if (Instance.ShopType == 3)
            {
                this.CallWapperFunction("InitWarShopItemList", null);
            }
        }
    }
}
