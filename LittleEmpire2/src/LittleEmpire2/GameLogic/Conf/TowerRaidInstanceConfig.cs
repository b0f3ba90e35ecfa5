using System.Collections.Generic;

using config;

namespace LittleEmpire2.GameLogic.Conf
{
	/// <summary>
	/// One tower raid floor's battle settings, read from its PBRaidTowerConf; the scene comes from
	/// the art config looked up by ArtID, and constrainData holds the constraints the server sent
	/// for the next fight.
	/// </summary>
	public class TowerRaidInstanceConfig : ISceneInfo
	{
		public List<int> constrainData = new List<int>();

		public int InstanceID	{ get; private set; }
		public int ArtID	{ get; private set; }
		public int WallHp	{ get; private set; }
		public string MonsterIcon	{ get; private set; }
		public string MonsterName	{ get; private set; }
		public int NeedSceneRotate180	{ get; private set; }

		public InstanceArtConfig ArtConfig
		{
			get { return App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceArtConfig(ArtID); }
		}

		public string Scene	{ get { return ArtConfig.Scene; } }
		public int SceneColor	{ get { return ArtConfig.SceneColor; } }
		public List<int> FogColor	{ get { return ArtConfig.FogColors; } }
		public float FogStart	{ get { return ArtConfig.FogStart; } }
		public float FogEnd	{ get { return ArtConfig.FogEnd; } }

		public void Parse(PBRaidTowerConf conf)
		{
			this.InstanceID = conf.gid;
			this.ArtID = conf.artId;
			this.WallHp = conf.wallHp;
			this.MonsterIcon = conf.monsterIcon;
			this.MonsterName = conf.monsterName;
		}
	}
}
