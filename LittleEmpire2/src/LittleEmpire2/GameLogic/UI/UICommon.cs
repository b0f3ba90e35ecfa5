/*
 * Static helpers that show toasts, confirm dialogs, the stamina and power purchase flow, network
 * error dialogs and the network wait indicator. A dialog is shown by filling a dialog frame
 * singleton, then activating its frame id through App.Game.GUIFrameMgr. Some steps are deferred
 * with App.Clock.SetTimer so that a closing frame goes first. Static fields carry state between
 * calls: the toast view is built once and reused, and the last stamina gid steers both follow-up
 * panels. Error handling ends either in a resend of DataSysNet's saved request or in ExitOnError,
 * which returns to login or asks to quit.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    class UICommon
    {
        /// <summary>
        /// Ids passed to DataSysMgr.GetDataSys; the results are cast to the local account, user and
        /// shop data system types respectively.
        /// </summary>
        private const int LocalAccountDataSysId = 13;
        private const int UserDataSysId = 14;
        private const int ShopDataSysId = 107;

        /// <summary>
        /// Frame ids given to GUIFrameMgr.Active, DeActive, IsActive and GetFrame.
        /// </summary>
        private const int LoginFrameId = 101;
        private const int ActivityFrameId = 104;
        private const int MessageFrameId = 190;
        private const int IsCustomizedFrameId = 288;
        private const int NetWaitFrameId = 305;
        private const int AppQuitConfirmFrameId = 314;
        private const int RewardBroadcastFrameId = 316;
        private const int FeedbackSubmitFrameId = 333;
        private const int ErrorDialogFrameId = 1000;
        private const int CommonDialogPanelFrameId = 1001;

        /// <summary>
        /// State id handed to GameStateMgr.SwitchTo by ExitOnError.
        /// </summary>
        private const int LoginGameStateId = 3;

        /// <summary>
        /// IsNoStaminaItemVersion compares this gid with the configured staminaItemShopGid. The two
        /// item ids select the item configs whose sp and power fields give the purchase amount.
        /// </summary>
        private const int NoStaminaItemShopGid = 50000099;
        private const int StaminaItemId = 50000062;
        private const int PowerItemId = 50000063;
        /// <summary>
        /// ViewType set on the reward frame when it lists stamina or power items.
        /// </summary>
        private const int StaminaPowerItemExchangeViewType = 5;

        /// <summary>
        /// Values matched against a notification's type when the server answers with error 12; each
        /// one decides what the dialog's button does.
        /// </summary>
        private const int LinkTypeSyncUpdate = 101;
        private const int LinkTypeRelogin = 102;
        private const int LinkTypeOpenUrl = 103;
        private const int LinkTypeOpenUrlAndRelogin = 104;
        private const int LinkTypeQuit = 105;
        private const int LinkTypeOpenUrlAndQuit = 106;

        /// <summary>
        /// Error codes that get their own handling in ShowNetErrorCode.
        /// </summary>
        private const int AddFriendRequestExistsErrorCode = 657;
        private const int AccountExistsErrorCode = 664;

        /// <summary>
        /// Created on the first toast and then reused, so only the call that creates it sets its
        /// layout: ShowToastInBottom moves the message lower only when it is that first call.
        /// </summary>
        static ToastView toastWrapper;
        /// <summary>
        /// Holds the message from ShowWWWError until DelayShowWWWError reads it. A second call
        /// within the delay overwrites it, so both timers show the latest text.
        /// </summary>
        public static string wwwErrorMessageInfo;
        /// <summary>
        /// Written by ShowBuyStaminaDlg and read later by ShowBuyStaminaPanel and
        /// ShowAddStaminaItemPanel, which choose stamina or power from it.
        /// </summary>
        private static int lastBuyStaminaGid;

        public static void ShowMessageBox(string message)
        {
            ShowToast(message);
        }

        public static bool IsToastShowing() {
          // False until a toast has been shown, because the view does not exist before then.
          return toastWrapper != null && toastWrapper.gameObject.activeSelf;
        }

        public static void ShowToast(string message, float Delay = 0)
        {
            if (toastWrapper == null)
            {
                GameObject go = UnityEngine.Object.Instantiate(Resources.Load("ToastUI")) as GameObject;
                toastWrapper = go.GetComponent<ToastView>();
                UnityEngine.Camera cam = go.GetComponentInChildren<UnityEngine.Camera>();
                // A camera depth of 1000 makes the toast camera render after cameras with lower
                // depth, so the toast is drawn over them.
                cam.depth = 1000;
            }
            toastWrapper.ShowMessage(message, Delay);
        }

        public static void ShowToastInBottom(string message)
        {
            if(toastWrapper == null)
            {
                GameObject go = UnityEngine.Object.Instantiate(Resources.Load("ToastUI")) as GameObject;
                toastWrapper = go.GetComponent<ToastView>();
                toastWrapper.MessageWidget.transform.localPosition = new Vector3(0, -150, 0);
                // The tween goes from the new position at y -150 to y -100.
                toastWrapper.GetComponentInChildren<TweenPosition>().from = toastWrapper.MessageWidget.transform.localPosition;
                toastWrapper.GetComponentInChildren<TweenPosition>().to = new Vector3(0, -100, 0);
                UnityEngine.Camera cam = go.GetComponentInChildren<UnityEngine.Camera>();
                cam.depth = 1000;
            }
            toastWrapper.ShowMessage(message);
        }

        public static void ShowCommonPanelDlg(string text, DialogEventHandler OnConfirm, bool confirmCancel = true)
        {
            // Same as the next overload except that useScroll is true, which sends the text to the
            // scrolling CommonDialogPanelFrame instead of CommonDialogFrame.
            ShowCommonDlg(text, confirmCancel, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, OnConfirm, null, null, true);
        }

        public static void ShowCommonDlg(string text, DialogEventHandler OnConfirm, bool confirmCancel = true)
        {
            ShowCommonDlg(text, confirmCancel, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, OnConfirm, null, null);
        }

        public static void ShowCommonDlg(string text, CommonDialogFrameTextStyle style, CommonDialogFrameStyle facade,
                                         DialogEventHandler OnConfirm, bool confirmCancel = true)
        {
            // The general overload resets TextStyle to ELeft but never touches Facade, so a facade
            // set here stays on the shared frame.
            CommonDialogFrame.Instance.TextStyle = style;
            CommonDialogFrame.Instance.Facade = facade;
            CommonDialogFrame.Instance.SetCommonDialogInfo(text, confirmCancel, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, OnConfirm, null, null);

            App.Game.GUIFrameMgr.Active(MessageFrameId);
        }

        public static void ToBuyDiamond()
        {
            // Waits 0.5 seconds on App.Clock before the dialog appears.
            App.Clock.SetTimer(0.5f, DelayShowBuyDiamond);
            return;
        }

        public static void DelayShowBuyDiamond()
        {
            string text = MultilanguageMgr.GetMutiText("text_431");
            string CancelButtonText = MultilanguageMgr.GetMutiText("text_451");
            // Only the middle button gets a text; on confirm, OnToBuyDiamond opens the diamond
            // purchase frame.
            ShowCommonDlg(text, true, String.Empty, String.Empty, String.Empty, String.Empty,
                          string.Empty, String.Empty, CancelButtonText, OnToBuyDiamond, null, null);
            return;
        }

        public static bool IsBuyStaminDlg(int gid)
        {
           // True for either the stamina shop gid or the power shop gid from the global config.
           if (gid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid || gid == App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid)
            {
                return true;
            }
            return false;
        }

        public static bool IsNoStaminaItemVersion()
        {
            if(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid == NoStaminaItemShopGid)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the daily limit and the user's mojo before asking to confirm a stamina or power
        /// purchase. For a gid matching neither configured gid, dealGid stays 0 and mojo stays
        /// int.MaxValue, so after the limit check the diamond prompt opens unless the user holds
        /// int.MaxValue.
        /// </summary>
        public static void ShopShowBuyStaminaDlg(int gid)
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(UserDataSysId) as DataSysUser;
            DataSysShop dataSysShop = App.Game.DataSysMgr.GetDataSys(ShopDataSysId) as DataSysShop;
            int mojo = int.MaxValue;
            int dealGid = 0;
            string tip = string.Empty;

            view.PBViewUserBuyRecord buyRecord = dataSysShop.GetBuyRecord(gid);
            // Today's purchase count, or 0 when the shop has no record for this gid.
            int buyTimes = buyRecord != null ? buyRecord.dailyCount : 0;

            int buyCount = 0;
            if(gid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
            {
                dealGid = App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid;
                tip = "text_1756";
                               
                mojo = dataSysShop.CalSingleShopItemMojo(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
                // Amount bought per purchase, read from the sp field of the stamina item config or
                // the power field of the power item config.
                buyCount = App.Game.ConfigureMgr.GetItemConf(StaminaItemId).sp;
            }
            else if (gid == App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid)
            {
                dealGid = App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid;
                tip = "text_1757";

                mojo = dataSysShop.CalSingleShopItemMojo(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
                buyCount = App.Game.ConfigureMgr.GetItemConf(PowerItemId).power;
            }

            int maxBuyNumber = ShopFrame.Instance.GetMaxBuyNumber(dealGid);
            // Reaching the configured shopMaxBuyCount shows a message and stops.
            if (maxBuyNumber == App.Game.ConfigureMgr.Cfg.globalConf.shopMaxBuyCount)
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_577"));
                return;
            }
         
            // With too little mojo, the delayed diamond prompt opens instead.
            if (dataSysUser.ViewUser.mojo < mojo)
            {
                ToBuyDiamond();
                return;
            }

            // The tip text gets the price as {0} and today's count as {1}. On confirm, the gid and
            // amount are stored on ShopCountFrame before the buy request for dealGid is sent.
            ShowCommonDlg(string.Format(MultilanguageMgr.GetMutiText(tip), mojo, buyTimes),
                delegate(bool confirm)
                {
                    if (confirm)
                    {
                        ShopCountFrame.Instance.ShopItemGid = gid;
                        ShopCountFrame.Instance.ShopBuyNumber = buyCount;
                        HttpItemSender.SendBuyItemRequset(dealGid, 0, 1, 0);
                    }
                });
        }

        public static void ShowBuyStaminaDlg(int gid)
        {
            string tip;
            // Saved so the delayed panels opened from this dialog know which resource was chosen;
            // any gid other than the stamina gid is treated as power.
            lastBuyStaminaGid = gid;
            if (gid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
            {
                tip = "text_517";
            }
            else
            {
                tip = "text_516";
            }

            // Declared before the lambda so it captures the variables. They are assigned before
            // showMainDialog runs, so the dialog gets both handlers; calling it earlier would pass
            // nulls.
            DialogFeature1EventHandler buyCallback = null;
            DialogFeature2EventHandler useItemCallback = null;

            System.Action showMainDialog = () =>
                                               {
                                                   // Uses normalType false with left and right button
                                                   // texts. The confirm handler does nothing, so only
                                                   // the two feature handlers act.
                                                   ShowCommonDlg(MultilanguageMgr.GetMutiText(tip), false,
                                                                 string.Empty, string.Empty, string.Empty, string.Empty,
                                                                 MultilanguageMgr.GetMutiText("text_452"),
                                                                 MultilanguageMgr.GetMutiText("text_129"),
                                                                 string.Empty,
                                                                 delegate(bool confirm) { }, buyCallback,
                                                                 useItemCallback);
                                               };


            buyCallback = delegate
            {
                // Each handler closes the message frame, then opens its panel 0.2 seconds later on
                // App.Clock.
                App.Game.GUIFrameMgr.DeActive(MessageFrameId, false);
                App.Clock.SetTimer(0.2f, ShowBuyStaminaPanel);
            };

            useItemCallback = delegate
            {
                App.Game.GUIFrameMgr.DeActive(MessageFrameId, false);
                App.Clock.SetTimer(0.2f, ShowAddStaminaItemPanel);
            };

            showMainDialog();
        }

        private static void ShowBuyStaminaPanel()
        {
            DataSysShop dataSysShop = App.Game.DataSysMgr.GetDataSys(ShopDataSysId) as DataSysShop;
            DataSysUser userDataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys(UserDataSysId);

            string str=string.Empty;
            int gid;
            view.PBViewUserBuyRecord buyRecord;
            // Stamina when the saved gid is the stamina gid, otherwise power, matching the choice
            // in ShowBuyStaminaDlg.
            if(lastBuyStaminaGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
            {
                str = "text_1758";
                gid = App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid;
                buyRecord = dataSysShop.GetBuyRecord(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
            }
            else
            {
                str = "text_1759";
                gid = App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid;
                buyRecord = dataSysShop.GetBuyRecord(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
            }
            
            int buyTimes = buyRecord != null ? buyRecord.dailyCount : 0;

            int currMaxBuyTimes = ShopFrame.Instance.GetMaxBuyNumber(gid);
            // With no purchases left, a user below vip level 15 gets a dialog showing today's
            // count that offers diamonds on confirm; other users get the limit message.
            if (currMaxBuyTimes <= 0)
            {
                if (userDataSys.ViewUser.vip.vipLevel < 15)
                {
                    ShowCommonDlg(string.Format(MultilanguageMgr.GetMutiText(str), buyTimes),
                        delegate(bool confirm)
                        {
                            if (confirm)
                            {
                                UIUtils.ShowBuyDiamondFrame();
                            }
                        });
                }
                else
                {
                    UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_577"));
                }

                return;
            }

            int currMojo = dataSysShop.CalSingleShopItemMojo(gid);
            // With enough mojo, the flow continues to ShopShowBuyStaminaDlg, which checks the
            // limit and price again before asking to confirm.
            if (userDataSys.ViewUser.mojo >= currMojo)
            {
                UICommon.ShopShowBuyStaminaDlg(gid);
            }
            else
            {
                ShopFrame.Instance.DealInsufficientMojo();
            }
        }

        /// <summary>
        /// Lists every configured stamina or power item with the user's held count on the reward
        /// frame, and opens the frame only if at least one count is above zero.
        /// </summary>
        private static void ShowAddStaminaItemPanel()
        {
            ReceiveRewardFrame receiveRewardFrame = App.Game.GUIFrameMgr.GetFrame(RewardBroadcastFrameId) as ReceiveRewardFrame;
            receiveRewardFrame.ViewType = StaminaPowerItemExchangeViewType;
            receiveRewardFrame.ShowNumZero = true;
            // The list is created if missing and then cleared, so entries from an earlier opening
            // are dropped even when the method returns early below.
            if (receiveRewardFrame.Rewards == null)
            {
                receiveRewardFrame.Rewards = new System.Collections.Generic.List<view.PBViewReward>();
            }
            receiveRewardFrame.Rewards.Clear();

            DataSysUser userDataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys(UserDataSysId);
            System.Collections.Generic.List<int> itemGidList = new List<int>();

            if (lastBuyStaminaGid == App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid)
            {
                itemGidList.AddRange(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemIdList);
            }
            else
            {
                itemGidList.AddRange(App.Game.ConfigureMgr.Cfg.globalConf.powerItemGidList);
            }
           
            bool hasNoItem = true;
            for (int i = 0; i < itemGidList.Count; i++)
            {
                view.PBViewReward rewardData = new view.PBViewReward();
                rewardData.type = itemGidList[i];
                rewardData.count = userDataSys.GetItemCount(itemGidList[i]);
                receiveRewardFrame.Rewards.Add(rewardData);

                // Cleared at the first item with a positive count; an empty configured list leaves
                // it true.
                if (hasNoItem && rewardData.count > 0)
                {
                    hasNoItem = false;
                }
            }

            if (hasNoItem)
            {
                // When nothing is held, a toast is shown and the frame stays closed.
                ShowToast(MultilanguageMgr.GetMutiText("text_1807"));                
                return;
            }

            ReceiveRewardFrame.Instance.ShowPrivateDesc = true;
            ReceiveRewardFrame.Instance.SetTitle(MultilanguageMgr.GetMutiText("text_1809"));            
            App.Game.GUIFrameMgr.Active(RewardBroadcastFrameId);
        }

        public static void OnToBuyDiamond(bool confirm)
        {
            if (confirm)
            {
                UIUtils.ShowBuyDiamondFrame();
            }
        }

        public static void ShowCommonDlg(string text, bool normalType = true,
            string iconLeft = "", string iconRight = "",
            string valueLeft = "", string valueRight = "", 
            string btnLeftText = "", string btnRightText = "", string btnMidText = "",
            DialogEventHandler OnConfirm = null, DialogFeature1EventHandler OnDialogFeature1 = null, DialogFeature2EventHandler OnDialogFeature2 = null,
            bool useScroll = false)
        {
            // useScroll picks the scrolling panel frame over the plain message frame. Both paths
            // force left-aligned text and pass every other argument through unchanged.
            if (useScroll)
            {
                CommonDialogPanelFrame.Instance.TextStyle = CommonDialogFrameTextStyle.ELeft;
                CommonDialogPanelFrame.Instance.SetCommonDialogInfo(text, normalType, iconLeft, iconRight, 
                    valueLeft, valueRight, btnLeftText, btnRightText, btnMidText, OnConfirm, OnDialogFeature1, OnDialogFeature2);

                App.Game.GUIFrameMgr.Active(CommonDialogPanelFrameId);
                App.Game.GUIFrameMgr.Active(CommonDialogPanelFrameId);
            }
            else
            {
                CommonDialogFrame.Instance.TextStyle = CommonDialogFrameTextStyle.ELeft;
                CommonDialogFrame.Instance.SetCommonDialogInfo(text, normalType, iconLeft, iconRight, 
                    valueLeft, valueRight, btnLeftText, btnRightText, btnMidText, OnConfirm, OnDialogFeature1, OnDialogFeature2);

                App.Game.GUIFrameMgr.Active(MessageFrameId);
            }
        }

        public static void ShowNetError(string errorInfo, string contentStr, DialogEventHandler onConfirm)
        {
            // Any network error clears the cached login email and password and resets the login
            // state before the error frame opens.
            DataSysLocalAccount tmp                    = App.Game.DataSysMgr.GetDataSys(LocalAccountDataSysId) as DataSysLocalAccount;
            tmp.LoginCachedEmail                       = string.Empty;
            tmp.LoginCachedPassword                    = string.Empty;
            DataSysLocalAccount.eLoginState            = UserLoginState.eNull;

            NetErrorDialogFrame frame = App.Game.GUIFrameMgr.Active(ErrorDialogFrameId) as NetErrorDialogFrame;
            // SetInfo is called on the frame returned by Active, so the text and handler are
            // filled in after activation.
            frame.SetInfo(errorInfo, contentStr, onConfirm);
        }

        public static void ShowTimeOut(string info)
        {
            string retryStr = MultilanguageMgr.GetMutiText("text_311");
            // Turns off NewbieGuideMgr.Force; OnRetry turns it back on when it resends.
            App.Game.NewbieGuideMgr.Force = false;
            ShowNetError(info, retryStr, new DialogEventHandler(OnRetry));
        }

        public static void ShowWWWError(string info)
        {
            // The wait indicator is hidden at once, while the error dialog waits 0.5 seconds.
            HideNetWait();
            wwwErrorMessageInfo = info;
            App.Clock.SetTimer(0.5f, DelayShowWWWError);
        }

        static void DelayShowWWWError() {
          string retryStr = MultilanguageMgr.GetMutiText("text_311");
          App.Game.NewbieGuideMgr.Force = false;
          ShowNetError(wwwErrorMessageInfo, retryStr, new DialogEventHandler(OnRetry));
        }

        public static void ShowNetErrorCode(rpc.PBCommonResponse commonResponse, int error = 0)
        {
            // When a response is given, its error overrides the error argument:
            // ShowNetErrorCode(null, 4) uses 4, and a response with error 12 uses 12 whatever the
            // argument.
            int errorCode = error;
            if (commonResponse != null)
            {
                errorCode = commonResponse.error;
            }

            HideNetWait();

            // Error 9 shows server notices, and only when there are some; otherwise nothing
            // happens beyond hiding the wait indicator.
            if (errorCode == 9)
            {
                if (commonResponse != null && commonResponse.notifications != null && commonResponse.notifications.Count > 0)
                {
                    ServerNoticeFrame.Instance.ShowDescriptionDialog(commonResponse.notifications);
                }
            }
            else if (errorCode == 12)
            {
                // Error 12 shows only the first notification, and its type decides what the button
                // does. Only the sync case checks isConfirm; the others act on either answer, and
                // an unlisted type does nothing.
                if (commonResponse != null && commonResponse.notifications != null && commonResponse.notifications.Count > 0)
                {
                    view.PBViewNotification notifi = commonResponse.notifications[0];

                    UICommon.ShowNetError(notifi.title, null,
                        delegate(bool isConfirm)
                        {
                            switch (notifi.type)
                            {
                                case LinkTypeSyncUpdate:
                                    {
                                        if (isConfirm)
                                        {
                                            HttpGeneralSender.SendSyncRequest(null);
                                        }
                                        break;
                                    }
                                case LinkTypeRelogin:
                                    {                                    
                                        OnLogin(true);
                                        break;
                                    }
                                case LinkTypeOpenUrl:
                                    {
                                        Application.OpenURL(notifi.content);
                                        break;
                                    }
                                case LinkTypeOpenUrlAndRelogin:
                                    {                                        
                                        LoginState.IsErrorBack = true;
                                        Application.OpenURL(notifi.content);
                                        OnLogin(true);
                                        break;
                                    }
                                case LinkTypeQuit:
                                    {
                                        Application.Quit();
                                        break;
                                    }
                                case LinkTypeOpenUrlAndQuit:
                                    {
                                        Application.OpenURL(notifi.content);
                                        Application.Quit();
                                        break;
                                    }
                            }
                        }
                    );
                }
            }
            else
            {
                string retryStr = MultilanguageMgr.GetMutiText("text_311");
                App.Game.NewbieGuideMgr.Force = false;
                // The error text is looked up by key, so code 664 uses "error_664".
                string strError = MultilanguageMgr.GetMutiText("error_" + errorCode);

                // These codes send the user back through OnLogin; in the login state the dialog
                // gets a null button text.
                if (errorCode == 1 || errorCode == 2 || errorCode == 4 || errorCode == 10 || errorCode == 11 || errorCode == 114 || errorCode == 115 || errorCode == 122 || errorCode == 15)
                {
                    ShowNetError(strError, App.Game.GameStateMgr.ActiveState is LoginState ? null : retryStr,
                                new DialogEventHandler(OnLogin));
                }
                else if (errorCode == AccountExistsErrorCode)
                {
                    retryStr = MultilanguageMgr.GetMutiText("text_1535");
                    // On confirm, opens the channel center view.
                    ShowNetError(strError, retryStr, (isConfirm) => {
                        if (isConfirm)
                        {
                            ChannelDockingManager.Instance.ShowChannelCenterView();
                        }
                    });
                }
                else
                {
                    // Every other code shows the error with no handler; for code 657 the activity
                    // frame is also refreshed when it is open.
                    retryStr = MultilanguageMgr.GetMutiText("text_173");

                    if (errorCode == AddFriendRequestExistsErrorCode
                        && App.Game.GUIFrameMgr.IsActive(ActivityFrameId))
                    {
                        ActivityFrame.Instance.Refresh();
                    }

                    ShowNetError(strError, retryStr, null);
                }
            }
        }

        public static void OnLogin(bool confirm)
        {
            // Ignores confirm: the error-back flag is set, and ExitOnError decides where to go.
            LoginState.IsErrorBack = true;
            ExitOnError();
        }

        public static void OnRetry(bool confirm)
        {
            // Confirming with a saved request resends it and re-enables the newbie guide Force.
            // Declining, or having nothing saved, leaves through ExitOnError.
            if (confirm && DataSysNet.Instance.SaveMsg != null)
            {
                App.HttpManager.Request(DataSysNet.Instance.SaveMsg);
                App.Game.NewbieGuideMgr.Force = true;
            }
            else
            {
                ExitOnError();
            }
        }

        static void ExitOnError()
        {
            // During the bundle download state, the saved request is resent with a wait indicator
            // instead of leaving, when a saved request exists.
            if (App.Game.GameStateMgr.ActiveState is BundleDownLoadState && DataSysNet.Instance.SaveMsg != null)
            {               
                HttpMsg retryMsg = DataSysNet.Instance.SaveMsg;
                retryMsg.isNetWait = true;
                App.HttpManager.Request(retryMsg);
                return;
            }

            // Outside the login state the game goes back to login. Inside it, a quit confirmation
            // opens unless that frame or the login, customized or feedback frame is already
            // active.
            if (!(App.Game.GameStateMgr.ActiveState is LoginState))
            {
                App.Game.OnBackToLogin();
                App.Game.GameStateMgr.SwitchTo(LoginGameStateId, new LoginStateParam(), true, false);
            }
            else
            {
                if (!App.Game.GUIFrameMgr.IsActive(AppQuitConfirmFrameId)
                    && !App.Game.GUIFrameMgr.IsActive(LoginFrameId)
                    && !App.Game.GUIFrameMgr.IsActive(IsCustomizedFrameId)
                    && !App.Game.GUIFrameMgr.IsActive(FeedbackSubmitFrameId))
                {
                    App.Game.GUIFrameMgr.Active(AppQuitConfirmFrameId);
                }
            }
        }

        public static bool IsNetWaitting()
        {
            return App.Game.GUIFrameMgr.IsActive(NetWaitFrameId);
        }

        public static void ShowNetWait(bool netWork = true)
        {
            // With netWork false the indicator is skipped while the error dialog is open; with
            // netWork true it always opens.
            if (!netWork)
            {
                if (App.Game.GUIFrameMgr.IsActive(ErrorDialogFrameId))
                {
                    return;
                }
            }

            App.Game.GUIFrameMgr.Active(NetWaitFrameId);
        }

        public static void HideNetWait()
        {
            App.Game.GUIFrameMgr.DeActive(NetWaitFrameId,false);
        }
    }
}
