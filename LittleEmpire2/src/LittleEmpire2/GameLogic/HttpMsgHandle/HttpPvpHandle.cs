/*
 * Static handlers for PVP server replies. Two of them do work: the top-rank handler and the
 * find-opponent handler each rebuild a table in the battle-list data system from the reply and
 * then refresh BattleListFrame. The other handlers have empty bodies and ignore their message. A
 * failed reply is dropped without showing anything.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.GameState;


namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    internal class HttpPvpHandle
    {
        public HttpPvpHandle()
        {
        }

        #region packet
        public static void HandleGetPVPRegionRankResponse(rpc.PBBaseMessage msg)
        {
        }

        public static void HandleGetPVPTopRankResponse(rpc.PBBaseMessage msg)
        {
            rpc.PBGetPVPTopRankMessage response = msg.getPVPTopRank;
            if (response.commonResponse.success)
            {
                DataSysBattleList datasys = App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_BATTLELIST) as DataSysBattleList;

                // Emptied before it is refilled, so ranks from an earlier reply do not remain;
                // entries are keyed by each item's id.
                datasys.TopListInfos.Clear();
                foreach (var item in response.response.topRankItems)
                {
                    // Each rank item is wrapped in a new TopListItemInfo rather than stored
                    // directly.
                    TopListItemInfo info = new TopListItemInfo();
                    info.TopItem = item;

                    datasys.TopListInfos.Add(info.TopItem.id, info);
                }

                BattleListFrame.Instance.Refresh();
            }
        }

        public static void HandleArenaPVPFightResponse(rpc.PBBaseMessage msg)
        {

        }

        public static void HandleArenaPVPExerciseResponse(rpc.PBBaseMessage msg)
        {

        }

        public static void HandleFindPVPOpponentResponse(rpc.PBBaseMessage msg)
        {
            rpc.PBFindPVPOpponentMessage response = msg.findPVPOpponent;
            if (response.commonResponse.success)
            {
                DataSysBattleList datasys = App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_BATTLELIST) as DataSysBattleList;

                // Emptied before it is refilled, so only opponents from this reply are listed.
                datasys.BattleItemInfos.Clear();
                DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_USER);
                foreach (var item in response.response.opps)
                {
                    BattleItemInfo info = new BattleItemInfo();
                    info.Opponent = item;
                    // Marks the entry for the logged-in player by comparing its user id with the
                    // id in DataSysUser's view user.
                    if (info.Opponent.userSimple.id == user.ViewUser.userInfo.id)
                    {
                        info.Self = true;
                    }
                    else
                    {
                        info.Self = false;
                    }
                    // The first entry for a user id wins; later duplicates in the same reply are
                    // skipped.
                    if (!datasys.BattleItemInfos.ContainsKey(info.Opponent.userSimple.id))
                    {
                        datasys.BattleItemInfos.Add(info.Opponent.userSimple.id, info);
                    }
                }

                BattleListFrame.Instance.Refresh();
            }
        }

        public static void HandleSpyUserHeroResponse(rpc.PBBaseMessage msg)
        {

        }
        #endregion
    }
}
