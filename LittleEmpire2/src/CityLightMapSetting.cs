/*
 * Switches the scene lightmaps between the DayLightmap and NightLightmap texture sets. Each call
 * replaces all current lightmaps with one entry per texture, used as the far lightmap.
 */
using LittleEmpire2;
using UnityEngine;
using System.Collections.Generic;


public class CityLightMapSetting : MonoBehaviour
{

	public CityLightMapSetting()
	{
	}
	
    // Use this for initialization
    void Start()
    {

    }

    //白天模式
    public void SetDayLightmap()
    {
        // The list is reused, so it is cleared first to drop the other mode's entries.
        Lightmaps.Clear();

        for (int i = 0; i < DayLightmap.Length; i++)
        {
            LightmapData data = new LightmapData();
            data.lightmapFar = DayLightmap[i];

            Lightmaps.Add(data);
        }

        // Texture i becomes lightmap index i, the index renderers refer to.
        LightmapSettings.lightmaps = Lightmaps.ToArray();
    }

    //夜晚模式
    public void SetNightLightmap()
    {
        Lightmaps.Clear();

        for (int i = 0; i < NightLightmap.Length; i++)
        {
            LightmapData data = new LightmapData();
            data.lightmapFar = NightLightmap[i];

            Lightmaps.Add(data);
        }

        LightmapSettings.lightmaps = Lightmaps.ToArray();
    }

    public Texture2D[] DayLightmap;

    public Texture2D[] NightLightmap;

    List<LightmapData> Lightmaps = new List<LightmapData>();
}
