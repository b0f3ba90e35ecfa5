/*
 * Reads a rune's quality and attribute bonus, taking the current quality from the rune data system
 * and the per-quality values from the rune config.
 */
using config;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using System;
using System.Linq;
using view;

namespace LittleEmpire2.GameLogic
{
    public static class PBHeroRuneConfExtension
    {
        /// <summary>
        /// 获取符文当前品质
        /// </summary>
        /// <param name="rune"></param>
        /// <returns></returns>
        public static int GetCurrentQuality(this PBHeroRuneConf rune)
        {
            var runeSys = App.Game.DataSysMgr.GetDataSys(304) as DataSysRune;
            return runeSys.GetCurrentRuneQuality(rune.gid);
        }

        public static int GetCurrentAddAtt(this PBHeroRuneConf rune,PBAbilityType abilityType)
        {
            // An ability the rune does not list gives 0 without touching the data system.
            if (rune.ability.Contains(abilityType))
            {
                var runeSys = App.Game.DataSysMgr.GetDataSys(304) as DataSysRune;
                var currentQuality = runeSys.GetCurrentRuneQuality(rune.gid);
                if (currentQuality == -1)//说明没有上阵符文，就取初始品质
                {
                    currentQuality = 0;
                }
                // Quality -1 is read as 0, and the ability's position in rune.ability picks the
                // value. For example, the second listed ability at quality 2 reads
                // qualityConf[2].values[1].
                return rune.qualityConf[currentQuality].values[rune.ability.FindIndex(e => e == abilityType)];
            }
            return 0;
        }
    }
}
