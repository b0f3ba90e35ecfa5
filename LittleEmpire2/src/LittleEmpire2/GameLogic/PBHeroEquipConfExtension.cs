/*
 * Builds a hero equipment's description from config by choosing one source in priority order. Its
 * own description text is used when it has an item skill. Otherwise the extra passive skill's
 * level-up description is used, and failing that, one line per attribute.
 */
using config;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf.Extension;
using System.Linq;
using System.Text;
using view;

namespace LittleEmpire2.GameLogic
{
    public static class PBHeroEquipConfExtension
    {
        /// <summary>
        /// 装备描述文本通过配置中的请求获得
        /// 如果装备的独特技能存在则拿独特技能文本
        /// 反之则拿被动技能文本
        /// 反之则拿属性文本
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static string GetDescription(this PBHeroEquipConf conf)
        {
            PBWarriorItemConf herConf = App.Game.ConfigureMgr.GetWarriorConf(conf.heroId);

            //构造装备描述
            StringBuilder sb = new StringBuilder();

            string description = string.Empty;
            // Both a positive itemSkillId and a non-empty discriptionId are needed; failing either
            // drops to the passive skill branch.
            if (conf.itemSkillId > 0 && string.IsNullOrEmpty(conf.discriptionId) == false)
            {
                description = MultilanguageMgr.GetMutiText(conf.discriptionId);
            }
            else
            {
                PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(conf.itemExtraPassiveSkillId);
                if (skillConf != null)
                {
                    var skilldesc = skillConf.GetLvUpDescription(conf.itemExtraPassiveSkillLv);
                    description = skilldesc;
                }
                else
                {
                    sb.Length = 0;
                    // attrTypes and attrValues are read pairwise by index, so attrValues must be
                    // at least as long as attrTypes. Every line, including the last, ends with a
                    // newline.
                    for (int i = 0; i < conf.attrTypes.Count; i++)
                    {
                        PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrTypes[i]);
                        string attrStr = attrConf.GetAblityInfo(conf.attrValues[i]);
                        sb.Append(attrStr);
                        sb.Append("\n");
                    }

                    description = sb.ToString();
                }
            }

            return description;
        }
    }
}
