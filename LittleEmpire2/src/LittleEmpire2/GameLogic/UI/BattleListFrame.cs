/*
 * Runs a modal arena screen with three tabs held in CurTab: PvpMsg selects 0 (opponents),
 * TopListMsg selects 1 (rankings) and ShopMsg selects 2 (shop). Refresh redraws the current tab
 * through wrapper calls. On tab 0 it also compares the user's arena rank with OriRank and shows a
 * toast for a rank gain or for a pending battle result. Other handlers refresh opponents for a
 * mojo price, start an arena fight after a stamina check, view a ranked player's layout, show the
 * rules, open the mysterious shop or close the screen. The public BuyStamina and UserItem buy or
 * use the special PvP-times item.
 */
using System;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    class BattleListFrame : GUIFrame
    {
        public static BattleListFrame Instance = null;

        /// <summary>
        /// Active resets this to 0, and Refresh branches on 0, 1 and 2.
        /// </summary>
        public int CurTab = 0;

        public int MyIndex = 0;

        public bool NeedShowBattleRet = false;
        public string OppName = string.Empty;
        public bool Win = true;
        public long RewardScore = 0;
        /// <summary>
        /// A value of -1 means no rank is recorded yet; the first tab-0 Refresh stores the current
        /// rank here.
        /// </summary>
        public int OriRank = -1;
        public int BestLastRank = 0;
        public int BestCurrentRank = 0;
        public int bestRankMojo = 0;
        public int BattleShopItemId = -1;
        /// <summary>
        /// Delay passed to every result toast in Refresh.
        /// </summary>
        float toastDelay = 1.0f;
        public BattleListFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needResBarType = ENeedResBarType.eNotNeed;
        }
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseBattleListMsg"), HandleCloseBattleListMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("PvpMsg"), HandlePvpMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TopListMsg"), HandleTopListMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ShopMsg"), HandleShopMsg);

            mgr.RegisterHandler(SysUtil.StringToHash("PvpWithOtherMsg"), HandlePvpWithOtherMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ViewHerosMsg"), HandleViewHerosMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("BattleListInfoMsg"), HandleBattleListInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("RefreshBattleListMsg"), HandleRefreshBattleListMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OnMysteriousShopOpen"), HandleOnMysteriousShopOpenMsg);

        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseBattleListMsg"), HandleCloseBattleListMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("PvpMsg"), HandlePvpMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TopListMsg"), HandleTopListMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ShopMsg"), HandleShopMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("PvpWithOtherMsg"), HandlePvpWithOtherMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ViewHerosMsg"), HandleViewHerosMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BattleListInfoMsg"), HandleBattleListInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("RefreshBattleListMsg"), HandleRefreshBattleListMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnMysteriousShopOpen"), HandleOnMysteriousShopOpenMsg);
        }

        void HandleRefreshBattleListMsg(GUIMsg msg)
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // Picks the price at index dailyRefreshCount, or the last entry once the count runs
            // past the list. For example, with [10, 20, 50], a count of 1 costs 20 and a count of
            // 5 costs 50. The list must not be empty.
            int refreshCost = App.Game.ConfigureMgr.Cfg.globalConf.arenaRefreshMojo.Count > dataUser.ViewUser.arena.dailyRefreshCount ? App.Game.ConfigureMgr.Cfg.globalConf.arenaRefreshMojo[dataUser.ViewUser.arena.dailyRefreshCount] : App.Game.ConfigureMgr.Cfg.globalConf.arenaRefreshMojo[App.Game.ConfigureMgr.Cfg.globalConf.arenaRefreshMojo.Count - 1];
            // The cost replaces the literal {0} placeholder rather than going through
            // string.Format.
            string txt = MultilanguageMgr.GetMutiText("text_1589").Replace("{0}", refreshCost.ToString());
            UICommon.ShowCommonDlg(txt, (bool confirm) =>
            {
                if (confirm)
                {
                    // Mojo is checked after confirmation against the cost computed when the dialog
                    // opened, and an amount equal to the cost is enough.
                    if (dataUser.ViewUser.mojo < refreshCost)
                    {
                        ShopFrame.Instance.DealInsufficientMojo();
                    }
                    else
                    {
                        HttpPvpSender.SendFindPVPOpponentRequset();
                    }
                }
            }, true);
        }

        void HandleOnMysteriousShopOpenMsg(GUIMsg msg)
        {
            ArenaShopFrame.Instance.ShopType = 1;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArenaShopFrame);
        }

        void HandleBattleListInfoMsg(GUIMsg msg)
        {
            string des = MultilanguageMgr.GetMutiText("text_756");
            // Turns literal backslash-n pairs from the text into real newlines, then removes every
            // space.
            des = des.Replace("\\n", "\n");
            des = des.Replace(" ", string.Empty);

            string tip = MultilanguageMgr.GetMutiText("text_863");

            DescriptionDialogFrame.Instance.ShowDescriptionDialog(des, tip);
        }

        void HandlePvpWithOtherMsg(GUIMsg msg)
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // A power of 1 or less opens the stamina purchase dialog instead of starting a fight.
            if(dataUser.ViewUser.power <= 1)
            {
                UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
                return;
            }
            GoFight(msg);
             
        }

        void GoFight(GUIMsg msg)
        {
            DataSysWarrior dataWarrior = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
            // Fills a default hero lineup when none is carried and saves the lineup before the
            // battle starts.
            if (dataWarrior.IsCarriedHerosEmpty())
            {
                dataWarrior.InitializingDefaultCarriedHeros();
            }
            dataWarrior.SaveCarriedHerosToDisk();
            // The current frame is stored before the state change to the battle.
            App.Game.GUIFrameMgr.PushStoreFrame();
            
            // Expects a PvpWithOtherMsg; its opponent becomes the static current opponent that the
            // battle reads.
            PvpWithOtherMsg act = msg as PvpWithOtherMsg;
            DataSysBattleList.CurrentOpponentInfo = act.Item.Opponent;
            Battle3DState.PVPArenaMailId = -1;
            Battle3DState.EnterBattle(Battle3DState.EBattleType.eArena, null, true, true, true);
        }

        public void BuyStamina()
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            DataSysShop dataShop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
            int goldAmount = dataShop.CalSingleShopItemMojo((int)(config.ItemConfig.ESpecialGID.BuyPvpTimesGid));
            // Uses <=, so mojo equal to the price counts as not enough here, unlike the refresh
            // check, which uses <.
            if (dataUser.ViewUser.mojo <= goldAmount)
            {
                ShopFrame.Instance.DealInsufficientMojo();
                return;
            }
            else
            {
                // A maximum buy number of 0 or less shows a toast and sends nothing.
                if (ShopFrame.Instance.GetMaxBuyNumber((int)config.ItemConfig.ESpecialGID.BuyPvpTimesGid) <= 0)
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1474"), 0f);
                    return;
                }
                HttpItemSender.SendBuyItemRequset((int)(config.ItemConfig.ESpecialGID.BuyPvpTimesGid), 0, 1);
            }            
        }

        public void UserItem()
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            view.PBViewItem pvpItem = dataUser.GetItem((int)(config.ItemConfig.ESpecialGID.BuyPvpTimesGid));
            // A missing item or a count of 0 or less shows text_655 and keeps the dialog open.
            if (null == pvpItem || pvpItem.count <= 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655"), 0f);
                return;
            }
            HttpItemSender.SendPBItemUseMessage(pvpItem.id, 1);
            // The common dialog closes only after the use request has been sent.
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
        }

        void HandleViewHerosMsg(GUIMsg msg)
        {
            ViewHerosMsg act = msg as ViewHerosMsg;
            // The ranked entry's id is stored on the hero frame before its army layout is
            // requested.
            HeroToBattleFrame.Instance.PVPRankId = act.Item.TopItem.id;
            Http_HeroManagemnet_Sender.VisitArmyLayout(act.Item.TopItem.id, false);
        }
       
        void HandlePvpMsg(GUIMsg msg)
        {
            // Does nothing when tab 0 is already selected, so there is no redraw or refresh-button
            // change.
            if (CurTab == 0)
                return;
            CurTab = 0;
            CallWapperFunction("ShowRefreshBtn", true);
            Refresh();
        }

        void HandleShopMsg(GUIMsg msg)
        {
            // The shop tab has no early return and redraws on every message.
            CurTab = 2;
            Refresh();
        }

        void HandleTopListMsg(GUIMsg msg)
        {
            if (CurTab == 1)
                return;
            CurTab = 1;
            // The top list tab does not call Refresh here; it only sends a rank request.
            HttpPvpSender.SendGetPVPTopRankRequset();
            CallWapperFunction("ShowRefreshBtn", false);
        }

        void HandleCloseBattleListMsg(GUIMsg msg)
        {

            GameStateMgr gameStateMgr = App.Game.GameStateMgr;
            // From the home state the frame just closes; from any other state the game switches to
            // home. The sound plays in both cases.
            if (gameStateMgr.ActiveState.ID == (int)GameStateID.ST_HOME)
            {
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BattleListFrame);
            }
            else
            {
                App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_HOME, new HomeStateParam());
            }

            App.SoundMgr.Play(AudioResources.bubble, false, false);
        }

        public override bool OnAndroidBackButton()
        {
            HandleCloseBattleListMsg(null);
            return true;
        }

        public override void Active()
        {
            base.Active();
            CurTab = 0;
            Refresh();
        }
        public void RefreshBattleShopExchange()
        {
            CallWapperFunction("RefreshBuyBattleShopItem", null);
        }

        public void Refresh()
        {
            // SetCost is called before the tab branch, so it runs for every tab.
            CallWapperFunction("SetCost", null);
            DataSysBattleList dataBattleList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BATTLELIST) as DataSysBattleList;

            if (CurTab == 0)
            {
                DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                int myRank = 0;
                // With no arena data, myRank stays 0.
                if (null != dataUser.ViewUser.arena)
                {
                    myRank = dataUser.ViewUser.arena.rank;
                }
                CallWapperFunction("SetSelfInfo", null);
                CallWapperFunction("ClearBattleList", null);

                int index = 0;
                // Each entry's Index is its position in key enumeration order, starting at 0.
                foreach (var id in dataBattleList.BattleItemInfos.Keys)
                {
                    dataBattleList.BattleItemInfos[id].Index = index;
                    CallWapperFunction("AddBattleItem", dataBattleList.BattleItemInfos[id]);
                    index++;
                }
                CallWapperFunction("ResetBattleItem", null);

                Transform pvpBoard = root.transform.FindChild("Panel/Contents/PvpBoard");
                int offset = 0;
                if(MyIndex == 8)
                {
                    offset = MyIndex - 2;
                }
                if(offset < 0)
                {
                    offset = 0;
                }

                // On the first refresh OriRank takes the current rank, so no rank-up toast can
                // follow from it.
                if (OriRank == -1)
                {
                    OriRank = myRank;
                }
                // A rank below OriRank counts as a gain. The toast shows myRank + 1, so a rank of
                // 4 reads as 5, along with RewardScore.
                if (myRank < OriRank)
                {
                    string txt = MultilanguageMgr.GetMutiText("text_443");
                    txt = txt.Replace("{0}", (myRank + 1).ToString());
                    txt = txt.Replace("{1}", RewardScore.ToString());
                    UICommon.ShowToast(txt, toastDelay);
                    // The rank-up frame is tried only when BestLastRank is non-zero.
                    if (BestLastRank != 0)
                    {
                        JJCRankUpFrame.Instance.TrytoShow();
                    }
                    OriRank = myRank;
                    NeedShowBattleRet = false;
                }
                else if (NeedShowBattleRet)
                {
                    if (Win)
                    {
                        string txt = MultilanguageMgr.GetMutiText("text_611");
                        txt = txt.Replace("{0}", RewardScore.ToString());
                        UICommon.ShowToast(txt, toastDelay);
                    }
                    else
                    {
                        string txt = MultilanguageMgr.GetMutiText("text_438");
                        UICommon.ShowToast(txt, toastDelay);
                    }
                    OriRank = myRank;
                    NeedShowBattleRet = false;
                }


            }
            else if (CurTab == 1)
            {
                CallWapperFunction("ClearTopList", null);
                // Top list entries are added in key enumeration order, with no index assigned.
                foreach (var id in dataBattleList.TopListInfos.Keys)
                {
                    CallWapperFunction("AddTopItem", dataBattleList.TopListInfos[id]);
                }
                CallWapperFunction("ResetTopItem", null);
            }
            else if (CurTab == 2)
            {                
                // The shop tab hands the whole redraw to the wrapper.
                CallWapperFunction("InitShopItemList", null);
            }
           
        }


    }

   

    
}
