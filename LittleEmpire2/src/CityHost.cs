/*
 * Loads the city's nine far lightmaps asynchronously, starting one frame after Start. Once every
 * texture has arrived, it installs them as the scene lightmaps and closes the loading frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;

using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;

public class CityHost : MonoBehaviour {
    /// <summary>
    /// Names are lower-cased after formatting, so index 3 requests "lightmapfar-city-3.exr".
    /// </summary>
    private const string LightmapNameTemplate = "LightmapFar-city-{0}.exr";
    private const int LightmapCount = 9;
    private List<LightmapData> lightmaps = new List<LightmapData>(LightmapCount);

    void Start()
    {
        StartCoroutine(LoadLightmaps());
    }

    private static string GenLightmapName(int index)
    {
        return string.Format(LightmapNameTemplate, index).ToLower();
    }

    private IEnumerator LoadLightmaps()
    {
        // Waits one frame before requesting anything.
        yield return null;

        lightmaps.Clear();
        // Pre-filled with nulls so each callback can write its slot by index in whatever order
        // assets arrive.
        for (int i = 0; i < LightmapCount; i++)
        {
            lightmaps.Add(null);
        }

        int loadedCount = 0;
        for (int i = 0; i < LightmapCount; i++)
        {
            var index = i;
            App.ResourceMgr.GetAsset(
                GenLightmapName(index), 
                    "lightmap_city", 
                        new LittleEmpire2.Base.ResMgr.ResListener((obj, param) =>
                        {
                            var tex = obj as Texture2D;
                            var data = new LightmapData();
                            data.lightmapFar = tex;
                            // The slot comes from the param string, not arrival order, so lightmap
                            // index i always holds texture i.
                            lightmaps[int.Parse(param)] = data;
                            // Lightmaps are applied only on the ninth callback; until then the
                            // loading frame stays up.
                            if (++loadedCount >= LightmapCount)
                            {
                                LightmapSettings.lightmaps = lightmaps.ToArray();
                                App.Game.GUIFrameMgr.DeActive(GUIFrameID.LoadingFrame);
                            }
                        }, param:index.ToString()));
        }
    }
}
