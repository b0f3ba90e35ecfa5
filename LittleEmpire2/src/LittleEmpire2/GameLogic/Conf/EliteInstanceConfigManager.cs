/*
 * Stores elite instance records in a SortedList keyed by instance id, so position order is
 * ascending id order. ParseAndAdd skips null messages and wraps the rest. GetConfig and
 * GetConfigByIndex return null on a miss, and GetIndexByInstanceId returns -1.
 */
using config;
using System;
using System.Collections.Generic;
using System.Linq;

using LittleEmpire2.GameLogic;
using view;

namespace LittleEmpire2.GameLogic.Conf
{
    public class EliteInstanceConfigManager
    {
        private SortedList<int, EliteInstanceConfig> configs = new SortedList<int, EliteInstanceConfig>();

        public EliteInstanceConfigManager()
        {
        }

        public void Clear()
        {
            configs.Clear();
        }

        public void ParseAndAdd(PBEliteInstanceConf config)
        {
            if (config != null)
                configs[config.instanceId] = new EliteInstanceConfig(config);
        }

        public EliteInstanceConfig GetConfig(int instanceID)
        {
            EliteInstanceConfig result;
            configs.TryGetValue(instanceID, out result);
            return result;
        }

        public EliteInstanceConfig GetConfigByIndex(int index)
        {
            EliteInstanceConfig result = null;
            if (index >= 0 && index < configs.Keys.Count)
            {
                result = configs[configs.Keys[index]];
            }
            return result;
        }

        public int GetIndexByInstanceId(int instanceId)
        {
            return configs.IndexOfKey(instanceId);
        }
    }
}
