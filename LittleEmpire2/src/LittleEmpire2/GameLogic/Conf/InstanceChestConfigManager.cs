/*
 * Collects star-chest configs in a dictionary keyed by instance ID, with elite records offset by
 * -1000000. The first record for a key creates the config, and later ones append their tiers to
 * it. Clear empties the dictionary before a reload.
 */
using System.Collections.Generic;
using config;

namespace LittleEmpire2.GameLogic.Conf
{
    public class InstanceChestConfigManager
    {
        public Dictionary<int, InstanceChestConfig> ChestConfigDict = new Dictionary<int, InstanceChestConfig>();

        public InstanceChestConfigManager()
	    {
        }

        public void Clear()
        {
            ChestConfigDict.Clear();
        }

        public void AddConfig(PBStarChestConf conf)
        {
            int instanceID = conf.instanceId;
            if (conf.isElite)
                instanceID += -1000000;

            InstanceChestConfig chestConfig;
            if (ChestConfigDict.TryGetValue(instanceID, out chestConfig))
            {
                chestConfig.fillRewards(conf);
            }
            else
            {
                 ChestConfigDict[instanceID] = new InstanceChestConfig(conf);
            }
        }
    }
}
