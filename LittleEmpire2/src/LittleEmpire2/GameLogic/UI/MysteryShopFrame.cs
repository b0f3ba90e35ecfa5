/*
 * One modal shop frame serves two shops, chosen by IsGemShop: the mystery shop, and a gem shop
 * whose refresh is paid in crusade coin. ShowMysteryShopFrame first requests an automatic refresh
 * when the shop data says one is due. It then re-initialises the wrapper if the frame is already
 * open, or activates the frame otherwise. The refresh button either spends a held item directly or
 * shows a cost dialog whose price comes from a per-day cost list. After that dialog, a request is
 * sent only when the player confirms and has enough balance.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.GameState;
using userconfigs;
using config;
using rpc;

namespace LittleEmpire2.GameLogic.UI
{
    class MysteryShopFrame : GUIFrame
    {
        public static MysteryShopFrame Instance = null;
        public int MysteryShopItemId = 0;
        public int GemItemId = 0;
        /// <summary>
        /// Selects which shop is shown. Set it before ShowMysteryShopFrame or activation, because
        /// both branch on it.
        /// </summary>
        public bool IsGemShop;

        public MysteryShopFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("MysterShopClose"), HandleMysteryCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("MysterShopRefresh"), HandleClickRefreshMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OnShopCoinAboutMsg"), HandleOnShopCoinAboutMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MysterShopClose"), HandleMysteryCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MysterShopRefresh"), HandleClickRefreshMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnShopCoinAboutMsg"), HandleOnShopCoinAboutMsg);
        }

        /// <summary>
        /// Shows the help text for the current shop's currency, with the text key chosen by
        /// IsGemShop. Literal "\n" sequences in the text become real newlines.
        /// </summary>
        void HandleOnShopCoinAboutMsg(GUIMsg msg)
        {
            if (IsGemShop)
            {
                string hintText = MultilanguageMgr.GetMutiText("text_1494").Replace("\\n", "\n");
                DescriptionDialogFrame.Instance.ShowDescriptionDialog(hintText, string.Empty);
            }
            else
            {
                string hintText = MultilanguageMgr.GetMutiText("text_1803").Replace("\\n", "\n");
                DescriptionDialogFrame.Instance.ShowDescriptionDialog(hintText, string.Empty);
            }
        }

        /// <summary>
        /// Does nothing while the frame is closed, so callers do not need to check whether it is
        /// shown.
        /// </summary>
        public void AutoRefreshMysteryShopFrame()
        {
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.MysteryShopFrame))
                CallWapperFunction("InitMysteryShop", null);
        }

        public void ShowMysteryShopFrame()
        {
            DataSysShop shopData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
            // The auto-refresh requests go out before the frame is opened or rebuilt. The mystery
            // branch checks NeedRefresh and the gem branch checks GemShopNeedRefresh, and at most
            // one request is sent.
            if (false == Instance.IsGemShop && shopData.NeedRefresh) //神秘商店，自动刷新
                HttpShopSender.MysterShopAutoRefreshRequest();
            if (Instance.IsGemShop && shopData.GemShopNeedRefresh) //神秘商店，自动刷新
                HttpShopSender.CrusadeShopRefreshRequest();

            // If the frame is already shown, only the wrapper content is rebuilt instead of
            // running Active again.
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.MysteryShopFrame))
                CallWapperFunction("InitMysteryShop", null);
            else
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.MysteryShopFrame);
        }
        void HandleMysteryCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MysteryShopFrame);
            App.SoundMgr.Play(Base.Sound.AudioResources.bubble, false,false);
        }        

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitMysteryShop", null);
            if (IsGemShop)
            {
            }
            else
            {
                // Only the mystery shop sends the indicator request on activation. The gem branch
                // does nothing here.
                HttpShopSender.ShopIndicatorRequest((int)UserData.ENUMShopType.eShopStore);
            }
        }

        private void HandleClickRefreshMsg(GUIMsg msg)
        {
            DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            // If the user holds any of this item, the refresh is requested with false and no
            // dialog is shown. The paid path below passes true instead.
            int ticketCount = UserData.GetItemCount(50000047);    
            if (!IsGemShop)
            {
                if (ticketCount != 0)
                {
                    HttpShopSender.MysteryShopRefreshRequest(false);
                }
                else
                {
                    DataSysShop shopData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
                    List<int> costList = App.Game.ConfigureMgr.Cfg.globalConf.mysteryMojoCount;
                    int value = App.Game.ConfigureMgr.Cfg.globalConf.mysteryMojoAddCount;
                    // The cost list is indexed by the refresh count, clamped to its last entry.
                    // With costs [10, 20, 50], a count of 1 costs 20 and a count of 5 costs 50. An
                    // empty list would index -1 and throw.
                    int costMojo = costList[Mathf.Min(costList.Count - 1, shopData.MysteryDailyRefreshCount)];
                    // {0} receives the cost and {1} the number of refreshes already done today.
                    string hintText = MultilanguageMgr.GetMutiText("text_659").Replace("{0}", costMojo.ToString());
                    hintText = hintText.Replace("{1}", shopData.MysteryDailyRefreshCount.ToString());

                    UICommon.ShowCommonDlg(hintText,
                        (bool confirm) =>
                        {
                            if (confirm)
                            {
                                // The mojo balance is checked only after the player confirms. When
                                // it is short, ShopFrame's insufficient-mojo handling runs and no
                                // request is sent.
                                if (ShopFrame.Instance.HasEnoughMojo(costMojo, null))
                                {
                                    HttpShopSender.MysteryShopRefreshRequest(true);
                                }
                                else
                                {
                                    ShopFrame.Instance.DealInsufficientMojo();
                                }
                            }
                        });
                }
            }
            else
            {
                DataSysShop shopData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
                List<int> costList = App.Game.ConfigureMgr.Cfg.globalConf.crusadeCost;
                int value = App.Game.ConfigureMgr.Cfg.globalConf.crusadeAddCost;
                // Uses the same clamped indexing as the mystery branch, with the crusade cost list
                // and CrusadeDailyRefreshCount. For example, costs [5, 10] with a count of 3 give
                // 10.
                int costCoin = costList[Mathf.Min(costList.Count - 1, shopData.CrusadeDailyRefreshCount)];
                string hintText = MultilanguageMgr.GetMutiText("text_704").Replace("{0}", costCoin.ToString());
                hintText = hintText.Replace("{1}", shopData.CrusadeDailyRefreshCount.ToString());

                UICommon.ShowCommonDlg(hintText,
                    (bool confirm) =>
                    {
                        if (confirm)
                        {
                            DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
                            // The coin balance is read inside the callback, so it reflects any
                            // change made while the dialog was open.
                            if (userSys.ViewUser.crusadeCoin >= costCoin)
                            {
                                HttpShopSender.CrusadeShopRefreshRequest();
                            }
                            else
                                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1665"), 0);
                        }
                    });
            }
        }
        /// <summary>
        /// Rebuilds the whole shop list through InitMysteryShop, not just one item.
        /// </summary>
        public void RefreshSingleItemStatus()
        {
            CallWapperFunction("InitMysteryShop", null);
        }
    }
}
