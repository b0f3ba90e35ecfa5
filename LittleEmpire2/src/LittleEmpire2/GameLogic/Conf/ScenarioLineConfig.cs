using System.Collections.Generic;

using config;

namespace LittleEmpire2.GameLogic.Conf
{
	/// <summary>
	/// One line of a story scene, read from its PBScenarioConf: who talks, what is said, the voice
	/// to play and the heroes to show with it.
	/// </summary>
	public class ScenarioLineConfig
	{
		public ScenarioLineConfig(PBScenarioConf conf)
		{
			this.SerialNumber = conf.serialNumber;
			this.TalkerType = conf.talkerType;
			this.TalkerID = conf.talkerId;
			this.RoldID = conf.roleId;
			this.Icon = conf.icon;
			this.DialogID = conf.dialogId;
			this.Voice = conf.voice;
			this.ShowHeros = new List<int>(conf.showHeros);
			this.TimeLine = conf.timeLine;
		}

		public int SerialNumber	{ get; private set; }
		public PBScenarioConf.PBInterlocutorType TalkerType	{ get; private set; }
		public string TalkerID	{ get; private set; }
		public int RoldID	{ get; private set; }
		public string Icon	{ get; private set; }
		public string DialogID	{ get; private set; }
		public string Voice	{ get; private set; }
		public List<int> ShowHeros	{ get; private set; }
		public float TimeLine	{ get; private set; }

		public bool HasShowHero
		{
			get { return ShowHeros.Count > 0; }
		}
	}
}
