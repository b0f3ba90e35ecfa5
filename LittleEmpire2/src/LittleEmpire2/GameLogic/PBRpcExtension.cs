/*
 * Splits an alliance war map response into the player's own alliance status and the opposing one.
 * Both are matched against the alliance key in the current user's view data.
 */
using rpc;
using view;

namespace LittleEmpire2.GameLogic
{
    public static class PBRpcExtension
    {
        /// <summary>
        /// 获得自己联盟战状态
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public static PBAllianceWarStatus GetSelfStatus(this PBAllianceWarMap.PBResponse res)
        {
            long selfId = App.Game.DataSysMgr.DataSysUser.ViewUser.alliance.allianceSimple.key;
            return res.alliances.Find(st => st.allianceId == selfId);
        }

        /// <summary>
        /// 获得对手联盟战状态
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public static PBAllianceWarStatus GetOpponentStatus(this PBAllianceWarMap.PBResponse res)
        {
            long selfId = App.Game.DataSysMgr.DataSysUser.ViewUser.alliance.allianceSimple.key;
            // Returns the first entry whose id differs from the player's, so with more than two
            // alliances only the first other one is found. It returns null when none differs.
            return res.alliances.Find(st => st.allianceId != selfId);
        }
    }
}
