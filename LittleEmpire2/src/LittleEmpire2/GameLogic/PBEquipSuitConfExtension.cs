/*
 * Finds the smallest piece count at which a suit config grants attributes or a skill.
 */
using config;

namespace LittleEmpire2.GameLogic
{
    public static class PBEquipSuitConfExtension
    {
        /// <summary>
        /// 获得套装激活属性或技能的最少部位数
        /// </summary>
        /// <param name="conf"></param>
        /// <returns>最小部位数</returns>
        public static int GetSuitMinActivedNum(this PBEquipSuitConf conf)
        {
            for (int i = 0; i < conf.addons.Count; i++)
            {
                if (conf.addons[i].attrTypes.Count == 0 && conf.addons[i].passiveSkillId == 0) continue;
                // The first addon with attributes or a passive skill decides the result, so a
                // first useful addon at index 1 gives 3.
                return i + 2;
            }
            return 5; //无效配置，返回5，表示不存在属性或技能
        }
    }
}
