/*
 * Groups the level configs of one instance into normal and elite dictionaries keyed by level ID,
 * and tracks the lowest and highest level ID of each. The ID getter passes the stored value
 * through InstanceConfigManager.MapEliteInstanceID. The MinUserLevel properties read the entry at
 * the lowest level ID.
 */
using System.Collections.Generic;

using config;

namespace LittleEmpire2.GameLogic.Conf
{
	public class InstanceConfig
	{
		int instanceID;
		public Dictionary<int, InstanceLevelConfig> LevelConfigDict = new Dictionary<int, InstanceLevelConfig>();
        public Dictionary<int, InstanceLevelConfig> EliteLevelConfigDict = new Dictionary<int, InstanceLevelConfig>();

		public int ID
		{
			get { return InstanceConfigManager.MapEliteInstanceID(instanceID); }
			set { instanceID = value; }
		}
		public int MinLevelID { get; private set; }
		public int MaxLevelID { get; private set; }
        public int MinEliteLevelID { get; private set; }
        public int MaxEliteLevelID { get; private set; }
        public string MapConfig { get; set; }
        public string EliteMapConfig { get; set; }
        public string BigMapIcon { get; set; }
	
		public InstanceConfig()
		{
			// Sentinels make the first added level set both min and max. Before any level of that
			// kind is added, MinUserLevel looks up int.MaxValue, and the dictionary indexer throws
			// KeyNotFoundException.
			MinLevelID = MinEliteLevelID = int.MaxValue;
			MaxLevelID = MaxEliteLevelID = int.MinValue;
		}
		
		public InstanceLevelConfig AddLevelByConf(PBInstanceItemConf conf)
		{
			InstanceLevelConfig levelConfig;
			// Adding the same levelId again replaces the entry; min and max are only widened,
			// never narrowed.
			LevelConfigDict[conf.levelId] = levelConfig = new InstanceLevelConfig();
			levelConfig.Parse(conf);
			if (conf.levelId < MinLevelID)
				MinLevelID = conf.levelId;
			if (conf.levelId > MaxLevelID)
				MaxLevelID = conf.levelId;

            // BigMapIcon comes from the first normal level added; elite levels never set it.
            if (BigMapIcon == null)
            {
                BigMapIcon = conf.worldMap;
            }

			return levelConfig;
		}
        public InstanceLevelConfig AddEliteLevelByConf(PBInstanceItemConf conf)
        {
            InstanceLevelConfig instanceLevelConfig = new InstanceLevelConfig();
            EliteLevelConfigDict[conf.levelId] = instanceLevelConfig;
            instanceLevelConfig.Parse(conf);
			if (conf.levelId < MinEliteLevelID)
				MinEliteLevelID = conf.levelId;
			if (conf.levelId > MaxEliteLevelID)
				MaxEliteLevelID = conf.levelId;

            return instanceLevelConfig;
        }

		public int MinUserLevel
		{
			get
			{
				return LevelConfigDict[MinLevelID].MinUserLevel;
			}
		}

        public int MinEliteUserLevel
        {
            get
            {
                return EliteLevelConfigDict[MinEliteLevelID].MinUserLevel;
            }
        }
	}
}
