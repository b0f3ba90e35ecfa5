/*
 * Shows a building-creation list split into three category tabs and turns a chosen entry into a
 * placement operation on the map. On activation it reloads the create infos from the
 * building-create data system, adds one UI item per entry, then shows only the entries of the
 * current category; the tab messages re-filter those same items without adding them again. The
 * create handler runs a chain of checks (locked reward, count limit, level-0 upgrade config, user
 * level, room to place). On success it stores the chosen info, closes this frame and puts the
 * active BuildingState into create-building mode.
 */
using System;
using LittleEmpire2.Base.Network;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using config;



namespace LittleEmpire2.GameLogic.UI
{
    class BuildingListFrame : GUIFrame
    {
        /// <summary>
        /// Holds the most recently constructed frame; every constructor call overwrites it.
        /// </summary>
        public static BuildingListFrame Instance = null;
        public BuildingListFrame(int id)
            : base(id)
        {
            Instance = this;
            needBlurScene = false;
            haveShowAnimation = false;
            isModal = false;
        }

        /// <summary>
        /// Set to true once a create request has passed every check, and reset only in Active, so
        /// further create clicks are ignored until the frame is opened again.
        /// </summary>
        bool Clked = false;

        /// <summary>
        /// Category currently shown; the tab handlers compare against it to skip a redundant
        /// re-filter. It starts on Resource, matching the tab that Active opens.
        /// </summary>
        int CurrentTab = (int)eBuildingCategory.Resource;

        #region Frame Handle Func

        /// <summary>
        /// Each message name is hashed with SysUtil.StringToHash; UnRegisterHandlers must use the
        /// same names and the same handler delegates for the removal to match.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);


            mgr.RegisterHandler(SysUtil.StringToHash("BuildingType1Msg"), HandleBuildingType1Msg);
            mgr.RegisterHandler(SysUtil.StringToHash("BuildingType2Msg"), HandleBuildingType2Msg);
            mgr.RegisterHandler(SysUtil.StringToHash("BuildingType3Msg"), HandleBuildingType3Msg);
            mgr.RegisterHandler(SysUtil.StringToHash("ToTransformMsg"), HandleToTransformMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("BuildingListCloseMsg"), HandleBuildingListCloseMsg);

            mgr.RegisterHandler(SysUtil.StringToHash("CreateBuildingMsg"), HandleCreateBuildingMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingType1Msg"), HandleBuildingType1Msg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingType2Msg"), HandleBuildingType2Msg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingType3Msg"), HandleBuildingType3Msg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ToTransformMsg"), HandleToTransformMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingListCloseMsg"), HandleBuildingListCloseMsg);
            
