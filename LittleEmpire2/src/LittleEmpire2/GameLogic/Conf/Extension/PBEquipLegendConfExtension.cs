/*
 * Extensions on PBEquipLegendConf that turn one legendary equipment level record into display text
 * and checks. Text helpers resolve localized strings through MultilanguageMgr. Attribute helpers
 * read either the PBEquipConf that App.Game.ConfigureMgr returns for the same gid, or the record's
 * own attrValue list. The cost helpers compare the stated costs with the item and user data
 * systems. An out-of-range index yields an empty string or 0 rather than throwing.
 */
using config;
using LittleEmpire2.GameLogic;
using System;
using System.Linq;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.Conf.Extension
{
    public static class PBEquipLegendConfExtension
    {
        /// <summary>
        /// 神装等级文本
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static string GetLevelString(this PBEquipLegendConf conf)
        {
            string result = string.Empty;
            // Levels 1 to 8 map to consecutive text ids. Any other level returns an empty string.
            switch (conf.legendLv)
            {
                case 1:
                    result = MultilanguageMgr.GetMutiText("text_1600");
                    break;
                case 2:
                    result = MultilanguageMgr.GetMutiText("text_1601");
                    break;
                case 3:
                    result = MultilanguageMgr.GetMutiText("text_1602");
                    break;
                case 4:
                    result = MultilanguageMgr.GetMutiText("text_1603");
                    break;
                case 5:
                    result = MultilanguageMgr.GetMutiText("text_1604");
                    break;
                case 6:
                    result = MultilanguageMgr.GetMutiText("text_1605");
                    break;
                case 7:
                    result = MultilanguageMgr.GetMutiText("text_1606");
                    break;
                case 8:
                    result = MultilanguageMgr.GetMutiText("text_1607");
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 属性名
        /// </summary>
        /// <param name="conf"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetAttributeStr(this PBEquipLegendConf conf,int index,bool isGrowthStr=true)
        {
            PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(conf.gid);

            // index + 1 > Count is the same as index >= Count. With index 2 and a two-entry
            // attrList, 3 > 2, so the method returns an empty string.
            if (equipConf == null || equipConf.attrList.Count==0 || index + 1 > equipConf.attrList.Count)
            {
                return string.Empty;
            }

            PBEquipAttributeConf attrConf = equipConf.attrList[index];
            if (attrConf == null)
            {
                return string.Empty;
            }
            // The name is followed by the growth label and a plus sign when isGrowthStr is true,
            // and by just a plus sign otherwise.
            string attrStr = MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetAttributeConf(attrConf.attrType).nameId);
            if(isGrowthStr)
                attrStr += "成长 +";
            else
                attrStr+=" +";
            return attrStr;
        }

        /// <summary>
        /// 属性加成值
        /// </summary>
        /// <param name="conf"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static float GetAttrValue(this PBEquipLegendConf conf, int index)
        {
            // Reads the legend record's own attrValue list, not the equipment attrList used by
            // GetAttributeStr. An index at or past its length gives 0.
            if (conf.attrValue.Count == 0 || index + 1 > conf.attrValue.Count)
            {
                return 0;
            }
            return conf.attrValue[index];
        }


        /// <summary>
        /// 获得神装属性值成长
        /// </summary>
        /// <param name="conf1">基本配置</param>
        /// <param name="conf2">进阶配置</param>
        /// <param name="index">属性下标</param>
        /// <param name="level">神装等级</param>
        /// <returns>属性成长值</returns>
        public static float GetAttrValueGrowth(this PBEquipLegendConf conf1, PBEquipLegendConf conf2, int index, int level)
        {
            // Only conf1's length bounds index, so conf2 must hold at least index+1 values.
            if (conf1.attrValue.Count == 0 || conf2.attrValue.Count == 0 || index + 1 > conf1.attrValue.Count)
            {
                return 0;
            }
            // Growth is the step difference times (level - 1). For example, conf1 value 10, conf2
            // value 14 and level 3 give (14-10)*2 = 8, and level 1 always gives 0.
            return (conf2.attrValue[index] - conf1.attrValue[index]) * (level - 1);
        }

        /// <summary>
        /// 神装名称
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static string GetName(this PBEquipLegendConf conf)
        {
            // Uses the legend gid as a GlobalType, the same gid that GetAttributeStr uses to find
            // the equipment config.
            return GlobalTypeExtension.GetName((GlobalType)conf.gid, 0);
        }

        /// <summary>
        /// 强化石数量
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static string GetMaterialCostString(this PBEquipLegendConf conf)
        {
            // Formats owned count over required count, such as 3/5, from the item data system. The
            // cast throws if that data system is not a DataSysItem.
            DataSysItem dataSysItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys(201);
            return string.Format("{0}/{1}", dataSysItem.GetItemCount(conf.costMaterial).ToString(), conf.costCount.ToString());
        }

        /// <summary>
        /// 强化花费的铜钱
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static string GetCoinCostString(this PBEquipLegendConf conf)
        {
            return conf.costGold.ToString();
        }

        /// <summary>
        /// 是否可以强化
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static bool IsRefineable(this PBEquipLegendConf conf)
        {
            DataSysItem dataSysItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys(201);
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            // The material count and the user's gold must both reach the stated costs. Falling
            // short on either returns false, and equal amounts count as enough.
            if (dataSysItem.GetItemCount(conf.costMaterial) < conf.costCount ||
                dataSysUser.ViewUser.gold < conf.costGold)
            {
                return false;
            }

            return true;
        }
    }
}
