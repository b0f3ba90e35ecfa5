/*
 * Holds the star-chest reward tiers for one instance. Elite records are keyed by instanceId -
 * 1000000, so normal and elite chests of the same instance stay apart. fillRewards appends tiers
 * to the elite or normal list, chosen by the record's isElite flag.
 */
using System.Collections.Generic;
using config;

namespace LittleEmpire2.GameLogic.Conf
{
    public class InstanceChestConfig
    {
        const int EliteInstanceIDAllignmentOffset = -1000000;

        public int InstanceID;
        public List<List<PBConfReward>> Rewards = new List<List<PBConfReward>>();
        public List<List<PBConfReward>> EliteRewards = new List<List<PBConfReward>>();

        public InstanceChestConfig(PBStarChestConf conf)
        {
            InstanceID = conf.isElite ? conf.instanceId + EliteInstanceIDAllignmentOffset : conf.instanceId;
            fillRewards(conf);
        }

        public void fillRewards(PBStarChestConf conf)
        {
            List<List<PBConfReward>> tmpRewards = conf.isElite ? EliteRewards : Rewards;
            // Tiers are nested: tier 1 is added only when tier 0 is, and tier 2 only when tier 1
            // is, so list index equals tier. Each call appends, so a second record of the same
            // kind adds more entries.
            if (conf.hasLevel0Specified && conf.hasLevel0)
            {
                tmpRewards.Add(conf.level0Reward);
                if (conf.hasLevel1Specified && conf.hasLevel1)
                {
                    tmpRewards.Add(conf.level1Reward);
                    if (conf.hasLevel2Specified && conf.hasLevel2)
                    {
                        tmpRewards.Add(conf.level2Reward);
                    }
                }
            }
        }
    }
}
