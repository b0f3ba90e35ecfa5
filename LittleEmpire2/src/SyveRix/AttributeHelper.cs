/*
 * Builds a hero at the highest stats a user level allows, for attribute comparisons.
 * SetUserLevelLimit stores per-level caps from the protobuf config, and SetArtifactConf stores
 * each artifact's max level. Both must run before GetMaxAttributeHero, which copies the hero's
 * equipment, gem and artifact ids and replaces their levels with those caps.
 */
using System.Collections.Generic;
using VALRORIO.Configs;

namespace SyveRix
{
    public class AttributeHelper
    {
        Dictionary<int, UserLevelLimit> levelLimitMap;
        Dictionary<int, int> artifactMaxLevels;

        private AttributeHelper() { }

        public static AttributeHelper Instance = new AttributeHelper();

        public void SetUserLevelLimit(config.PBConf pbConf)
        {
            List<config.PBUserLevelConf> lstUserLevelConf = pbConf.levelConf;

            levelLimitMap = new Dictionary<int, UserLevelLimit>();
            foreach (config.PBUserLevelConf conf in lstUserLevelConf)
            {
                UserLevelLimit limit = new UserLevelLimit();
                limit.equipLevel = conf.equipLevelLimit;
                limit.gemLevel = conf.gemLevelLimit;
                limit.heroUpgrade = conf.heroUpgradeLimit;

                levelLimitMap[conf.userLevel] = limit;
            }

            // For each run of equal values in heroLevel, the last level of the run gets the index
            // where the run ends. For [10,10,20,20,20,30], level 10 gets 2 and level 20 gets 5.
            // Levels in between, such as 11, are not set by this loop.
            if (pbConf.heroMasterConf != null)
            {
                int lastLevel = -1;
                for (int index = 0; index < pbConf.heroMasterConf.heroLevel.Count; index++)
                {
                    int level = pbConf.heroMasterConf.heroLevel[index];
                    if (lastLevel == -1)
                    {
                        lastLevel = level;
                        continue;
                    }
                    else if (lastLevel != level)
                    {
                        if (levelLimitMap.ContainsKey(lastLevel))
                            levelLimitMap[lastLevel].masterLevel = index;

                        lastLevel = level;
                    }
                }

                int maxLevel = pbConf.heroMasterConf.heroLevel.Count;
                // From the last value upward, every consecutive level present in the map gets the
                // full count, 6 in the example above; the loop stops at the first missing level.
                for (; levelLimitMap.ContainsKey(lastLevel); ++lastLevel)
                {
                    levelLimitMap[lastLevel].masterLevel = maxLevel;
                }
            }
        }

        public void SetArtifactConf(Dictionary<int, ArtifactConfig> artifactConfigs)
        {
            artifactMaxLevels = new Dictionary<int, int>();
            foreach (var pair in artifactConfigs)
            {
                artifactMaxLevels[pair.Key] = pair.Value.maxLevel;
            }
        }

        /// <summary>
        /// Expects [id, level] pairs, so the length must be even. With equipLevel 8, [101,3,205,1]
        /// becomes [101,8,205,8]; null gives an empty array.
        /// </summary>
        public int[] CreateEquipsInfo(int[] equipsInfo, int equipLevel)
        {
            if(equipsInfo == null)
                return new int[0];

            int[] ret = new int[equipsInfo.Length];

            for (int index = 0; index < equipsInfo.Length; index += 2)
            {
                ret[index] = equipsInfo[index];
                ret[index + 1] = equipLevel;
            }
            return ret;
        }

        /// <summary>
        /// Expects [a, b, level] triples, so the length must be a multiple of three. With gemLevel
        /// 5, [7,2,1] becomes [7,2,5].
        /// </summary>
        public int[] CreateGemsInfo(int[] gemsInfo, int gemLevel)
        {
            if (gemsInfo == null)
                return new int[0];

            int[] ret = new int[gemsInfo.Length];

            for (int index = 0; index < gemsInfo.Length; index += 3)
            {
                ret[index] = gemsInfo[index];
                ret[index + 1] = gemsInfo[index + 1];
                ret[index + 2] = gemLevel;
            }
            return ret;
        }

        /// <summary>
        /// Each level becomes the configured max for its artifact id, or 0 when the id is unknown,
        /// since TryGetValue writes the default.
        /// </summary>
        public int[] CreateArtifactInfo(int[] artifactInfo)
        {
            if (artifactInfo == null)
                return new int[0];

            int[] ret = new int[artifactInfo.Length];

            for (int index = 0; index < ret.Length; index += 2)
            {
                ret[index] = artifactInfo[index];
                artifactMaxLevels.TryGetValue(ret[index], out ret[index + 1]);
            }
            return ret;
        }

        public VALRORIO.Data.ArmyInfo CreateMaxFriendArmy(int gid, int upgrade)
        {
            return new VALRORIO.Data.ArmyInfo(null);
        }

        private int GetMaxUpgrade(int userLv)
        {
            return 0;
        }

        public int GetMaxGemLevel(int userLv)
        {
            return 0;
        }

        /// <summary>
        /// 同createHeroInfo 
        /// 通过英雄的id和参数生成个人英雄信息用于计算
        /// </summary>
        /// <param name="heroInfo">英雄</param>
        /// <param name="userLv">玩家等级</param>
        /// <returns>计算属性的战士</returns>
        public VALRORIO.Hero GetMaxAttributeHero(VALRORIO.Data.HeroInfo heroInfo, int userLv)
        {
            // Throws KeyNotFoundException for a user level missing from the level config.
            UserLevelLimit limit = levelLimitMap[userLv];

            WarriorConfig heroConfig = ConfigsManager.Instance.GetHeroConfig(heroInfo.config.type, limit.heroUpgrade);

            //创建信息
            VALRORIO.Data.HeroInfo info = new VALRORIO.Data.HeroInfo(
                heroInfo.config.type, userLv, limit.heroUpgrade, heroConfig.maxStar, limit.masterLevel);

            //装备设为最高
            info.EquipsInfo = CreateEquipsInfo(heroInfo.EquipsInfo, limit.equipLevel);

            //圣器设置为最高
            info.ArtifactInfo = CreateArtifactInfo(heroInfo.ArtifactInfo);

            //宝石设为最高
            info.GemsInfo = CreateGemsInfo(heroInfo.GemsInfo, limit.gemLevel);

            //军队单位假设为最队格斗等级
            VALRORIO.Data.ArmyInfo maxArmyInfo = CreateMaxFriendArmy(heroInfo.config.type, limit.heroUpgrade);

            return (VALRORIO.Hero)VALRORIO.Utils.ArmyHelper.CreateSingle(info, maxArmyInfo);
        }
    }
}
