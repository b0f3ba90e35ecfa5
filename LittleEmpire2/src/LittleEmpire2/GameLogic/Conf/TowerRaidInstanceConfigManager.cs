using System.Collections.Generic;

using config;

namespace LittleEmpire2.GameLogic.Conf
{
	/// <summary>
	/// The tower raid floors' configs by gid, filled from the configuration's raidTowerConf list.
	/// </summary>
	public class TowerRaidInstanceConfigManager
	{
		Dictionary<int, TowerRaidInstanceConfig> configs = new Dictionary<int, TowerRaidInstanceConfig>();

		public void Clear()
		{
			configs.Clear();
		}

		public void ParseAndAdd(PBRaidTowerConf conf)
		{
			TowerRaidInstanceConfig config = new TowerRaidInstanceConfig();
			config.Parse(conf);
			configs[config.InstanceID] = config;
		}

		public TowerRaidInstanceConfig GetConfig(int gid)
		{
			TowerRaidInstanceConfig config;
			configs.TryGetValue(gid, out config);
			return config;
		}
	}
}
