/*
 * Modal frame built around a single shop item with the fixed gid 50000007. Refresh gathers the
 * item's localized name and description, its mojo cost from CalSingleShopItemMojo, goldenTouchBase
 * from the user-level config for the player's current level, and the remaining buy count from
 * ShopFrame, then passes them all to the wrapper. The use message checks that count and then the
 * mojo before sending the request. When no buys remain, players below the maximum VIP level get a
 * dialog leading to the diamond purchase, and others get a plain message box. SetEffect shows
 * GoldTotal and Times and plays a sound.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using view;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    class GoldfingerInfoFrame : GUIFrame
    {
        /// <summary>
        /// GoldTotal and Times are only read, by SetEffect, in this class; they need to hold the
        /// latest values before SetEffect is called.
        /// </summary>
        public int GoldTotal = 0;
        public int Times = 0;
        public GoldfingerInfoFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        public static GoldfingerInfoFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseGoldfingerMsg"), HandleCloseGoldfingerMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("UseGoldfingerMsg"), HandleUseGoldfingerMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseGoldfingerMsg"), HandleCloseGoldfingerMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UseGoldfingerMsg"), HandleUseGoldfingerMsg);
        }

        public override void Active()
        {
            base.Active();
            Refresh();
            
        }

        public void Refresh()
        {
            // HandleUseGoldfingerMsg uses the same literal, so the two must change together.
            int itemGid = 50000007;
            DataSysShop ds = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
            int mojo = ds.CalSingleShopItemMojo(itemGid);
            config.PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(itemGid);
            string fname = MultilanguageMgr.GetMutiText(itemConf.nameId);
            string fdescrip = MultilanguageMgr.GetMutiText(itemConf.descId);
            view.PBViewUserBuyRecord buyRecord = ds.GetBuyRecord(itemGid);

            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

            config.PBUserLevelConf userLvConf = App.Game.ConfigureMgr.GetUserLevelConf(dataUser.ViewUser.level);

            // ShopFrame.Instance must already be constructed here, because the remaining-buy count
            // comes from that static instance.
            Root.GetComponent<GoldfingerInfoFrameWapper>().SetGoldfingerInfo(fname, fdescrip, mojo, userLvConf.goldenTouchBase, ShopFrame.Instance.GetMaxBuyNumber(itemGid));
        }

        public void SetEffect()
        {
            Root.GetComponent<GoldfingerInfoFrameWapper>().SetEffect(GoldTotal, Times);
            // The sound plays after the wrapper has been handed the values.
            App.SoundMgr.Play(AudioResources.addresources,false,false,1.0f);
        }
        #region message

        void HandleCloseGoldfingerMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GoldfingerInfoFrame);
        }

        void HandleUseGoldfingerMsg(GUIMsg msg)
        {
            int itemGid = 50000007;
            DataSysShop ds = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            
            int mojo = ds.CalSingleShopItemMojo(itemGid);

            // A positive count means buys remain; a count of 0 or less goes to the else branch.
            int maxCount = ShopFrame.Instance.GetMaxBuyNumber(itemGid);
            if (maxCount > 0)
            {
                // When HasEnoughMojo returns false, no request is sent and this method shows
                // nothing itself.
                if (ShopFrame.Instance.HasEnoughMojo(mojo) == false)
                    return;
                else
                {
                    //使用
                    HttpMsgSender.HttpItemSender.GoldFingerRequset();
                }
            }
            else
            {
                // The dialog appears only below the configured maxVipLevel; at that level the
                // text_577 message box is shown instead.
                if (dataUser.ViewUser.vip.vipLevel < App.Game.ConfigureMgr.Cfg.globalConf.maxVipLevel)
                {
                    view.PBViewUserBuyRecord buyRecord = ds.GetBuyRecord(itemGid);

                    // A missing buy record counts as 0 daily purchases, so the formatted text
                    // never receives a null.
                    int dailyCount = buyRecord != null ? buyRecord.dailyCount : 0;
                    UICommon.ShowCommonDlg(string.Format(MultilanguageMgr.GetMutiText("text_1863"), dailyCount), (confirm) =>
                    {
                        if (confirm)
                        {
                           // Reached only when the player confirms the dialog; declining does
                           // nothing.
                           UIUtils.ShowBuyDiamondFrame();
                        }
                    }, true);
                }
                else
                {
                    UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_577"));
                }
                
            }
        }
        #endregion
    }
}
