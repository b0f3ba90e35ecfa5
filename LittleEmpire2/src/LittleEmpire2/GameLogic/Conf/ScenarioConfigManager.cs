using System.Collections.Generic;

using config;

namespace LittleEmpire2.GameLogic.Conf
{
	/// <summary>
	/// The story scenes from configuration, found by their id, or by the level and the time point
	/// (1 before the battle, 2 after it) that play them; the comics join the scene of their level
	/// and time point.
	/// </summary>
	public class ScenarioConfigManager
	{
		Dictionary<int, ScenarioConfig> byId = new Dictionary<int, ScenarioConfig>();
		Dictionary<LevelTimeTypePair, ScenarioConfig> byLevel = new Dictionary<LevelTimeTypePair, ScenarioConfig>();

		public void ParseConfig(List<PBScenarioConf> confs)
		{
			byId.Clear();
			byLevel.Clear();
			foreach (PBScenarioConf conf in confs)
			{
				ScenarioConfig config;
				if (!byId.TryGetValue(conf.scenarioId, out config))
				{
					config = new ScenarioConfig(conf.scenarioId, conf.levelId, conf.timePointType);
					byId[conf.scenarioId] = config;
					byLevel[new LevelTimeTypePair(conf.levelId, conf.timePointType)] = config;
				}
				config.ParseAndAddLineConfig(conf);
			}
		}

		public void ParseComicConf(List<PBComicConf> confs)
		{
			foreach (PBComicConf conf in confs)
			{
				LevelTimeTypePair key = new LevelTimeTypePair(conf.levelId, conf.timePointType);
				ScenarioConfig config;
				if (!byLevel.TryGetValue(key, out config))
				{
					config = new ScenarioConfig(0, conf.levelId, conf.timePointType);
					byLevel[key] = config;
				}
				config.AddComicConf(conf);
			}
		}

		public ScenarioConfig QueryConfig(int scenarioId)
		{
			ScenarioConfig config;
			byId.TryGetValue(scenarioId, out config);
			return config;
		}

		public ScenarioConfig QueryConfig(int levelId, int timePointType)
		{
			ScenarioConfig config;
			byLevel.TryGetValue(new LevelTimeTypePair(levelId, timePointType), out config);
			return config;
		}
	}
}
