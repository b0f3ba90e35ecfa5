/*
 * Extension methods that answer display and upgrade questions about an owned equipment view
 * (PBViewEquip) and about reward entries. They look up the static configuration through
 * App.Game.ConfigureMgr by the item's gid and combine it with the view's own level, star, legend
 * and gem-slot fields. Each call fetches its configuration rows afresh; the only state held here
 * is the read-only colour table. The star helpers index per-star rows by equip.star and the legend
 * helpers index legend rows by equip.legend, so both fields act as zero-based row indices. Only
 * the list-returning helpers and GetConfStar/GetConfLegend test the equip row for null; the others
 * read it directly.
 */
namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
    using System;
    using System.Collections.Generic;
    
    using LittleEmpire2.GameLogic.Conf.Extension;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.UI.Utils;

    using UnityEngine;

    using config;

    using view;

    public static class PBViewEquipExtension
    {
        /// <summary>
        /// Indexed directly by configured quality. Index 0 is a default Color with every component
        /// zero, and GetConfQualityColor clamps larger qualities to the last entry.
        /// </summary>
        private static Color[] QualityColors = new Color[5]
                                               {
                                                   new Color(), 
                                                   new Color(1, 1, 1), //white, 
                                                   new Color(111f / 255, 225f / 255, 93f / 255), //green, 
                                                   new Color(40f / 255, 169f / 255, 225f / 255), //blue, 
                                                   new Color(188f / 255, 43f / 255, 1) //purple, 
                                               };

        public static int GetConfQuality(this PBViewEquip equip)
        {
            return App.Game.ConfigureMgr.GetEquipConf(equip.gid).quality;
        }

        public static int GetConfStarType(this PBViewEquip equip)
        {
            return App.Game.ConfigureMgr.GetEquipConf(equip.gid).starType;
        }

        public static List<PBEquipAttributeConf> GetConfArtifactAttr(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // A missing equip row yields a new empty list rather than null, so callers can iterate
            // the result without a check.
            return conf != null ? conf.attrList : new List<PBEquipAttributeConf>();
        }

        public static int GetEquipConfAttrTypeValue(this PBViewEquip equip, string attrType)
        {
            var result = 0;

            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            var attrConf = App.Game.ConfigureMgr.GetAttributeConf(attrType);
            // Scans every attribute entry without breaking, so if the same type appears twice the
            // later entry wins; when no entry matches, the result stays 0.
            for (int i = 0; i < conf.attrList.Count; i++)
            {
                if (conf.attrList[i].attrType.Equals(attrType))
                {
                    // The per-level growth comes from the row for the equip's current legend, at
                    // the same position i as the matching attribute entry.
                    float values = GetConfLegends(equip)[equip.legend].attrValue[i];
                    // Linear growth truncated by the int cast. Example: initValue 100, level 5 and
                    // growth 2.5 give (int)(100 + 12.5) = 112.
                    result = (int)(conf.attrList[i].initValue + equip.level * values);

                }
            }
            return result;
        }

        public static List<AttributeConfValue> GetEquipAttributes(this PBViewEquip equip)
        {
            var result = new List<AttributeConfValue>();

            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // Builds one entry per configured attribute in table order. Unlike
            // GetEquipConfAttrTypeValue, the grown value stays a double and is not truncated.
            for (int i = 0; i < conf.attrList.Count; i++)
            {
                var attrValue = conf.attrList[i];
                var attrConf = App.Game.ConfigureMgr.GetAttributeConf(attrValue.attrType);

                // Reads legendConfs straight from the equip row, indexed by the current legend and
                // paired with attribute position i.
                float growValue = conf.legendConfs[equip.legend].attrValue[i]; 
                double grow = attrValue.initValue + equip.level * growValue;
                result.Add(new AttributeConfValue(attrConf, grow));
            }
            return result;
        }

        public static int GetConfEquipType(this PBViewEquip equip)
        {
            return App.Game.ConfigureMgr.GetEquipConf(equip.gid).type;
        }

        public static GlobalType GetConfEquipTypeInGlobalType(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // Equip types map onto a contiguous GlobalType range by offset. Example: type 2
            // becomes OBJ_EQUIP_START + 2.
            return (GlobalType)((int)GlobalType.OBJ_EQUIP_START + conf.type);
        }

        public static Color GetConfQualityColor(this PBViewEquip equip)
        {
            // Only the upper bound is clamped. Example: a quality of 7 reads index 4, the purple
            // entry.
            var quality = Mathf.Min(equip.GetConfQuality(), QualityColors.Length - 1);
            return QualityColors[quality];
        }

        public static int GetQuality(this PBViewReward reward)
        {
            // Tests the reward's type id against the DataSysUser predicates in a fixed order and
            // reads quality from the matching table. The first predicate that matches decides; an
            // id that matches none gives 0.
            if (DataSysUser.IsEquip(reward.type))
            {
                PBEquipConf m_equip = App.Game.ConfigureMgr.GetEquipConf(reward.type);
                return m_equip.quality;
            }
            else if (DataSysUser.IsGem(reward.type))
            {
                PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(reward.type);
                return gemConf.quality;
            }
            else if (DataSysUser.IsHero(reward.type))
            {
                PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(reward.type);
                return heroConf.GetQuality();
            }
            else if (DataSysUser.IsSoul(reward.type))
            {
                PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(reward.type);
                // A soul fragment has no quality of its own; it takes the quality of the hero it
                // recruits.
                PBWarriorItemConf heroconf = App.Game.ConfigureMgr.GetWarriorConf(soulConf.recruitHeroId);
                return heroconf.GetQuality();
            }
            else if (DataSysUser.IsArtifact(reward.type))
            {
                PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(reward.type);
                return artifactConf.quality;
            }
            else if (DataSysUser.IsArtifactFragment(reward.type))
            {
                PBArtifactFragmentConf fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(reward.type);
                // A fragment can synthesize into either a scroll or an artifact, so its target gid
                // decides which table supplies the quality.
                if (DataSysUser.IsScorll(fragmentConf.synthesisArtifactGid))
                {
                    PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(fragmentConf.synthesisArtifactGid);
                    return scrollConf.quality;
                }
                else
                {
                    PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(fragmentConf.synthesisArtifactGid);
                    return artifactConf.quality;
                }

            }
            return 0;
        }


        public static int GetPriority(this PBViewReward reward)
        {
            // Fixed ranking by kind: heroes 6, souls 5, artifacts 4, artifact fragments 3, equips
            // 2, gems 1, anything else 0. The checks run in the same order as in GetQuality.
            if (DataSysUser.IsEquip(reward.type))
            {
                return 2;
            }
            else if (DataSysUser.IsGem(reward.type))
            {
                return 1;
            }
            else if (DataSysUser.IsHero(reward.type))
            {
                return 6;
            }
            else if (DataSysUser.IsSoul(reward.type))
            {
                return 5;
            }
            else if (DataSysUser.IsArtifact(reward.type))
            {
                return 4;
            }
            else if (DataSysUser.IsArtifactFragment(reward.type))
            {
                return 3;
            }
            return 0;
        }


        public static bool HasAnyGem(this PBViewEquip equip)
        {
            // A slot counts as filled when its gid is positive; all four slots are tested.
            return equip.slot0Gid > 0 || equip.slot1Gid > 0 || equip.slot2Gid > 0 || equip.slot3Gid > 0;
        }

        public static PBViewEquip Retrieve(this PBViewEquip equip)
        {
            // Re-fetches the live copy that has the same id from the user's equips list. When no
            // equip matches, Find returns the element type's default value.
            DataSysUser m_dataUser = App.Game.DataSysMgr.GetDataSys(GlobalType.SYS_MODULE_USER) as DataSysUser;
            equip = m_dataUser.ViewUser.equips.Find(e => e.id == equip.id);
            return equip;
        }

        public static string GetEquipWearerString(this PBViewEquip equip)
        {
            // heroId 0 means the equip is not worn and gives an empty string; otherwise the result
            // is the wearer's localized hero name.
            return equip.heroId == 0 ? string.Empty : MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetHeroConf(equip.heroId).nameId);
        }

        public static List<PBEquipStarConf> GetConfStars(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            return conf != null ? conf.starConfs : new List<PBEquipStarConf>();
        }

        public static PBEquipStarConf GetConfStar(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            if (conf != null)
            {
                // equip.star is the row index into starConfs, so star 0 reads the first row.
                return conf.starConfs[equip.star];
            }
            else
            {
                Debug.LogError("GetConfStar Failed");
                return null;
            }
        }

        /// <summary>
        /// 获得当前星级的属性列表     属性1   属性值1
        ///                             属性2   属性值2
        /// </summary>
        /// <param name="equip"></param>
        /// <returns></returns>
        public static List<string> GetStarConfAttrType(this PBViewEquip equip)
        {
            List<string> t_attrTypes = new List<string>();
            // Only the upper bound of equip.star is checked here. Each star row lists attribute
            // ids, which are turned into their attribute names in row order.
            if (equip.star < GetConfStars(equip).Count)
            {

                var conf = GetConfStars(equip)[equip.star];

                for (int i = 0; i < conf.attrType.Count; i++)
                {
                    PBAttributeConf t_attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrType[i]);
                    t_attrTypes.Add(t_attrConf.attr);
                }
            }
            return t_attrTypes;
        }

        /// <summary>
        /// 获得star星级的属性列表     属性1   属性值1
        ///                             属性2   属性值2
        /// </summary>
        /// <param name="equip"></param>
        /// <param name="star"> 星级</param>
        /// <returns></returns>
        public static List<string> GetStarConfAttrTypeByStar(this PBViewEquip equip, int star)
        {
            List<string> t_attrTypes = new List<string>();
            // The bound is checked on the star argument, so a star at or past the row count gives
            // an empty list.
            if (star < GetConfStars(equip).Count && star >= 0)
            {

                var conf = GetConfStars(equip)[star];

                for (int i = 0; i < conf.attrType.Count; i++)
                {
                    PBAttributeConf t_attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrType[i]);
                    t_attrTypes.Add(t_attrConf.attr);
                }
            }
            return t_attrTypes;
        }

        public static int GetStarConfAttrTypeValue(this PBViewEquip equip,string attrType)
        {
            int result = 0;
            if (equip.star < GetConfStars(equip).Count)
            {
                // Reads the star row at the current star. The two-line table in the summaries
                // above matches this name-to-value pairing.
                var conf = GetConfStars(equip)[equip.star];

                for (int i = 0; i < conf.attrType.Count; i++)
                {
                    PBAttributeConf t_attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrType[i]);
                    // Matches on the attribute's name (attr), not on the id stored in the row, and
                    // takes attrValue at the same position. The first match wins; no match leaves
                    // 0.
                    if (t_attrConf.attr.Equals(attrType))
                    {
                        result = conf.attrValue[i];
                        break;
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// 获得第star星级的属性值
        /// </summary>
        /// <param name="equip"></param>
        /// <param name="attrType">属性类型</param>
        /// <param name="star"></param>
        /// <returns></returns>
        public static int GetStarConfAttrTypeValueByStar(this PBViewEquip equip, string attrType, int star)
        {
            int result = 0;
            // As in GetStarConfAttrTypeByStar, both bounds are checked against the star argument
            // itself.
            if (star < GetConfStars(equip).Count && star >= 0)
            {
                var conf = GetConfStars(equip)[star];

                // Same name-based match as GetStarConfAttrTypeValue, but on the row for the
                // requested star instead of the current one.
                for (int i = 0; i < conf.attrType.Count; i++)
                {
                    PBAttributeConf t_attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrType[i]);
                    if (t_attrConf.attr.Equals(attrType))
                    {
                        result = conf.attrValue[i];
                        break;
                    }

                }
            }
            return result;
        }

        public static int GetEquipStarUpRefineCost(this PBViewEquip viewEquip)
        {
            // Reads the per-star cost rows from GetEquipStarConf. The row at the current star
            // gives the stone cost, and a star past the last row gives 0.
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            if (config.Count != 0 && viewEquip.star < config.Count)
                return config[viewEquip.star].needStone;
            return 0;
        }

        public static int GetEquipStarUpRefineCost(this PBViewEquip viewEquip,int baseIndex)
        {
            // Same lookup at an index the caller supplies; only the upper bound is checked.
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            if (config.Count != 0 && baseIndex < config.Count)
                return config[baseIndex].needStone;
            return 0;
        }

        public static int GetEquipStarUpMaterialCost(this PBViewEquip viewEquip, int baseIndex)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            // Returns the material count from the row at baseIndex, using the same bounds rule as
            // the refine-cost overload.
            if (config.Count != 0 && baseIndex < config.Count)
                return config[baseIndex].costCount;
            return 0;
        }

        public static int GetEquipStarUpMaterialType(this PBViewEquip viewEquip)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            // Returns the id of the material item for the current star;
            // GetEquipStarRefineMaterialCount counts that same id in the bag.
            if (config.Count != 0 && viewEquip.star < config.Count)
                return config[viewEquip.star].costMaterial;
            return 0;
        }

        public static int GetEquipBatchStarNeedStone(this PBViewEquip viewEquip, int baseIndex, int batchIndex)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            int cost = 0;
            // The entry test is on the equip's current star; baseIndex and batchIndex are then
            // used as given.
            if (config.Count != 0 && viewEquip.star < config.Count)
            {
                if ((batchIndex - baseIndex) == 0)
                {
                    cost = config[batchIndex].needStone;
                }
                else
                {
                    // Sums needStone from baseIndex to batchIndex inclusive. Example: base 2 and
                    // batch 4 add rows 2, 3 and 4; when the two are equal, only that one row is
                    // read.
                    for (int i = baseIndex; i < batchIndex + 1; i++)
                    {
                        cost += config[i].needStone;
                    }
                }
                return cost;
            }
            return cost;
        }

        public static int GetEquipStarNeedEquipLevel(this PBViewEquip viewEquip)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            if (config.Count != 0 && viewEquip.star < config.Count)
                return config[viewEquip.star].needEquipLevel;
            return 0;
        }

        public static int GetEquipStarLevel(this PBViewEquip viewEquip)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            if (config.Count != 0 && viewEquip.star < config.Count)
                return config[viewEquip.star].starLevel;
            return 0;
        }

        public static bool IsEquipStarRefineable(this PBViewEquip viewEquip)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            // Refinable when a row exists for the current star and the equip level is strictly
            // above that row's needEquipLevel. A level equal to the requirement returns false.
            if (config.Count != 0 && viewEquip.star < config.Count && viewEquip.level > config[viewEquip.star].needEquipLevel)
                return true;
            return false;
        }

        public static bool IsEquipStarRefineable(this PBViewEquip viewEquip,int baseIndex)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);

            // This overload needs a row after baseIndex and accepts a level equal to the
            // requirement. Example with 5 rows: baseIndex 3 passes the count check, but 4 does
            // not.
            if (config.Count != 0 && (baseIndex + 1) < config.Count && viewEquip.level >= config[baseIndex].needEquipLevel)
                return true;
            return false;
        }

        public static string GetEquipStarRefineErrorCode(this PBViewEquip viewEquip)
        {
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);

            // Messages are chosen in priority order. No row for the current star returns error_213
            // first, then a level check against the previous row, and otherwise text_1617.
            if (viewEquip.star >= config.Count)
                return MultilanguageMgr.GetMutiText("error_213");

            // Checks the previous star's row, which star 0 does not have; the shown level is
            // that requirement plus 1.
            if (viewEquip.star > 0 && viewEquip.level < config[viewEquip.star - 1].needEquipLevel)
                return MultilanguageMgr.GetMutiText("text_1828").Replace("{0}", (config[viewEquip.star - 1].needEquipLevel + 1).ToString());

            return MultilanguageMgr.GetMutiText("text_1617");
        }

        public static int GetEquipStarRefineStoneCount(this PBViewEquip viewEquip)
        {
            var dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys(GlobalType.SYS_MODULE_ITEM);
            // Returns the player's count of one fixed item id from the item data system, the same
            // value for every equip.
            return dataSys.GetItemCount(50000023);
        }

        public static int GetEquipStarRefineMaterialCount(this PBViewEquip viewEquip)
        {
            var dataSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys(GlobalType.SYS_MODULE_ITEM);
            var config = App.Game.ConfigureMgr.GetEquipStarConf(viewEquip.gid);
            if (config.Count != 0 && viewEquip.star < config.Count)
                return dataSys.GetItemCount(config[viewEquip.star].costMaterial);
            return 0;
        }

        public static bool IsMaxStar(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // The last star row counts as the maximum. Example: with 6 rows, star 5 and above are
            // max.
            return equip.star + 1 >= conf.starConfs.Count;
        }
        
        /// <summary>
        /// 获取传承基础属性列表
        /// </summary>
        /// <param name="equip"></param>
        /// <returns></returns>
        public static List<PBEquipLegendConf> GetConfLegends(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            return conf != null ? conf.legendConfs : new List<PBEquipLegendConf>();
        }

        /// <summary>
        /// 获取传承基础属性
        /// </summary>
        /// <param name="equip"></param>
        /// <returns></returns>
        public static PBEquipLegendConf GetConfLegend(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            if (conf != null)
            {
                // The legend value is the row index into legendConfs, just as star indexes
                // starConfs in GetConfStar.
                return conf.legendConfs[equip.legend];
            }
            else
            {
                Debug.LogError("GetConfLegend Failed");
                return null;
            }
        }

        public static bool IsMaxLegend(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // Same last-row rule as IsMaxStar, applied to the legend rows.
            return equip.legend + 1 >= conf.legendConfs.Count;
        }

        public static int GetEquipQuality(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            return conf.quality;
        }

        public static string GetEquipIconRes(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            return conf.icon;
        }

        public static string GetEquipNameText(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // A positive star is appended as a suffix. Example: star 3 gives the localized name
            // plus "+3", while star 0 adds nothing.
            return MultilanguageMgr.GetMutiText(conf.nameId) + (equip.star > 0 ? "+" + equip.star.ToString() : string.Empty);
        }

        public static string GetEquipLevelText(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // Returns only the star suffix, with no name, so star 0 yields an empty string.
            return (equip.star > 0 ? "+" + equip.star.ToString() : string.Empty);
        }

        public static Color GetEquipNameColor(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            // Uses the UIUtils quality colours, not the local QualityColors table that
            // GetConfQualityColor uses.
            return UIUtils.GetQualityColor(conf.quality);
        }

        public static int GetEquipDistinctLevel(this PBViewEquip equip)
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            return conf.distinctionLv;
        }


    }

   
}
