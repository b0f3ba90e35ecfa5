/*
 * Central registry of instance configs, level configs and art configs, held in SortedLists so
 * iteration order and positional indexes follow ascending ID. Loading is Clear followed by the
 * parse/add calls. Normal and elite levels land in one InstanceConfig, because elite instance IDs
 * (82000000 to 82999999) are mapped down by 1000000. Every level config is also kept in one flat
 * list keyed by level ID, which serves direct lookup and next-level lookup. Positional queries
 * (instance index, island placement, localized names) depend on that sorted order and on a fixed
 * island-size table.
 */
using System.Collections.Generic;
using System.Linq;

using config;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Conf
{
	public class InstanceConfigManager
	{
        const string InstanceNameIDPrefix = "Chapter_0";		
		const int FirstInstanceNameWithIndexID = 10001;
        const int FirstEliteInstanceNameWithIndexID = 20001;
		const int FirstInstanceNameID = 10001;

		public InstanceConfigManager ()
		{
		}
		
		SortedList<int, InstanceConfig> instanceConfDict = new SortedList<int, InstanceConfig>();
		SortedList<int, InstanceLevelConfig> instanceLevelConfDict = new SortedList<int, InstanceLevelConfig>();
		SortedList<int, InstanceArtConfig> instanceArtConfDict = new SortedList<int, InstanceArtConfig>();

		public void Clear()
		{
			instanceConfDict.Clear();
			instanceLevelConfDict.Clear();
			instanceArtConfDict.Clear();
		}
		
		/// <summary>
		/// Returns the existing config for the ID or creates and registers a new one, so repeated
		/// level records for one instance share a single InstanceConfig.
		/// </summary>
		InstanceConfig EnsureInstanceConfig(int instanceID)
		{
			InstanceConfig instanceConfig;
			if (instanceConfDict.ContainsKey(instanceID))
			{
				instanceConfig = instanceConfDict[instanceID];
			}
			else
			{
				instanceConfig = new InstanceConfig();
				instanceConfig.ID = instanceID;
				instanceConfDict[instanceID] = instanceConfig;
			}
            return instanceConfig;
		}

        static bool IsEliteInstanceID(int id)
        {
            return id >= 82000000 && id < 83000000;
        }

        /// <summary>
        /// Example: 82000005 becomes 81000005; any ID outside the elite range is returned
        /// unchanged.
        /// </summary>
        public static int MapEliteInstanceID(int instanceID)
        {
            int finalInstanceID = instanceID;
            if (IsEliteInstanceID(finalInstanceID))
            {
                finalInstanceID -= 1000000;
            }
            return finalInstanceID;
        }

		public void ParseAndAddNormalLevel(PBInstanceItemConf conf)
		{
			InstanceConfig instanceConfig = EnsureInstanceConfig(conf.instanceId);
			// Normal and elite levels share this flat list, so equal level IDs across them
			// overwrite each other.
			instanceLevelConfDict[conf.levelId] = instanceConfig.AddLevelByConf(conf);
		}
		
		public void AddInstanceMapConfig(PBInstanceChapterMapConf conf)
		{
			int instanceID = MapEliteInstanceID(conf.instanceId);
			InstanceConfig instanceConfig = EnsureInstanceConfig(instanceID);
			// The original, unmapped ID decides which map field is set, after the mapped ID has
			// chosen the instance.
			if (IsEliteInstanceID(conf.instanceId))
			    instanceConfig.EliteMapConfig = conf.content;
			else
			    instanceConfig.MapConfig = conf.content;
		}
		
		public void ParseAndAddEliteLevel(PBInstanceItemConf conf)
		{
            InstanceConfig instanceConfig = EnsureInstanceConfig(MapEliteInstanceID(conf.instanceId));
            instanceLevelConfDict[conf.levelId] = instanceConfig.AddEliteLevelByConf(conf);
		}

		public void ParseAndAddArtConfig(PBInstanceArtConf artConf)
		{
			instanceArtConfDict[artConf.id] = new InstanceArtConfig(artConf);
		}

		public int GetInstanceCount()
		{
			return instanceConfDict.Count;
		}

		public int GetInstanceTotalStarCount(int ID, bool elite)
		{
			int ret = 0;
			InstanceConfig instanceConfig;
			if (instanceConfDict.TryGetValue(ID, out instanceConfig))
			{            
                Dictionary<int, InstanceLevelConfig> dictConf = instanceConfig.LevelConfigDict;
                if (elite)
                    dictConf = instanceConfig.EliteLevelConfigDict;
				// Sums StarCount over the chosen level set. An unknown ID gives 0.
				ret = dictConf.Select(e => e.Value.StarCount).Aggregate(0, (lhs, rhs) => lhs+rhs);
			}
			return ret;
		}

        /// <summary>
        /// Returns a position in sorted-ID order, not an ID. If no instance has normal levels it
        /// returns 0, the same as when the first instance has them.
        /// </summary>
        public int GetFirstInstanceIndex()
        {
            int firstInstance = 0;
            for (int i = 0; i < instanceConfDict.Keys.Count; i++)
            {
                int key = instanceConfDict.Keys[i];
                InstanceConfig instance = instanceConfDict[key];
                if (instance.LevelConfigDict.Count > 0)
                {
                    firstInstance = i;
                    break;
                }
            }

            return firstInstance;
        }

        public int GetFirstEliteInstanceIndex()
        {
            int firstInstance = 0;
            for (int i = 0; i < instanceConfDict.Keys.Count; i++)
            {
                int key = instanceConfDict.Keys[i];
                InstanceConfig instance = instanceConfDict[key];
                if (instance.EliteLevelConfigDict.Count > 0)
                {
                    firstInstance = i;
                    break;
                }
            }

            return firstInstance;
        }

		public int GetInstanceLevelCount(int ID)
		{
			int ret = 0;
			InstanceConfig instanceConfig;
			if (instanceConfDict.TryGetValue(ID, out instanceConfig))
			{
				ret = instanceConfig.LevelConfigDict.Count;
			}
			return ret;
		}

        /// <summary>
        /// Chest thresholds are evenly spaced multiples of 3 * levelCount / chestCount. Example: 10
        /// levels and 3 chests give step 10, so [10, 20, 30]; 10 levels and 4 chests give step 7 by
        /// integer division, so [7, 14, 21, 28]. A missing chest entry makes the dictionary indexer
        /// throw, and rewards must be non-empty.
        /// </summary>
        public List<int> GetInstanceStarChestOpenCounts(int instanceID, bool elite = false)
		{
			List<int> ret = new List<int>();
			InstanceChestConfig chestConf = App.Game.ConfigureMgr.InstanceChestConfMgr.ChestConfigDict[instanceID];
			List<List<PBConfReward>> rewards = elite ? chestConf.EliteRewards : chestConf.Rewards;
			int count = elite ? GetEliteInstanceLevelCount(instanceID) : GetInstanceLevelCount(instanceID);
			int equalCountPerChest = 3 * count / rewards.Count;
			for (int i = 0; i < rewards.Count; i++)
			{
				ret.Add((i + 1) * equalCountPerChest);
			}

			return ret;
		}

        public int GetEliteInstanceLevelCount(int ID)
        {
            int ret = 0;
            InstanceConfig instanceConfig;
            if (instanceConfDict.TryGetValue(ID, out instanceConfig))
            {
                ret = instanceConfig.EliteLevelConfigDict.Count;
            }
            return ret;
        }
		public InstanceLevelConfig GetNextLevelConfig(InstanceLevelConfig levelConf)
		{
			// IndexOfKey returns -1 for an unknown level, so the result is then the first level
			// overall. The next level is taken in level-ID order across all instances and both
			// level kinds.
			int nextLevelIndex = instanceLevelConfDict.IndexOfKey(levelConf.LevelID)+1;
			if (nextLevelIndex < instanceLevelConfDict.Count)
				return instanceLevelConfDict.Values[nextLevelIndex];
			return null;
		}
		
		public InstanceLevelConfig GetInstanceLevelConfig(int levelID)
		{
			InstanceLevelConfig ret;
			if (instanceLevelConfDict.TryGetValue(levelID, out ret))
			{
				return ret;
			}
			return null;
		}
		
		public InstanceConfig GetInstanceConfig(int instanceID)
		{
			InstanceConfig ret=null;
			if (instanceConfDict.TryGetValue(instanceID, out ret))
			{
				return ret;
			}
			return null;
		}

		public InstanceArtConfig GetInstanceArtConfig(int artID)
		{
			InstanceArtConfig artConfig = null;
			if (instanceArtConfDict.TryGetValue(artID, out artConfig))
				return artConfig;
			return null;
		}

		/// <summary>
		/// Instance count on each of 10 islands, 34 in total; the island helpers below all read
		/// this table.
		/// </summary>
		readonly int[] InstanceNumOfIsland = new int[] { 3, 3, 3, 3, 3, 4, 4, 4, 4, 3 };
		/// <summary>
		/// Adds the sizes of the islands before islandIndex: island 2, sub 1 gives 3 + 3 + 1 = 7.
		/// An islandIndex above 10 indexes past the table.
		/// </summary>
		public int GetInstanceIndexOnIsland(int islandIndex, int subIndex)
		{
			int ret = subIndex;
			for (int i = 0; i < islandIndex; i++)
			{
				ret += InstanceNumOfIsland[i];
			}
			return ret;
		}

		public int GetInstanceNumOfIsland(int islandIndex)
		{
			return InstanceNumOfIsland[islandIndex];
		}
	
		/// <summary>
		/// Example: index 7 gives running totals 3, 6, 9, and 9 &gt; 7 at island 2. Indexes of 34
		/// or more end the loop at 10 and are clamped to 9.
		/// </summary>
		public int GetIslandIndex(int instanceIndex)
		{
			int count = 0;
			int islandIndex = 0;
			for(; islandIndex < InstanceNumOfIsland.Length; islandIndex++)
			{
				count += InstanceNumOfIsland[islandIndex];
				if (count > instanceIndex)
					break;
			}
			return Mathf.Min(islandIndex, InstanceNumOfIsland.Length - 1);
		}

        public int GetIslandIndexByID(int instanceID)
        {
            return GetIslandIndex(GetInstanceIndex(instanceID));
        }

		/// <summary>
		/// Example: index 7 becomes 7 - 3 = 4, then 4 - 3 = 1, and 1 &lt; 3 stops, giving 1. Past
		/// the table end the leftover is returned as is: index 40 gives 6.
		/// </summary>
		public int GetIslandSubIndex(int instanceIndex)
		{
			int subIndex = instanceIndex;
			for(int i = 0; i < InstanceNumOfIsland.Length; i++)
			{
				if (subIndex < InstanceNumOfIsland[i])
					break;
				subIndex -= InstanceNumOfIsland[i];
			}
			return subIndex;
		}

        public int GetIslandSubIndexByID(int instanceID)
        {
            return GetIslandSubIndex(GetInstanceIndex(instanceID));
        }

        public int GetInstanceIndex(int instanceID)
        {
            // The ID is mapped first, so an elite ID gives its normal partner's position. IndexOf
            // returns -1 when the ID is absent.
            return instanceConfDict.Keys.IndexOf(MapEliteInstanceID(instanceID));
        }

        public InstanceConfig GetInstanceConfigByIndex(int index)
        {
            InstanceConfig ret = null;
            if (index < instanceConfDict.Keys.Count)
            {
                ret = instanceConfDict[instanceConfDict.Keys[index]];
            }
            return ret;
        }

        /// <summary>
        /// Returns MinEliteLevelID of the first instance, in ID order, that has elite levels, or 0
        /// if none has.
        /// </summary>
        public int GetMinEliteId()
        {
            int min = 0;
            for (int i = 0; i < instanceConfDict.Keys.Count; i++ )
            {
                InstanceConfig instance = GetInstanceConfigByIndex(i);
                if (instance.EliteLevelConfigDict.Count > 0)
                {
                    min = instance.MinEliteLevelID;
                    break;
                }
            }
            return min;
        }

		public string GetInstanceName(int instanceID)
		{
			// The key is the prefix followed by 10001 + index: index 2 gives "Chapter_010003". An
			// unknown instance gives index -1, so 10000 is used.
			return MultilanguageMgr.GetMutiText(InstanceNameIDPrefix + (FirstInstanceNameWithIndexID + GetInstanceIndex(instanceID)));
		}

        public string GetEliteInstanceName(int instanceID)
        {
            return MultilanguageMgr.GetMutiText(InstanceNameIDPrefix + (FirstEliteInstanceNameWithIndexID + GetInstanceIndex(instanceID)));
        }

		public string GetLevelName(InstanceLevelConfig config)
		{
			return MultilanguageMgr.GetMutiText(config.NameID);
		}
	}
}
