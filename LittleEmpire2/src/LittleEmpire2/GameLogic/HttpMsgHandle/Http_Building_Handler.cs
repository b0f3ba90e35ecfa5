/*
 * Applies server responses for terrain expansion and task rewards, and only on success. Terrain
 * expansion is a two-step battle flow. The prepare response enters an eExpand battle with the
 * returned playback. The fight response fills BattleResultFrame and then sets
 * Battle3DState.BattleResultMessageBack. Task reward responses only refresh or open UI frames
 * picked by numeric id.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    class Http_Building_Handler
    {

        //对服务器返回的消息进行处理

        public static void HandleGetBuildingsInfoResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleCreateBuildResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleBuildProduceResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleUpgradeBuildResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleSellBuildResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleBuildConstructHarvestResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleBuildUpgradeHarvestResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleBuildHarvestResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleBuildSpeedUpResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleBuildingTransformChangeResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleExpandTerrainResponse(rpc.PBBaseMessage msg)
        {
        }

        /// <summary>
        /// Expansion prepare passes false as the fourth EnterBattle argument, the same as raid
        /// prepare.
        /// </summary>
        public static void HandleExpandTerrainPrepareResponse(rpc.PBBaseMessage msg)
        {
            var vMessage = msg.enlargeCityPrepare;
            if (vMessage.commonResponse.success == true)
            {
                var playBack = vMessage.response.playback;

                Battle3DState.EnterBattle(Battle3DState.EBattleType.eExpand, playBack, true, false, true);
            }
        }

        /// <summary>
        /// Expansion fight result: stores summary, rewards and hero level-ups for the result frame
        /// before flagging that the result has arrived.
        /// </summary>
        public static void HandleExpandTerrainFightResponse(rpc.PBBaseMessage msg)
        {
            var vMessage = msg.enlargeCityFight;
            if (vMessage.commonResponse.success == true)
            {
                if (vMessage.response.summary != null)
                {
                    BattleResultFrame.Summary = vMessage.response.summary;
                }
                else
                {

                }
      
                BattleResultFrame.SetReward(vMessage.response.reward);
                // Clearing first replaces level-ups left from an earlier battle instead of adding
                // to them.
                BattleResultFrame.heroLevelUps.Clear();
                BattleResultFrame.heroLevelUps.AddRange(vMessage.response.heroLevelUp);

                // Set last, so code waiting on this flag finds the result data already stored.
                Battle3DState.BattleResultMessageBack = true;
            }
        }

        /// <summary>
        /// The two frame checks are independent, so when both map frames are active, both
        /// indicators are refreshed.
        /// </summary>
        public static void HandleCompleteTaskResponse(rpc.PBBaseMessage msg)
        {
            var vMessage = msg.getTaskReward;
            if (vMessage.commonResponse.success == true)
            {
                if (App.Game.GUIFrameMgr.IsActive(168))
                {
                    BigMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
                }

                if (App.Game.GUIFrameMgr.IsActive(282))
                {
                    InstanceMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
                }
            }
        }

        /// <summary>
        /// On success, only a GUI frame is activated; nothing from the response is stored.
        /// </summary>
        public static void HandleCompleteDailyTaskResponse(rpc.PBBaseMessage msg)
        {
            var vMessage = msg.getDailyTaskReward;
            if (vMessage.commonResponse.success == true)
            {
                App.Game.GUIFrameMgr.Active(350);
            }
        }
    }
}
