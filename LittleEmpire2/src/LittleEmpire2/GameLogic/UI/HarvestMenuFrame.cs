/*
 * Turns harvest messages into harvest requests for a building. Both handlers send
 * BuildingHarvestRequest with the building's server id, set timeLeft to 0 on the matching scene
 * object's SampleBuildingDataComp, and show the network wait indicator. HarvestMsg is ignored
 * unless the scene's OperationMgr is a BuildingOperationMgr, and it sends before the local update.
 * HarvestSelectMsg has no such check and updates before sending. The constructor leaves every base
 * setting at its default.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.UI.GUIWapper;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using LittleEmpire2.GameLogic.Operation;

namespace LittleEmpire2.GameLogic.UI
{
    class HarvestMenuFrame : GUIFrame
    {
        public HarvestMenuFrame(int id) : base(id)
        {
           
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("HarvestMsg"), HandleHarvestMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HarvestSelectMsg"), HandleHarvestSelectMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("HarvestMsg"), HandleHarvestMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HarvestSelectMsg"), HandleHarvestSelectMsg);
        }

        void HandleHarvestMsg(GUIMsg msg)
        {
            HarvestMsg m = msg as HarvestMsg;

            // Only acts while the scene's OperationMgr is a BuildingOperationMgr; otherwise
            // nothing is sent and no wait indicator appears.
            if ((App.Game.LogicSceneMgr.OperationMgr as BuildingOperationMgr) == null)
            {
                return;
            }

            Http_Building_Sender.BuildingHarvestRequest(m.Building.ServerId);

            // The scene object is found by the same server id that went to the server, and only
            // its data component is changed, and only when that component is a
            // SampleBuildingDataComp.
            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(m.Building.ServerId);
            SampleBuildingDataComp buildingData = obj.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            if (buildingData != null)
            {
                buildingData.BuildingData.timeLeft = 0;  // 测试假想采集成功后为空闲状态
            }

            // Nothing in this class hides the indicator again.
            UICommon.ShowNetWait(true);

        }

        void HandleHarvestSelectMsg(GUIMsg msg)
        {
            HarvestSelectMsg m = msg as HarvestSelectMsg;

            // Same local update as in HandleHarvestMsg, but done before the request.
            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(m.Building.ServerId);
            SampleBuildingDataComp buildingData = obj.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            if (buildingData != null)
            {
                buildingData.BuildingData.timeLeft = 0;  // 测试假想采集成功后为空闲状态
            }

            // Same request as HandleHarvestMsg, without the BuildingOperationMgr check.
            Http_Building_Sender.BuildingHarvestRequest(m.Building.ServerId);
            UICommon.ShowNetWait(true);
        }

    }
}
