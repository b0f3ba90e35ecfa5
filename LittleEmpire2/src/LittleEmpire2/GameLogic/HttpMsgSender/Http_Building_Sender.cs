/*
 * Sends task reward claims. CompleteTaskRequest builds a GetTaskReward request keyed by a long
 * task id. CompleteDailyTaskRequest builds a GetDailyTaskReward request whose int id is written to
 * taskGId. Both follow the same steps: they take a typed message from HttpMessageBuilder, wrap it
 * in a PBBaseMessage with the matching action, and send it with Request(new HttpMsg(...)). Neither
 * attaches a response delegate, so nothing in these methods reacts to the reply.
 */
using LittleEmpire2.Base.NetWork;
using System;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgHandle;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    /// <summary>
    /// Holds static request senders; its instances carry no state, and none is needed to call them.
    /// </summary>
    class Http_Building_Sender
    {
        public Http_Building_Sender()
        {

        }
        /// <summary>
        /// 請求建築信息
        /// </summary>
        public static void GetBuildingsInfoRequest()
        {
        }

        /// <summary>
        /// 創造建築請求
        /// </summary>
        /// <param name="Building"></param>
        public static void CreateBuildingRequest(LogicObj Building)
        {
        }
        /// <summary>
        /// 通知服務器建造完成。
        /// </summary>
        /// <param name="BuildId"></param>
        public static void BuildingConstructHarvestRequest(long BuildId)
        {
        }
        /// <summary>
        /// 通知服務器升級完成。
        /// </summary>
        /// <param name="BuildId"></param>
        public static void BuildingUpgradeHarvestRequest(long BuildId)
        {
        }

        /// <summary>
        /// 請求收獲。
        /// </summary>
        /// <param name="BuildId"></param>
        public static void BuildingHarvestRequest(long BuildId)
        {
        }

        /// <summary>
        /// 請求生產
        /// </summary>
        /// <param name="Building"></param>
        public static void BuildingProduceRequest(LogicObj Building)
        {
        }
        /// <summary>
        /// 請求升級兵種
        /// </summary>
        /// <param name="Building"></param>
        public static void BuildingUpgradeSoldierRequest(LogicObj Building)
        {
        }
        /// <summary>
        /// 請求升級科技
        /// </summary>
        /// <param name="Building"></param>
        public static void BuildingUpgradeScienceRequest(LogicObj Building)
        {
        }
        /// <summary>
        /// 請求建造
        /// </summary>
        /// <param name="Building"></param>
        public static void UpgradeBuildingRequest(LogicObj Building)
        {
        }

        /// <summary>
        /// 請求加速
        /// </summary>
        /// <param name="Building"></param>
        public static void SpeedUpBuildingRequest(LogicObj Building)
        {
        }

        /// <summary>
        /// 請求銷毀
        /// </summary>
        /// <param name="Building"></param>
        public static void SellBuildingRequest(LogicObj Building)
        {
        }

        public static void SendBuildingTransformChangeRequest()
        {
        }

        public static void ExpandTerrainRequest()
        {
        }

        public static void ExpandTerrainPrepareRequest()
        {
        }

        public static void ExpandTerrainFightRequest(VALRORIO.Data.PlaybackData playback, bool leftWin)
        {
        }


        /// <summary>
        /// The id is passed through unchanged; no local check is made that the task exists or is
        /// finished before the claim is sent.
        /// </summary>
        public static void CompleteTaskRequest(long TaskId)
        {
			var pbGetTaskRewardMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBGetTaskRewardMessage>();
			pbGetTaskRewardMessage.request.taskId = TaskId;

			var pbMessage = new rpc.PBBaseMessage();
			// The action and the getTaskReward field are set together, the same pairing used by
			// both reward senders here.
			pbMessage.action = rpc.PBBaseMessage.Action.GetTaskReward;
			pbMessage.getTaskReward = pbGetTaskRewardMessage;
			App.HttpManager.Request(new HttpMsg(pbMessage));
        }

		/// <summary>
		/// Daily tasks take an int id, written to taskGId rather than taskId, and use an action
		/// separate from CompleteTaskRequest's.
		/// </summary>
		public static void CompleteDailyTaskRequest(int TaskId)
		{
			var pbGetDailyTaskRewardMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBGetDailyTaskRewardMessage>();
			pbGetDailyTaskRewardMessage.request.taskGId = TaskId;

			var pbMessage = new rpc.PBBaseMessage();
			pbMessage.action = rpc.PBBaseMessage.Action.GetDailyTaskReward;
			pbMessage.getDailyTaskReward = pbGetDailyTaskRewardMessage;
			// Like CompleteTaskRequest, this sends fire-and-forget, so the caller cannot learn the
			// outcome from this method.
			App.HttpManager.Request(new HttpMsg(pbMessage));
        }
    }
}
