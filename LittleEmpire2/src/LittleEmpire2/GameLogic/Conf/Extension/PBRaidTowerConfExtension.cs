/*
 * Derives a tower level's position from its gid and floor number.
 */
using config;
using rpc;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using LittleEmpire2.GameLogic;

namespace LittleEmpire2.GameLogic.Conf.Extension
{
    public static class PBRaidTowerConfExtension
    {
        /// <summary>
        /// 获取当前关卡结束的字符串
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentLevelStr(this PBRaidTowerConf conf)
        {
            // Example: for floor 2 and a gid 7 above the base, the in-floor level is (7-5)%10 = 2,
            // and the text receives 5+2 = 7.
            return string.Format(MultilanguageMgr.GetMutiText("text_1760"), (conf.floor - 1) * 5 + (conf.gid - 83000000 - (conf.floor - 1) * 5) % 10);
        }

        public static int GetCurrentFloorLevel(this PBRaidTowerConf conf)
        {
            return (conf.gid - 83000000 - (conf.floor - 1) * 5) % 10;
        }
    }
}
