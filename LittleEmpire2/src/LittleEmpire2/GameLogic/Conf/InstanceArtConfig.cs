/*
 * Read-only view of one instance art protobuf record: scene name and colour, fog range, fog
 * colours and scene lights. Both lists are copied into new List instances, so later edits to the
 * protobuf lists do not reach this object.
 */
using System.Collections.Generic;
using config;
namespace LittleEmpire2.GameLogic.Conf
{
	public class InstanceArtConfig
	{
		public int ID			{ get; private set; }
		public string Scene		{ get; private set; }
		public int SceneColor	{ get; private set; }
		
		public float FogStart	{ get; private set; }
		public float FogEnd		{ get; private set; }
		
		public List<int> FogColors	{ get; private set; }
		public List<int> SceneLights	{ get; private set; }

		public InstanceArtConfig(config.PBInstanceArtConf pbConf)
		{
			ID = pbConf.id;
			Scene = pbConf.scene;
			SceneColor = pbConf.sceneColor;
			FogStart = pbConf.fogStart;
			FogEnd = pbConf.fogEnd;
			FogColors = new List<int>(pbConf.fogColors);
			SceneLights = new List<int>(pbConf.sceneLights);
		}
	}
}