            mgr.UnRegisterHandler(SysUtil.StringToHash("CreateBuildingMsg"), HandleCreateBuildingMsg);
        }

        /// <summary>
        /// Create infos are rebuilt before Refresh because Refresh reads BuildingCreateInfos; the
        /// list always reopens on the Resource tab, with the tab-1 visual shown to match.
        /// </summary>
        public override void Active()
        {
            Clked = false;
            base.Active();
            DataSysBuildingCreate DSBC = (DataSysBuildingCreate)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGCREATE);
            DSBC.InitBuildingCreateInfo();
            DSBC.SetBuildingShowIndicator(false);
            Refresh((int)eBuildingCategory.Resource);
            CallWapperFunction("BuildingListTab1Show", null);
        }

        /// <summary>
        /// Closing plays a sound, turns the building indicator off and pushes fresh values into the
        /// main UI.
        /// </summary>
        public override void DeActive()
        {
            base.DeActive();
			App.SoundMgr.Play (AudioResources.bubble, false, false, 1f);
            DataSysBuildingCreate DSBC = (DataSysBuildingCreate)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGCREATE);
            DSBC.SetBuildingShowIndicator(false);
            MainUIFrame.Instance.UpdateMainUIValue();
        }
        #endregion
        #region func
        /// <summary>
        /// Every entry gets a UI item regardless of category; the following UpdateBuildingItem call
        /// hides the ones outside Category, so only the filtering changes on tab switches.
        /// </summary>
        public void Refresh(int Category)
        {
            CallWapperFunction("BuildingListClear", null);
            DataSysBuildingCreate DSBC = (DataSysBuildingCreate)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGCREATE);
            foreach (var info in DSBC.BuildingCreateInfos)
            {
                CallWapperFunction("AddBuildingItem", info);
            }
            CurrentTab = Category;
            UpdateBuildingItem(CurrentTab);
        }

        /// <summary>
        /// Example: with Category set to Mill, Mill entries are shown and Resource and Ornament
        /// entries are hidden; RepositionNow then lays out only the visible items.
        /// </summary>
        public void UpdateBuildingItem(int Category)
        {
            DataSysBuildingCreate DSBC = (DataSysBuildingCreate)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGCREATE);
            foreach (var info in DSBC.BuildingCreateInfos)
            {
                if (info.Category == Category)
                {
                    CallWapperFunction("ShowBuildingItem", info);
                }
                else
                {
                    CallWapperFunction("HideBuildingItem", info);
                }
            }
            CurrentTab = Category;
            CallWapperFunction("RepositionNow", null);
        }

        #endregion
        #region Msg Handle Func

        void HandleCreateBuildingMsg(GUIMsg msg)
        {
			if (Clked) {
				return;
			}
			
            // Runs before any check, so it takes effect even when the request is refused below.
            App.Game.LogicSceneMgr.ResetForbiddenBuilding();
            DataSysUser DSU = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
            DataSysBuildingCreate DSBC = (DataSysBuildingCreate)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BUILDINGCREATE);
            CreateBuildingMsg CreateMsg = (CreateBuildingMsg)msg;
            BuildingCreateInfo Info = CreateMsg.Info;

            // A locked reward blocks creation: gold or mojo types open the shop's
            // insufficient-funds flow and close this list, and any other type only shows a toast;
            // every locked case returns here.
            if (Info.Reward != null)
            {
                if (Info.IsRewardLock)
                {
                    if (Info.Reward.type == (int)GlobalType.Gold)
                    {
                        ShopFrame.Instance.DealInsufficientGold();
                        App.Game.GUIFrameMgr.DeActive(GUIFrameID.BuildingListFrame, false);
                        MainUIFrame.Instance.NormalState();
                    }
                    else if (Info.Reward.type == (int)GlobalType.Mojo)
                    {
                        ShopFrame.Instance.DealInsufficientMojo();
                        App.Game.GUIFrameMgr.DeActive(GUIFrameID.BuildingListFrame, false);
                        MainUIFrame.Instance.NormalState();
                    }
                    else
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_881"));
                    }
                    return;
                }
            }
            // The count limit is looked up per building type at the viewed user's level.
            PBBuildingCountConf BuildingCount = App.Game.ConfigureMgr.GetBuildingCountConf(Info.Type, DSU.ViewUser.level);
            if (BuildingCount == null)
            {
                UICommon.ShowToast("CountConf is null");
                return;
            }

            // Example: a limit of 2 with 2 of this type already on the map refuses the request.
            if (App.Game.LogicSceneMgr.GetBuildingCount(Info.Type) >= BuildingCount.count)
            {
                UICommon.ShowMessageBox("can not build more this building!!!");
                return;
            }

            // The level-0 upgrade config supplies the minimum user level needed to build this
            // type.
            PBBuildingUpgradeConf UpgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(Info.Type, 0);
            if (UpgradeConf == null)
            {
                UICommon.ShowMessageBox("UpgradeConf is null");
                return;
            }

            if (DSU.ViewUser.level < UpgradeConf.userLevel)
            {
                UICommon.ShowMessageBox("low user level!!!");
                return;
            }        
            
            if (!App.Game.LogicSceneMgr.CanPlaceNewBuilding(Info.Type))
            {
                string str = MultilanguageMgr.GetMutiText("text_193");
                UICommon.ShowToast(str);
                return;
            }

			// Set only after all checks pass, so a refused request leaves the list usable.
			Clked = true;
			
            DSBC.CurCreateInfo = Info;

            // The list is closed before the active state is switched to show building grounds and
            // start the create operation for the chosen type.
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BuildingListFrame, false);
            BuildingState state = (BuildingState)App.Game.GameStateMgr.ActiveState;
            state.ShowAllBuildingsGrounds();
            state.ToCreateBuildingOperation(CreateMsg.Info.Type);
            NormalCamAI ai = (NormalCamAI)App.Game.LogicSceneMgr.Camera.CameraAI;

            // The view is changed only when rotateFlag is 1; the cancel handler in
            // BuildingMenuCreateFrame changes it back when the flag is -1.
            if (ai.rotateFlag == 1)
            {
                ai.ChangeView();
            }
        }

        /// <summary>
        /// Each tab handler returns early when its category is already shown; otherwise it shows
        /// that tab's visual and re-filters the existing items.
        /// </summary>
        void HandleBuildingType1Msg(GUIMsg msg)
        {
            if (CurrentTab == (int)eBuildingCategory.Resource) return;
            CallWapperFunction("BuildingListTab1Show", null);
            UpdateBuildingItem((int)eBuildingCategory.Resource);
        }

        void HandleBuildingType2Msg(GUIMsg msg)
        {
            if (CurrentTab == (int)eBuildingCategory.Mill) return;
            CallWapperFunction("BuildingListTab2Show", null);
            UpdateBuildingItem((int)eBuildingCategory.Mill);
        }

        void HandleBuildingType3Msg(GUIMsg msg)
        {
            if (CurrentTab == (int)eBuildingCategory.Ornament) return;
            CallWapperFunction("BuildingListTab3Show", null);
            UpdateBuildingItem((int)eBuildingCategory.Ornament);
        }

        /// <summary>
        /// Starts a translate operation with no target and changes the camera view unconditionally,
        /// unlike the create path, which checks rotateFlag.
        /// </summary>
        void HandleToTransformMsg(GUIMsg msg)
        {

            BuildingState state = (BuildingState)App.Game.GameStateMgr.ActiveState;
            state.ToTranslateOperation(null);
            NormalCamAI ai = (NormalCamAI)App.Game.LogicSceneMgr.Camera.CameraAI;
            ai.ChangeView();
        }

        /// <summary>
        /// Closes both the list and the create menu, then makes sure the main UI is active and back
        /// in its normal state.
        /// </summary>
        void HandleBuildingListCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BuildingListFrame, false);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BuildingMenuCreateFrame, false);

            App.Game.GUIFrameMgr.Active(GUIFrameID.MainUIFrame);
            MainUIFrame frame = (MainUIFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.MainUIFrame);
            frame.NormalState();
        }
        #endregion
    }
}
