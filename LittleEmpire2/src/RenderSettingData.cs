using UnityEngine;

/// <summary>
/// A scene's render settings (fog and lightmaps), copied so that they can be put back after
/// something has changed them.
/// </summary>
public class RenderSettingData
{
	private bool fog;
	private Color fogColor;
	private float fogStartDistance;
	private float fogEndDistance;
	private LightmapData[] lightmaps = new LightmapData[0];

	public void Copy()
	{
		fog = RenderSettings.fog;
		fogColor = RenderSettings.fogColor;
		fogStartDistance = RenderSettings.fogStartDistance;
		fogEndDistance = RenderSettings.fogEndDistance;
		lightmaps = LightmapSettings.lightmaps;
	}

	public void Paste()
	{
		RenderSettings.fog = fog;
		RenderSettings.fogColor = fogColor;
		RenderSettings.fogStartDistance = fogStartDistance;
		RenderSettings.fogEndDistance = fogEndDistance;
		LightmapSettings.lightmaps = lightmaps;
	}

	/// <summary>
	/// Puts the settings back with the lightmaps loaded again from the resources named by the
	/// prefix and their index ("zhucheng/Lightmap-0", ...).
	/// </summary>
	public void Paste(string lightmapPrefix)
	{
		Paste();
		LightmapData[] loaded = new LightmapData[lightmaps.Length];
		for (int i = 0; i < lightmaps.Length; i++)
		{
			loaded[i] = new LightmapData();
			loaded[i].lightmapFar = Resources.Load(lightmapPrefix + i) as Texture2D;
		}
		LightmapSettings.lightmaps = loaded;
	}
}
