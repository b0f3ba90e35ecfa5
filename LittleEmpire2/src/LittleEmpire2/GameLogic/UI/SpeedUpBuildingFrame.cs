/*
 * Handles the speed-up prompt: it takes the building returned by GetMinLeftTimeBuilding, prices
 * the speed-up in mojo from that building's remaining time, and either sends
 * Http_Building_Sender.SpeedUpBuildingRequest or hands off to
 * ShopFrame.Instance.DealInsufficientMojo when the user has too little. Both messages close frame
 * 346 first. The constructor stores the instance in the static Instance field.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    class SpeedUpBuildingFrame : GUIFrame
    {
        public SpeedUpBuildingFrame(int id)
            : base(id)
        {
            Instance = this;
        }
        public static SpeedUpBuildingFrame Instance = null;
		internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
			base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("SpeedUpBuildingMsg"), HandleSpeedUpBuildingMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseSpeedUpBuildingMsg"), HandleCloseSpeedUpBuildingMsg);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SpeedUpBuildingMsg"), HandleSpeedUpBuildingMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseSpeedUpBuildingMsg"), HandleCloseSpeedUpBuildingMsg);
        }

        private void HandleSpeedUpBuildingMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(346);
            LogicObj building = App.Game.LogicSceneMgr.GetMinLeftTimeBuilding();
            // Frame 346 is already closed at this point, so these early returns leave no prompt
            // open.
            if (building == null)
                return;
            if (building.LogicObjStateMgr.currentState is SampleBuildingNormalState)
                return;
            SampleBuildingDataComp buildingDataComp = building.GetComp(1) as SampleBuildingDataComp;
            float gemCost = 0f;
            // timeLeft is converted to hours and the cost is piecewise linear in hours. For
            // example, 7200 s gives 2 h, which falls in the second band: 4 * 2 + 1 = 9. Likewise
            // 18000 s gives 5 h, so the cost is 3 * 5 + 3 = 18.
            float timeLeft = buildingDataComp.BuildingData.timeLeft / 3600f;
            if (timeLeft < 0.5)
                gemCost = 6f * timeLeft;
            else if (timeLeft <= 2)
                gemCost = 4f * timeLeft + 1;
            else if (timeLeft <= 12)
                gemCost = 3f * timeLeft + 3;
            else if (timeLeft <= 24)
                gemCost = 2f * timeLeft + 15;
            else if (timeLeft > 24)
                gemCost = 1f * timeLeft + 19;
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            // The unrounded float cost is compared with the user's mojo. The request itself
            // carries only the building, so no cost is sent from here.
            if (dataSysUser.ViewUser.mojo < gemCost)
            {
                ShopFrame.Instance.DealInsufficientMojo();
                return;
            }
            HttpMsgSender.Http_Building_Sender.SpeedUpBuildingRequest(building);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        private void HandleCloseSpeedUpBuildingMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(346);
            App.SoundMgr.Play(AudioResources.bubble);
        }
    }
}
