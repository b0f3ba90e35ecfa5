/*
 * Scenario data for one level and time point. It keeps dialogue lines in a SortedList keyed by
 * serial number, so they iterate in order, and holds optional comics for the start and end.
 * LevelTimeTypePair is a small value pair of level and time-point type.
 */
using System.Collections.Generic;

using config;

namespace LittleEmpire2.GameLogic.Conf
{
	struct LevelTimeTypePair
	{
		public int Level;
		public int TimePointType;
		public LevelTimeTypePair(int level = 0, int timePointType = 0)
		{
			this.Level = level;
			this.TimePointType = timePointType;
		}
	}

	public class ScenarioConfig
	{
		SortedList<int, ScenarioLineConfig> scenarioLines = new SortedList<int, ScenarioLineConfig>();

		public ScenarioConfig(int scenarioID, int levelID, int timePointType)
		{
			this.ScenarioID = scenarioID;
			this.LevelID = levelID;
			this.TimePointType = timePointType;
		}
		
		public int ScenarioID	{ get; private set; }
		public int LevelID	{ get; private set; }
		public int TimePointType { get; private set; }

		public PBComicConf BeginComicConf { get; set; }
		public PBComicConf EndComicConf { get; set; }

		public PBScenarioConf.PBGamePointType GamePointType	{ get; private set; }
		
		public SortedList<int, ScenarioLineConfig> ScenarioLines
		{
			get { return scenarioLines; }
		}

		public void ParseAndAddLineConfig(PBScenarioConf pbConf)
		{
			// A later record with the same serial number replaces the earlier line.
			scenarioLines[pbConf.serialNumber] = new ScenarioLineConfig(pbConf);
		}

		public void AddComicConf(PBComicConf conf)
		{
			// Even timePointType sets the end comic and odd sets the begin comic: 4 goes to end, 3
			// to begin. A negative odd value gives -1 here, so it also goes to begin.
			if (conf.timePointType % 2 == 0)
				this.EndComicConf = conf;
			else
				this.BeginComicConf = conf;
		}

	}
}
