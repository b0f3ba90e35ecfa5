/*
 * Drives the main-screen HUD frame. It maps hashed button messages from GUIMsgMgr to handlers, and
 * those handlers open other frames by numeric id. Most handlers first pass a camera-motion guard,
 * a player-level gate or a config flag, and show a toast when a gate fails. RegisterHandlers and
 * UnRegisterHandlers have to stay in step, because each handler bound in one is released in the
 * other. Active lays out the bottom buttons, refreshes values through the wrapper component and
 * subscribes to user-data changes; DeActive drops that subscription and sends a building transform
 * request.
 */
using System;
using Assets.Scripts.GameLogic.LogicObjs.Building;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    class MainUIFrame : GUIFrame
    {
        /// <summary>
        /// Holds the most recently constructed frame. The constructor assigns it, so any code
        /// reading it gets whichever instance was built last.
        /// </summary>
        public static MainUIFrame Instance = null;
        /// <summary>
        /// The only bag flag this class writes is haveNewItemInBag, which the inventory handler
        /// clears. The other flags are public statics that are only declared here.
        /// </summary>
        public static bool haveNewItemInBag;
        public static bool haveNewEquipInBag;
        public static bool haveNewEquipFragInBag;
        public static bool haveNewArtificateInBag;

        /// <summary>
        /// Configures the frame as non-modal, with no scene blur and no show animation, and with
        /// needNotice switched on. It also publishes itself through Instance.
        /// </summary>
        public MainUIFrame(int id) : base(id)
        {
            Instance = this;
            isModal = false;
            needBlurScene = false;
            haveShowAnimation = false;
            needNotice = true;
        }

        /// <summary>
        /// Each message name is hashed with SysUtil.StringToHash, and the manager dispatches on
        /// that hash. A name here must therefore match the sender's string exactly, including
        /// spellings such as ButtonInventroyMsg, or the handler never fires.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("ButtonInventroyMsg"), HandleButtonInventroyMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ButtonHeroMsg"), HandleButtonHeroMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ButtonFriendsMsg"), HandleButtonFriendsMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("MailFrmMsg"), HandleMailFrmMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenTaskListMsg"), HandleOpenTaskListMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenDailyTaskListMsg"), HandleOpenDailyTaskListMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenShopMsg"), HandleOpenShopMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ButtonAllianceMsg"), HandleOpenAllianceMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenBattleMsg"), HandleOpenBattleMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeView"), HandleChangeView);
            mgr.RegisterHandler(SysUtil.StringToHash("ExpandFrmMsg"), HandleExpandFrmMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenCastleFrameMsg"), HandleOpenCastleFrameMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenChatMsg"), HandleOpenChatMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenLootUI"), HandleOpenLootMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("OpenInstanceMsg"), HandleOpenInstanceMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("AddYuanBaoMsg"), HandleAddMojoMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("FirstBuyMsg"), HandleFirstBuyMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("NewbieGiftMsg"), HandleNewbieGiftMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("GuideTaskMsg"), HandleGuideTaskMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("FirstLoginMsg"), HandleFirstLoginMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("FirstLevelUpMsg"), HandleFirstLevelUpMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("SignInMsg"), HandleSignInMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("GiftMenuMsg"), HandleGiftMenuMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("ActivityMsg"), HandleActivityMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("VipInfoMsg"), HandleVipInfoMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("SignActivityMsg"), HandleSignActivityMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("AddGoldMsg"), HandleAddGoldMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("CircleActivityMsg"), HandleCircleActivityMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("ServerPartyMsg"), HandleServerPartyMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("ActMobileFeeMsg"), HandleActivityMobileFeeCharageMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("ShowTimeZoneInfoMsg"), HandleTimeZoneMsg);
            mgr.RegisterHandler (SysUtil.StringToHash("CrossPvpMsg"),HandleCrossPvpMsg);
        }

        /// <summary>
        /// Releases the same name and handler pairs that RegisterHandlers binds, in a different
        /// order. When you add a message, add it to both lists so the handler does not outlive the
        /// frame.
        /// </summary>
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ButtonInventroyMsg"), HandleButtonInventroyMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ButtonHeroMsg"), HandleButtonHeroMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ButtonFriendsMsg"), HandleButtonFriendsMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("MailFrmMsg"), HandleMailFrmMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenTaskListMsg"), HandleOpenTaskListMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenShopMsg"), HandleOpenShopMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ButtonAllianceMsg"), HandleOpenAllianceMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenBattleMsg"), HandleOpenBattleMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeView"), HandleChangeView);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ExpandFrmMsg"), HandleExpandFrmMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenCastleFrameMsg"), HandleOpenCastleFrameMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenChatMsg"), HandleOpenChatMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenLootUI"), HandleOpenLootMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenDailyTaskListMsg"), HandleOpenDailyTaskListMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OpenInstanceMsg"), HandleOpenInstanceMsg);

            mgr.UnRegisterHandler(SysUtil.StringToHash("AddYuanBaoMsg"), HandleAddMojoMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("FirstBuyMsg"), HandleFirstBuyMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("NewbieGiftMsg"), HandleNewbieGiftMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("GuideTaskMsg"), HandleGuideTaskMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("FirstLoginMsg"), HandleFirstLoginMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("FirstLevelUpMsg"), HandleFirstLevelUpMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("SignInMsg"), HandleSignInMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("GiftMenuMsg"), HandleGiftMenuMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("ActivityMsg"), HandleActivityMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("VipInfoMsg"), HandleVipInfoMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("SignActivityMsg"), HandleSignActivityMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("AddGoldMsg"), HandleAddGoldMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("CircleActivityMsg"), HandleCircleActivityMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("ServerPartyMsg"), HandleServerPartyMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("ActMobileFeeMsg"), HandleActivityMobileFeeCharageMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("ShowTimeZoneInfoMsg"), HandleTimeZoneMsg);
            mgr.UnRegisterHandler (SysUtil.StringToHash("CrossPvpMsg"),HandleCrossPvpMsg);
        }

        /// <summary>
        /// When the loop-activity config flag is off, this shows a toast and nothing opens. When it
        /// is on, it opens frame 186. If the cycle-activity indicator on the wrapper is visible, it
        /// then sends ShopIndicatorRequest(1) and hides the indicator, so a later press skips the
        /// request until the indicator is shown again.
        /// </summary>
        private void HandleCircleActivityMsg(GUIMsg msg)
        {
            if (App.Game.ConfigureMgr.Cfg.globalConf.loopActivity)
            {
                App.Game.GUIFrameMgr.Active (186);
                if (Root.GetComponent<MainUIFrameWapper> ().IndicatorCycleAct.activeSelf) {
                    HttpShopSender.ShopIndicatorRequest (1);
                    Root.GetComponent<MainUIFrameWapper> ().IndicatorCycleAct.SetActive (false);
                }
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1523"),0);
            }
        }

        private void HandleServerPartyMsg(GUIMsg msg)
        {
            // User data lives in data system 14. The open-server attribute may be null, and in
            // that case the handler does nothing.
            DataSysUser du = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            view.PBViewUserOpenServerAttr attr = du.ViewUser.userServerAttr;
            if(attr!=null)
            {
                // Builds a deadline in seconds from the current time plus
                // newerTaskGotRewardLeftTime, then compares deadline times 1000 with the current
                // milliseconds. With a left time of 300, the deadline lies about five minutes
                // ahead, so frame 332 opens. With a negative left time, the deadline is already
                // past and the method returns.
                long differ = (long)(SysUtil.currentTimeMillis() / 1000f)+attr.newerTaskGotRewardLeftTime;
                long differu=SysUtil.currentTimeMillis();
                if(differ*1000<differu)
                {
                    return;
                }
                App.Game.GUIFrameMgr.Active(332);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Activates frame 105 only when it is not already active, so repeated presses don't
        /// activate it again.
        /// </summary>
        private void HandleActivityMobileFeeCharageMsg(GUIMsg msg)
        {
            if(!App.Game.GUIFrameMgr.IsActive(105))
            {
                App.Game.GUIFrameMgr.Active (105);
            }
        }

        private void HandleTimeZoneMsg(GUIMsg msg)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1818"),0);

        }
        /// <summary>
        /// Does nothing while frame 169 is active. Otherwise it hands off to the shop frame's
        /// insufficient-gold flow through ShopFrame.Instance.
        /// </summary>
        private void HandleAddGoldMsg(GUIMsg msg)
        {
            if (App.Game.GUIFrameMgr.IsActive (169)) {
                return;
            }
            ShopFrame.Instance.DealInsufficientGold ();
        }
        /// <summary>
        /// Opens frame 106 without setting ActivityRewardFrame.Instance.ActivityType, so that frame
        /// keeps whatever type was last assigned. HandleGiftMenuMsg behaves the same way.
        /// </summary>
        private void HandleSignActivityMsg (GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active (106);
        }

        /// <summary>
        /// Chooses the cross-PVP frame from the forward-battle countdown. A positive
        /// qualifyingEndCountDown opens frame 198, and zero or a negative value opens frame 196.
        /// </summary>
        private void HandleCrossPvpMsg(GUIMsg msg)
        {
            DataSysUser du = App.Game.DataSysMgr.DataSysUser;
            if (du.ViewUser.forwardBattle.qualifyingEndCountDown > 0)
            {
                App.Game.GUIFrameMgr.Active(198);
            }
            else
            {
                App.Game.GUIFrameMgr.Active(196);
            }
        }

        private void HandleVipInfoMsg (GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active (364);
        }

        private void HandleActivityMsg (GUIMsg Msg)
        {
            App.Game.GUIFrameMgr.Active (104);
        }

        private void HandleGiftMenuMsg(GUIMsg Msg)
        {
           App.Game.GUIFrameMgr.Active (106);
        }

        /// <summary>
        /// The sign-in, first-login and first-level-up handlers share one pattern: a camera guard,
        /// then an ActivityType of 1001, 1002 or 1003, then frame 106, then the gift menu is
        /// hidden.
        /// </summary>
        private void HandleSignInMsg (GUIMsg Msg)
        {
            if (CamSourounding()) return;
            // The type is assigned before frame 106 is activated, so it is already in place when
            // the frame opens.
            ActivityRewardFrame.Instance.ActivityType = 1001;
            App.Game.GUIFrameMgr.Active (106);
            root.GetComponent<MainUIFrameWapper>().GiftMenu.SetActive(false);
        }

        private void HandleFirstLevelUpMsg (GUIMsg Msg)
        {
            if (CamSourounding()) return;
            ActivityRewardFrame.Instance.ActivityType = 1003;
            App.Game.GUIFrameMgr.Active (106);
            root.GetComponent<MainUIFrameWapper>().GiftMenu.SetActive(false);
        }

        /// <summary>
        /// DataSysUser.CanBuyDiamond is read as a static flag. When it is false, the player sees
        /// the text_1113 toast instead of frame 247.
        /// </summary>
        private void HandleFirstBuyMsg (GUIMsg Msg)
        {
            if (CamSourounding()) return;
            if (DataSysUser.CanBuyDiamond)
            {
                App.Game.GUIFrameMgr.Active (247);
            } else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1113"));
                return;
            }
        }

        private void HandleNewbieGiftMsg (GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(307);
        }

        private void HandleGuideTaskMsg (GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(263);
        }

        private void HandleFirstLoginMsg (GUIMsg Msg)
        {
            if (CamSourounding()) return;
            ActivityRewardFrame.Instance.ActivityType = 1002;
            App.Game.GUIFrameMgr.Active (106);
            root.GetComponent<MainUIFrameWapper>().GiftMenu.SetActive(false);
        }

        /// <summary>
        /// Takes the same camera guard as the other buttons, then does nothing while frame 169 is
        /// active. Otherwise it defers to UIUtils.ShowBuyDiamondFrame.
        /// </summary>
        private void HandleAddMojoMsg(GUIMsg Msg)
        {
            if (CamSourounding()) return;

            if (App.Game.GUIFrameMgr.IsActive(169))
            {
                return;
            }

            UIUtils.ShowBuyDiamondFrame();
        }


        /// <summary>
        /// The order matters here. NormalState lays out the buttons before UpdateMainUIValue fills
        /// in values, and both return early when root is missing or inactive.
        /// </summary>
        public override void Active()
        {
            base.Active();
            NormalState();
            UpdateMainUIValue();

            DataSysUser du = (DataSysUser) App.Game.DataSysMgr.GetDataSys(14);
            // DeActive removes this subscription. Without that removal, each activation would add
            // another OnUserDataChange callback.
            du.Change += OnUserDataChange;

            // DisableClick has to be set before Active runs to take effect. DeActive resets it to
            // false, so it applies to a single activation only.
            if (DisableClick)
            {
                DisableColliders();
            }
        }

        /// <summary>
        /// A one-shot request to turn off the HUD colliders on the next Active call.
        /// </summary>
        public bool DisableClick;

        /// <summary>
        /// Mirrors Active by removing the user-data subscription. It also sends the building
        /// transform change request, then clears DisableClick for the next activation.
        /// </summary>
        public override void DeActive()
        {
            base.DeActive();
            DataSysUser du = (DataSysUser) App.Game.DataSysMgr.GetDataSys(14);
            du.Change -= OnUserDataChange;
            Http_Building_Sender.SendBuildingTransformChangeRequest();
            DisableClick = false;
        }

        private bool CamSourounding()
        {
            NormalCamAI sourounding = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;

            // True only when the camera AI is a NormalCamAI that is surrounding (or paused in it),
            // or is starting a view change. Any other camera AI, or none, gives false, so callers
            // go ahead. Handlers that start with this check drop the button press while it is true.
            return sourounding != null && ((sourounding.CameraSurroundState == NormalCamAI.SurroundState.Sourounding || sourounding.CameraSurroundState == NormalCamAI.SurroundState.Pause) || sourounding.ChangeViewBegin);
        }

        public void TestAllianceView()
        {
            HttpAllianceSender.SendPBAllianceWarMapMessage(0, null);
        }

        /// <summary>
        /// Takes the first branch when frame 117 is not active, or when
        /// BuildingState.needGoToWarMap is set. It switches to the clan map only if the active game
        /// state is a BuildingState, and it does nothing in any other state.
        /// </summary>
        public void EnterAllianceView(rpc.PBAllianceWarMap allianceWarMap)
        {
            if (!App.Game.GUIFrameMgr.IsActive(117) || GameState.BuildingState.needGoToWarMap)
            {
                BuildingState buildingState = App.Game.GameStateMgr.ActiveState as BuildingState;
                if (buildingState != null)
                {
                    // Shows the war map, deactivates frame 294, and then moves the building state
                    // to the clan map with a freshly built, empty war status.
                    AllianceBattleMapFrame.Instance.Show(allianceWarMap);
                    App.Game.GUIFrameMgr.DeActive(294, false);
                    buildingState.ToClanMap(new ClanMapInfo(new view.PBAllianceWarStatus()));
                }
            }
            else
            {
                // While frame 117 is already open, this only refreshes the existing map with the
                // new data.
                AllianceBattleMapFrame.Instance.RefreshData(allianceWarMap);
            }
        }

        /// <summary>
        /// Resets the instance map to Normal mode with GotoLast cleared. It then opens frame 282
        /// when SkipBigMap() is true, and frame 168 otherwise.
        /// </summary>
        private void HandleOpenInstanceMsg(GUIMsg Msg)
        {
            if (CamSourounding()) return;
             

            InstanceMapFrame.Instance.Mode = InstanceMode.Normal;
            InstanceMapFrame.Instance.GotoLast = false;
            if (App.Game.DataSysMgr.DataSysUser.SkipBigMap())
            {
                App.Game.GUIFrameMgr.Active(282);
            }
            else
            {
                App.Game.GUIFrameMgr.Active(168);
            }
        }

        private void HandleOpenLootMsg(GUIMsg Msg)
        {
            if (CamSourounding()) return;
            DataSysUser user=App.Game.DataSysMgr.DataSysUser;
            int grabOpenLevel = App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel;
            // The gate passes when the player's level is at least grabOpenLevel.
            if (user.ViewUser.level >= grabOpenLevel)
            {
                App.Game.GUIFrameMgr.Active(289);
            }
            else
            {
                string tempStr = MultilanguageMgr.GetMutiText("text_724");
                // The toast shows grabOpenLevel + 1. For example, with grabOpenLevel 10, a level-9
                // player is blocked and the text has "{0}" replaced with "11". The task,
                // daily-task and battle gates below format their toasts the same way.
                tempStr = tempStr.Replace("{0}", (grabOpenLevel + 1).ToString());
                UICommon.ShowToast(tempStr);
            }
        }

        private void HandleOpenCastleFrameMsg(GUIMsg Msg)
        {
            if (CamSourounding()) return;
            App.Game.GUIFrameMgr.Active(308);
        }

        private void HandleOpenChatMsg(GUIMsg Msg)
        {
            App.Game.GUIFrameMgr.Active(349);
        }

        /// <summary>
        /// Toggles the bottom button group on UIExpand. When expanded, it contracts to show only
        /// the expand button; otherwise it restores the normal layout. If root is inactive, neither
        /// call changes UIExpand.
        /// </summary>
        private void HandleExpandFrmMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            if (UIExpand)
            {
                ContractState();
            }
            else
            {
                NormalState();
            }
        }

        /// <summary>
        /// Forwards to the wrapper function named SetResBarStatus, whose name differs from this
        /// method's.
        /// </summary>
        public void SetResBartoTop(bool top)
        {
            CallWapperFunction("SetResBarStatus", top);
        }

        public void SetNoticetoTop(bool top)
        {
            CallWapperFunction("SetNoticetoTop",top);
        }

        private void HandleMailFrmMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            App.Game.GUIFrameMgr.Active(293);
        }

        private void HandleOpenShopMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            App.Game.GUIFrameMgr.Active(335);
        }

        /// <summary>
        /// Resets forbidden-building state and sends the building transform request. It then opens
        /// frame 175 and calls CreateState, which hides the bottom buttons including the expand
        /// button. The frame looked up into the local variable is not used afterwards.
        /// </summary>
        private void HandleCreateBuildingFrameMessage(GUIMsg msg)
        {
            if (CamSourounding()) return;
            App.Game.LogicSceneMgr.ResetForbiddenBuilding();
            Http_Building_Sender.SendBuildingTransformChangeRequest();
            App.Game.GUIFrameMgr.Active(175);
            BuildingListFrame frame = App.Game.GUIFrameMgr.GetFrame(175) as BuildingListFrame;
            
            CreateState();
        }

        /// <summary>
        /// Clears the new-item flag before refreshing the bag button through the wrapper, so the
        /// refresh sees the cleared flag. Frame 161 opens after that.
        /// </summary>
        private void HandleButtonInventroyMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            haveNewItemInBag = false;
            CallWapperFunction("RefreshBagItem", null);
            
            App.Game.GUIFrameMgr.Active(161);
        }

        private void HandleButtonHeroMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            // Sets ComparePowerRank on the hero list before opening frame 276.
            HeroListFrame.Instance.ComparePowerRank = true;
            App.Game.GUIFrameMgr.Active(276);
        }

        private void HandleButtonFriendsMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            App.Game.GUIFrameMgr.Active(251);
        }

        /// <summary>
        /// Uses NormalCamAI.IsSourounding() rather than this frame's CamSourounding guard. Players
        /// in an alliance get frame 126, and players without one get frame 132.
        /// </summary>
        private void HandleOpenAllianceMsg(GUIMsg msg)
        {
            if (NormalCamAI.IsSourounding()) return;
            App.Game.GUIFrameMgr.Active(App.Game.DataSysMgr.DataSysUser.HaveAlliance() ? 126 : 132);
        }

        /// <summary>
        /// Refreshes HUD values only while frame 294 is active and root exists and is visible.
        /// Changes that arrive at other times are dropped until the next Active call.
        /// </summary>
        private void OnUserDataChange(DataSysUser obj)
        {
            if (App.Game.GUIFrameMgr.IsActive(294) && root != null && root.activeSelf)
            {
                UpdateMainUIValue();
            }
        }

        public void UpdateGold()
        {
            CallWapperFunction("UpdateGoldValue", null);
        }

        /// <summary>
        /// Every value refresh goes through the wrapper's UpdateMainUIValue. When root is missing
        /// or hidden, nothing happens.
        /// </summary>
        public void UpdateMainUIValue()
        {
            if (root != null && root.activeSelf)
            {
                CallWapperFunction("UpdateMainUIValue", null);
            }
        }

        /// <summary>
        /// The quest list and the daily list share frame 351. Category 1 is set here and category 2
        /// in the daily handler, before activation, so the frame knows which list to show.
        /// </summary>
        private void HandleOpenTaskListMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;
            int taskOpenLevel = App.Game.ConfigureMgr.Cfg.globalConf.taskOpenLevel;
            if (user.ViewUser.level >= taskOpenLevel)
            {
                TaskListFrame.Instance.Category = 1;
                App.Game.GUIFrameMgr.Active(351);
            }
            else
            {
                string tempStr = MultilanguageMgr.GetMutiText("text_724");
                tempStr = tempStr.Replace("{0}", (taskOpenLevel + 1).ToString());
                UICommon.ShowToast(tempStr);
            }

        }

        private void HandleOpenDailyTaskListMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            int dailyTaskOpenLevel = App.Game.ConfigureMgr.Cfg.globalConf.dailyTaskOpenLevel;
            if (user.ViewUser.level >= dailyTaskOpenLevel)
            {
                TaskListFrame.Instance.Category = 2;
                App.Game.GUIFrameMgr.Active(351);
            }
            else
            {
                string tempStr = MultilanguageMgr.GetMutiText("text_724");
                tempStr = tempStr.Replace("{0}", (dailyTaskOpenLevel + 1).ToString());
                UICommon.ShowToast(tempStr);
            }
        }

        /// <summary>
        /// Gates frame 163 on pvpLevel the same way the loot handler gates on grabOpenLevel.
        /// </summary>
        private void HandleOpenBattleMsg(GUIMsg msg)
        {
            if (CamSourounding()) return;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            int pvpLevel = App.Game.ConfigureMgr.Cfg.globalConf.pvpLevel;
            if (user.ViewUser.level >= pvpLevel)
            {
                App.Game.GUIFrameMgr.Active(163);
            }
            else
            {
                string tempStr = MultilanguageMgr.GetMutiText("text_724");
                tempStr = tempStr.Replace("{0}", (pvpLevel + 1).ToString());
                UICommon.ShowToast(tempStr);
            }
        }

        /// <summary>
        /// Calls ChangeView on the camera AI after casting it to NormalCamAI. There is no camera
        /// guard, so this handler runs while the camera is surrounding.
        /// </summary>
        private void HandleChangeView(GUIMsg msg)
        {
            NormalCamAI cam = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
            cam.ChangeView();
        }

        /// <summary>
        /// On the Android back button, this frame quits the game and returns true.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            App.Game.QuitGame();
            return true;
        }

        /// <summary>
        /// Starts true and tracks the current bottom-bar layout. It is true after NormalState, and
        /// false after ContractState or CreateState.
        /// </summary>
        public bool UIExpand = true;

        /// <summary>
        /// Hides every bottom button, including ButtonExpand. This differs from ContractState,
        /// which keeps the expand button visible. Each Find path must exist in the prefab, because
        /// the result is used without a null check.
        /// </summary>
        public void CreateState()
        {
            if (root == null || !root.activeSelf) return;
            Transform t = root.transform.Find("Camera/Panel/BottomRight/ButtonCreate");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonFriends");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonHero");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonInventroy");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonShop");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonChat");
            t.gameObject.SetActive(false);

            t = root.transform.Find("Camera/Panel/BottomRight/ButtonExpand");
            t.gameObject.SetActive(false);

            t = root.transform.Find("Camera/Panel/BottomLeft/ButtonInstance");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonTask");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonTaskday");
            t.gameObject.SetActive(false);
            UIExpand = false;
        }

        /// <summary>
        /// Hides the same buttons as CreateState but then shows ButtonExpand. That leaves the
        /// player a way back, since the expand message calls NormalState when UIExpand is false.
        /// </summary>
        public void ContractState()
        {
            if (root == null || !root.activeSelf) return;
            Transform t = root.transform.Find("Camera/Panel/BottomRight/ButtonCreate");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonFriends");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonHero");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonInventroy");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonShop");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonChat");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomLeft/ButtonInstance");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonTask");
            t.gameObject.SetActive(false);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonTaskday");
            t.gameObject.SetActive(false);

            t = root.transform.Find("Camera/Panel/BottomRight/ButtonExpand");
            t.gameObject.SetActive(true);

            UIExpand = false;
        }

        /// <summary>
        /// Shows the bottom buttons and sets UIExpand to true. ButtonCreate is looked up but its
        /// visibility is not changed here.
        /// </summary>
        public void NormalState()
        {
            if (root == null || !root.activeSelf) return;
            Transform t = root.transform.Find("Camera/Panel/BottomRight/ButtonCreate");
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonFriends");
            t.gameObject.SetActive(true);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonHero");
            t.gameObject.SetActive(true);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonInventroy");
            t.gameObject.SetActive(true);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonShop");
            t.gameObject.SetActive(true);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonChat");
            // The chat button stays hidden when the config's hideChatIPv6 equals 1, and any other
            // value shows it.
            bool hide = App.Game.ConfigureMgr.Cfg.globalConf.hideChatIPv6 == 1;
            t.gameObject.SetActive(!hide);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonExpand");
            t.gameObject.SetActive(true);
            t = root.transform.Find("Camera/Panel/BottomLeft/ButtonInstance");
            t.gameObject.SetActive(true);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonTask");
            t.gameObject.SetActive(true);
            t = root.transform.Find("Camera/Panel/BottomRight/ButtonTaskday");
            t.gameObject.SetActive(true);
            UIExpand = true;
        }

        /// <summary>
        /// Toggles the top-left promotion entries and the bottom-right sign-in and buy-diamond
        /// entries together. The firstbuy entry is hidden in both branches.
        /// </summary>
        public void ShowBusinessUI(bool Show)
        {
            if (root == null || !root.activeSelf) return;

            if(Show)
            {
                Transform t = root.transform.Find("Camera/Panel/TopLeft/firstlogin");
                t.gameObject.SetActive(true);
                t = root.transform.Find("Camera/Panel/TopLeft/firstLevelUp");
                t.gameObject.SetActive(true);
                t = root.transform.Find("Camera/Panel/TopLeft/ButtonActivity");
                t.gameObject.SetActive(true);
                t = root.transform.Find ("Camera/Panel/TopLeft/Gift");
                t.gameObject.SetActive (true);
                t = root.transform.Find ("Camera/Panel/BottomRight/firstbuy");
                t.gameObject.SetActive (false);
                t = root.transform.Find ("Camera/Panel/BottomRight/qiandao");
                t.gameObject.SetActive (true);
                t = root.transform.Find ("Camera/Panel/BottomRight/buydiamond");
                t.gameObject.SetActive (true);
            }
            else
            {
                Transform t = root.transform.Find("Camera/Panel/TopLeft/firstlogin");
                t.gameObject.SetActive(false);
                t = root.transform.Find("Camera/Panel/TopLeft/firstLevelUp");
                t.gameObject.SetActive(false);
                t = root.transform.Find ("Camera/Panel/TopLeft/Gift");
                t.gameObject.SetActive (false);
                t = root.transform.Find("Camera/Panel/TopLeft/ButtonActivity");
                t.gameObject.SetActive(false);
                t = root.transform.Find ("Camera/Panel/BottomRight/firstbuy");
                t.gameObject.SetActive (false);
                t = root.transform.Find ("Camera/Panel/BottomRight/qiandao");
                t.gameObject.SetActive (false);
                t = root.transform.Find ("Camera/Panel/BottomRight/buydiamond");
                t.gameObject.SetActive (false);
            }
        }

        /// <summary>
        /// Disables only the BoxColliders whose hideFlags are None. Colliders with any hide flag
        /// set stay enabled. GetComponentsInChildren without an includeInactive argument skips
        /// children that are inactive.
        /// </summary>
        public void DisableColliders()
        {
            BoxCollider[] colliders = root.GetComponentsInChildren<BoxCollider>();
            foreach (var c in colliders)
            {
                if(c.hideFlags == HideFlags.None)
                {
                    c.enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds a per-account, per-server key from the last logged-in account and server. For
        /// example, account 123 on server 4 gives "123@4:ServerNotify.data". If data system 13 is
        /// not a DataSysLocalAccount, both ids stay 0.
        /// </summary>
        private string GetServerNotifyStorageKeyForCurrentUser()
        {
            long lastLoginUserID = 0;
            int lastLoginServerID = 0;
            DataSysLocalAccount dataSysLocalAccount = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            if (dataSysLocalAccount != null)
            {
                lastLoginUserID = dataSysLocalAccount.GetLastLoginedAccountID();
                lastLoginServerID = dataSysLocalAccount.GetLastLoginServerID();
            }

            return string.Format("{0}@{1}:{2}.data", lastLoginUserID, lastLoginServerID, "ServerNotify");
        }
    }
}
