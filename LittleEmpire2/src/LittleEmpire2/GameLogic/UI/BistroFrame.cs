/*
 * Drives the hero recruit screen. Activation refreshes the recruit cooldowns or the mystery view,
 * subscribes to user data changes and, unless fromBistroLottery is set, moves the camera onto the
 * first tavern building. Each recruit button message works out from cooldown and daily count
 * whether the draw is paid, checks currency through ShopFrame and sends the recruit request. A
 * successful response fills the one-draw or ten-draw result frame, chosen by reward count, and
 * activates it. Static flags carry state between this frame and the lottery frames, and every
 * handler registered here is removed again in UnRegisterHandlers.
 */
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.LogicObjs;
using NSpeex;
using System;
using System.Collections.Generic;
using UnityEngine;
using view;
using rpc;
using LittleEmpire2.Base.Util;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    class BistroFrame : GUIFrame
    {
        static public int RecruitType;           // 招募类型（小镇：0、精油：1）

        static public bool IsRecruitByCost;      // 是否消耗钻石招募（非免费、优惠时为true）
        static public bool IsTenRecruit;         // 是否是十连
        /// <summary>
        /// When true, Active keeps the current camera pose instead of running SetCameraPosition.
        /// </summary>
        static public bool fromBistroLottery;


        /// <summary>
        /// Active reads this to choose the mystery refresh over the cooldown countdown, and
        /// HandleCloseHeroRecruit resets it to false.
        /// </summary>
        static public bool IsMysteryLottery;      // 是否是神秘人招募


        /// <summary>
        /// The constructor sets this, so the most recently constructed frame is the one other code
        /// reaches.
        /// </summary>
        static public BistroFrame Instance = null;
        /// <summary>
        /// SetCameraPosition captures this camera position and rotation before it moves the camera
        /// toward the tavern.
        /// </summary>
        public Vector3 OriCamPos;
        public Quaternion OriCamRotation;

        /// <summary>
        /// Target pose of the tavern close-up that the camera lerps into.
        /// </summary>
        public Vector3 SecOriCamPos;
        public Quaternion SecOriCamRotation;

        static Action cht;

        public BistroFrame(int id) : base(id)
        {
            Instance = this;

            isModal = true;
            needBlurScene = true;
            needResBarType = ENeedResBarType.eNeed;
        }

        #region Message Handlers
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("BronzeChestOne"), HandleBronzeChestOneRecruit);
            mgr.RegisterHandler(SysUtil.StringToHash("BronzeChestTen"), HandleBronzeChestTenRecruit);

            mgr.RegisterHandler(SysUtil.StringToHash("GoldChestOne"), HandleGoldChestOneRecruit);
            mgr.RegisterHandler(SysUtil.StringToHash("GoldChestTen"), HandleGoldChestTenRecruit);
           
            mgr.RegisterHandler(SysUtil.StringToHash("MysteryRecruit"), HandleMysteryRecruit);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseHeroRecruit"), HandleCloseHeroRecruit);
            mgr.RegisterHandler(SysUtil.StringToHash("HeroRecharge"), HandleHeroRecharge);
            mgr.RegisterHandler(SysUtil.StringToHash("PreviewRecruit"), HandlePreviewRecruit);
            
            // This handler goes on the global event manager rather than mgr, so UnRegisterHandlers
            // must remove it there as well, or HandleUpdateTimeDataFromServer would keep being
            // called.
            App.Game.EventMgr.RegisterHandler(GameEventConst.UpdateTimeDataFromServer, HandleUpdateTimeDataFromServer);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BronzeChestOne"), HandleBronzeChestOneRecruit);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BronzeChestTen"), HandleBronzeChestTenRecruit);

            mgr.UnRegisterHandler(SysUtil.StringToHash("GoldChestOne"), HandleGoldChestOneRecruit);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GoldChestTen"), HandleGoldChestTenRecruit);
           
            mgr.UnRegisterHandler(SysUtil.StringToHash("MysteryRecruit"), HandleMysteryRecruit);
            
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseHeroRecruit"), HandleCloseHeroRecruit);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroRecharge"), HandleHeroRecharge);
            mgr.UnRegisterHandler(SysUtil.StringToHash("PreviewRecruit"), HandlePreviewRecruit);

            App.Game.EventMgr.UnRegisterHandler(GameEventConst.UpdateTimeDataFromServer, HandleUpdateTimeDataFromServer);
        }
        #endregion

        #region Callbacks

        public override void Active()
        {
            base.Active();

            // A normal recruit recomputes the cooldowns against the last server time sync before
            // restarting the countdown, so the timers start from current values. A mystery recruit
            // skips the countdown and only refreshes its own view.
            if (!IsMysteryLottery)
            {
                DataSysHeroRecruit.UpdateHeroRecruitCDTimesDependOnServerSyncTime();
                CallWapperFunction("StartCounting", null);
            }
            else
            {
                CallWapperFunction("RefreshMystery", null);
            }
            DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            // This is paired with the unsubscribe in DeActive. An Active without a matching
            // DeActive would add the handler a second time and update the UI twice for each
            // change.
            user.Change += OnUserDataChange;

            if (!fromBistroLottery)
            {


                SetCameraPosition();
            }
            
          
            NormalCamAI ai = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
            if (ai != null)
            {
                // Camera selection is turned off while the recruit screen is up, but only when the
                // camera AI is a NormalCamAI.
                ai.SelectionCameraEnable = false;
            }
            // BistroLotteryFrame.Instance is read without a null check, so that frame must be
            // constructed first. Clearing the flag means closing the lottery frame will not reopen
            // the rune frame unless something sets the flag again later.
            BistroLotteryFrame.Instance.ReturnToHeroListOnClose = false;
        }

        public override void DeActive()
        {
            base.DeActive();


            DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            user.Change -= OnUserDataChange;
        }

        public override bool OnAndroidBackButton()
        {
            HandleCloseHeroRecruit(null);   // the same with close button
            return true;
        }


        /// <summary>
        /// Both this check and the one in UpdateResourceUIValue need the root to exist and be
        /// active. Changes that arrive while the frame is hidden are dropped, not queued.
        /// </summary>
        void OnUserDataChange(DataSysUser user)
        {
            if (root != null && root.activeSelf)
            {
                UpdateResourceUIValue();
            }
        }

        /// <summary>
        /// Public entry point for other code. It repeats the root check, so a call made while the
        /// frame is hidden has no effect.
        /// </summary>
        public void UpdateResourceUIValue()
        {
            if (root != null && root.activeSelf)
            {
                CallWapperFunction("UpdateResourceUIValue", null);
            }
        }
        #endregion

        #region 小镇招募容器

        /// <summary>
        /// 铜币招募
        /// </summary>
        void HandleBronzeChestOneRecruit(GUIMsg msg)
        {
            // Tavern conf 0 is the bronze (small) chest, 1 the elite one, as BistroFrameWapper reads them.
            var conf = App.Game.ConfigureMgr.GetTavernConf(0);
            // The draw is free only when the small cooldown has run out (<= 0) and today's count
            // is below maxDailyCount. For example, cooldown 0 with 5 of 5 already used gives
            // IsRecruitByCost = true.
            IsRecruitByCost = (DataSysHeroRecruit.smallRecruitCDLeftSeconds <= 0
                          && DataSysHeroRecruit.DailyCustomRecuritNum < conf.maxDailyCount) ? false : true;
            // Gold is checked only for a paid draw, so a free draw goes through regardless of the
            // gold balance.
            if (!ShopFrame.Instance.HasEnoughGoldEx(conf.cost.count) && IsRecruitByCost) {
                ShopFrame.Instance.DealInsufficientGold();
            } 
            else 
            {
                // This is set before the request is sent, so it is already in place whenever the
                // response arrives.
                BistroLotteryOneFrame.Instance.LotteryType = 0;   // 铜币招募
                Http_HeroManagemnet_Sender.SendHeroRecuitRequest(0, IsRecruitByCost, false,
                      (msgReq, msgRsp) =>
                      {
                          // An unsuccessful response is ignored here: this code opens no frame and
                          // shows no message.
                          if (msgRsp.recruitHero.commonResponse.success)
                          {
                              OnBistroLotteryOneRecuite(msgRsp.recruitHero);
                          }
                      }
                    );
            }
        }

        /// <summary>
        /// 铜币招募十连
        /// </summary>
        void HandleBronzeChestTenRecruit(GUIMsg msg)
        {
            var conf = App.Game.ConfigureMgr.GetTavernConf(0);
            // The flag is recomputed for other readers, but the ten-draw request below is always
            // sent as paid.
            IsRecruitByCost = (DataSysHeroRecruit.smallRecruitCDLeftSeconds <= 0
                          && DataSysHeroRecruit.DailyCustomRecuritNum < conf.maxDailyCount) ? false : true;

            // Unlike the single draw, tenCost is checked whatever IsRecruitByCost is.
            if (!ShopFrame.Instance.HasEnoughGoldEx(conf.tenCost.count)) {
                ShopFrame.Instance.DealInsufficientGold();
            }
            else 
            {
                BistroLotteryTenFrame.Instance.LotteryType = 0;   // 铜币招募
                Http_HeroManagemnet_Sender.SendHeroRecuitRequest(0, true, true,
                      (msgReq, msgRsp) =>
                      {
                          if (msgRsp.recruitHero.commonResponse.success)
                          {
                              // The response is routed by reward count, so a response with several
                              // rewards still reaches OnTenChest through this callback.
                              OnBistroLotteryOneRecuite(msgRsp.recruitHero);
                          }
                      }
                    );
            }
        }

        #endregion

        #region 礼品店招募容器

        /// <summary>
        /// 金币招募
        /// </summary>
        void HandleGoldChestOneRecruit(GUIMsg msg)
        {          
            var conf = App.Game.ConfigureMgr.GetTavernConf(1);
            // Same free rule as the bronze chest, but it uses the middle cooldown and the elite
            // daily count against conf 1's limit.
            IsRecruitByCost = (DataSysHeroRecruit.middleRecruitCDLeftSeconds <= 0
                          && DataSysHeroRecruit.DailyElitRecuritNum < conf.maxDailyCount) ? false : true;
            // Mojo is checked only for a paid draw. A shortfall starts the insufficient-mojo flow
            // and no request is sent.
            if (!ShopFrame.Instance.HasEnoughMojoEx(conf.cost.count) && IsRecruitByCost) {
                ShopFrame.Instance.DealInsufficientMojo();
            } else {
                BistroLotteryOneFrame.Instance.LotteryType = 1;   
                Http_HeroManagemnet_Sender.SendHeroRecuitRequest(1, IsRecruitByCost, false,
                      (msgReq, msgRsp) =>
                      {
                          if (msgRsp.recruitHero.commonResponse.success)
                          {
                              OnBistroLotteryOneRecuite(msgRsp.recruitHero);
                          }
                      }
                    );
            }
        }

        /// <summary>
        /// 金币招募十连
        /// </summary>
        void HandleGoldChestTenRecruit(GUIMsg msg)
        {          
            // LotteryType is set before the currency check, so it changes even when no request is
            // sent.
            BistroLotteryTenFrame.Instance.LotteryType = 1;
            var conf = App.Game.ConfigureMgr.GetTavernConf(1);
            IsRecruitByCost = (DataSysHeroRecruit.middleRecruitCDLeftSeconds <= 0
                          && DataSysHeroRecruit.DailyElitRecuritNum < conf.maxDailyCount) ? false : true;
            // tenCost is always checked, and the request is always sent as paid.
            if (!ShopFrame.Instance.HasEnoughMojoEx(conf.tenCost.count)) 
            {
                ShopFrame.Instance.DealInsufficientMojo();
            }
            else 
            {
                Http_HeroManagemnet_Sender.SendHeroRecuitRequest(1, true, true, 
                      (msgReq, msgRsp) =>
                      {
                          if (msgRsp.recruitHero.commonResponse.success)
                          {
                              OnBistroLotteryTenRecuite(msgRsp.recruitHero);
                          }
                      }
                    );
            }
        }
       
        #endregion

        void HandleMysteryRecruit(GUIMsg msg)
        {
            // No callback is passed, so this frame does nothing itself with the response.
            Http_HeroManagemnet_Sender.SendMysteryRecruitRequest();        
        }


        void SetCameraPosition()
        {
            // 10000006 is the tavern, as BistroFrameWapper finds it.
            LogicObj building = App.Game.LogicSceneMgr.GetFirstBuildingByType(10000006);
            // Without a placed tavern building or its GameObject, the camera is left untouched and
            // OriCamPos keeps its earlier value.
            if (null == building || null == building.Go) return;
            NormalCamAI ai = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
            if (ai != null && ai.Camera != null && null != ai.Camera.UnityCamera)
            {
                OriCamPos = ai.Camera.UnityCamera.transform.position;
                OriCamRotation = ai.Camera.UnityCamera.transform.rotation;

                // The target is offset from the building by (-2, +6, +8). For a building at (10,
                // 0, 20), it is (8, 6, 28).
                SecOriCamPos = new Vector3((building.Go.transform.position.x - 2f), building.Go.transform.position.y + 6,
                    building.Go.transform.position.z + 8);
                // The camera snaps 3 units above the target with the final rotation, then lerps
                // down to it, for example from (8, 9, 28) to (8, 6, 28).
                ai.Camera.UnityCamera.transform.position = SecOriCamPos + new Vector3(0, 3, 0);

                SecOriCamRotation = Quaternion.Euler(new Vector3(30f, -180f, 0));
                ai.Camera.UnityCamera.transform.rotation = SecOriCamRotation;

                ai.PinchBackFlag = false;
                // The completion callback is empty, so nothing runs when the lerp finishes.
                ai.LinearLerpTo(SecOriCamPos,SecOriCamRotation, 0.5f, () => { });
            }
        }


        void HandleCloseHeroRecruit(GUIMsg msg)
        {
            // This is reset first, so the next Active takes the normal countdown branch.
            IsMysteryLottery = false;

            // The countdown stops before the frame is deactivated, and after that the rune frame
            // is offered a chance to come back.
            CallWapperFunction("StopCounting", null);

            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BistroFrame, false);

            RuneActiveFrame.Instance.TryActive();
        }


        void HandleHeroRecharge(GUIMsg msg)
        {
        }

        void HandlePreviewRecruit(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.RecuritPreviewFrame);
        }


        public void HandleUpdateTimeDataFromServer(Event even)
        {
            // Server time updates that arrive while the frame is hidden are ignored. Active
            // recomputes the cooldowns itself on the next open.
            if (IsActive)
            {
                DataSysHeroRecruit.UpdateHeroRecruitCDTimesDependOnServerSyncTime();
                CallWapperFunction("StartCounting", null);
            }
        }

        /// <summary>
        /// 单次招募 响应
        /// </summary>
        void OnBistroLotteryOneRecuite(PBRecruitHeroMessage response)
        {
            // Exactly one reward goes to the single-draw frame. Any other count, zero included,
            // goes to the ten-draw frame.
            if (response.response.rewards.Count == 1)
            {
                OnOneChest(response.response.rewards);
            }
            else
            {
                OnTenChest(response.response.rewards);
            }
        }
        /// <summary>
        /// 十连抽卡 响应
        /// </summary>
        void OnBistroLotteryTenRecuite(PBRecruitHeroMessage response)
        {
            if (response.response.rewards.Count == 1)
            {
                OnOneChest(response.response.rewards);
            }
            else
            {
                OnTenChest(response.response.rewards);
            }
        }

        void OnOneChest(List<PBViewUserReward> rewards)
        {
            // The list is replaced rather than appended to, so rewards from an earlier draw never
            // show alongside the new ones.
            BistroLotteryOneFrame.Instance.rewards.Clear();
            BistroLotteryOneFrame.Instance.rewards.AddRange(rewards);
            BistroLotteryOneFrame.Instance.type = BistroLotteryType.ELottery;
          
            DataSysRune di = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_RUNE) as DataSysRune;
            foreach (var r in rewards)
            {
                // Only hero-typed rewards are pushed to the rune data system, keyed by their
                // reward type. Other rewards are only displayed.
                if (((GlobalType)r.type).IsHero())
                {
                    di.PushNewHero(r.type);
                }
            }
            // If the frame is already open, this code changes only its list and type.
            if (!App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroLotteryOneFrame))
            {
                App.Game.GUIFrameMgr.Active(GUIFrameID.BistroLotteryOneFrame);
            }

          
            // 新手引导统计
            GuideStatisticsMgr.LogGuideStatistics(provider.GuideStatisticsDef.HasRecruitHero);
        }

        void OnTenChest(List<PBViewUserReward> rewards)
        {
            // Same steps as OnOneChest, applied to the ten-draw frame and without the guide
            // statistics log.
            BistroLotteryTenFrame.Instance.rewards.Clear();
            BistroLotteryTenFrame.Instance.rewards.AddRange(rewards);
            BistroLotteryTenFrame.Instance.type = BistroLotteryType.ELottery;
            
            DataSysRune di = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_RUNE) as DataSysRune;
            foreach (var r in rewards)
            {
                if (((GlobalType)r.type).IsHero())
                {
                    di.PushNewHero(r.type);
                }
            }
            if (!App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroLotteryTenFrame))
            {
                App.Game.GUIFrameMgr.Active(GUIFrameID.BistroLotteryTenFrame);
            }
        }
    }
}
