/*
 * Builds the adventure world. LoadModels places the ten island groups under WorldTransform one per
 * frame, nearest first around the island chosen by GetFirstLoadIslandIndex, and gives every
 * renderer its island's lightmap slot and scale/offset. It then adds the art-model group and
 * requests eleven lightmap textures, which go into LightmapSettings once all have arrived. Each
 * instantiated object is kept in items, so OnDisable can destroy them and OnEnable reloads only
 * when the list is empty. Awake takes its enabled state and WorldTransform from a sibling
 * XDataAdventureHost.
 */
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;

public partial class AdventureHost : MonoBehaviour
{
    /// <summary>
    /// Lightmap slot and scale/offset applied to every renderer of one island group.
    /// </summary>
    private class LightmapSetting
    {
        public int Index;

        public Vector4 ScaleOffset;

        public LightmapSetting(int index, Vector4 scaleOffset)
        {
            Index = index;
            ScaleOffset = scaleOffset;
        }
    }

    private const string ModelGroupPrefix = "G";
    private const string PrefabFolderPath = "Adventure/Prefabs/";
    private const string PostLoadModelGroupPath = "Adventure/Prefabs/ArtModels";
    private const int ModelGroupCount = 10;

    public Transform WorldTransform;

    private const string LightmapNameTemplate = "LightmapFar-Adventure-{0}.exr";
    private const int LightmapCount = 11;

    /// <summary>
    /// Filled by LoadLightmaps, one entry per lightmap index.
    /// </summary>
    private List<LightmapData> lightmaps = new List<LightmapData>(LightmapCount);

    /// <summary>
    /// Objects made by LoadModel; OnDisable destroys and clears them.
    /// </summary>
    private List<GameObject> items = new List<GameObject>();

    /// <summary>
    /// Indexed by island group index, so there must be one entry per model group.
    /// </summary>
    private LightmapSetting[] IslandLightmapSettings = new LightmapSetting[]
    {
        new LightmapSetting(0, new Vector4(1f, 0.9702541f, 0, 0)),
        new LightmapSetting(1, new Vector4(0.9570688f, 0.996016f, 0, 0)),
        new LightmapSetting(2, new Vector4(1, 0.9755237f, 0, 0)),
        new LightmapSetting(3, new Vector4(0.9042949f, 0.996016f, 0, 0)),
        new LightmapSetting(4, new Vector4(0.996016f, 0.9606258f, 0, 0)),
        new LightmapSetting(5, new Vector4(0.9512142f, 1, 0, 0)),
        new LightmapSetting(6, new Vector4(0.996016f, 0.9453295f, 0, 0)),
        new LightmapSetting(7, new Vector4(0.9736873f, 0.996016f, 0, 0)),
        new LightmapSetting(8, new Vector4(0.996016f, 0.9394321f, 0, 0)),
        new LightmapSetting(9, new Vector4(1, 0.9962149f, 0f, 0f)),
    };

    void OnEnable()
    {
        // A non-empty list means the world is already loaded, so no second load starts.
        if (items.Count == 0)
        {
            StartCoroutine(LoadModels());
        }
    }

    void OnDisable()
    {
        foreach (var item in items)
        {
            Destroy(item);
        }
        items.Clear();
    }
    
    public static string GetModelGroupPath(int index)
    {
        // Group indices start at 0 and prefab names at 1: index 0 gives Adventure/Prefabs/G1.
        return PrefabFolderPath + ModelGroupPrefix + (index + 1);
    }

    private static string GenLightmapName(int index)
    {
        // Lower-cased, so index 3 gives lightmapfar-adventure-3.exr.
        return string.Format(LightmapNameTemplate, index).ToLower();
    }

    /// <summary>
    /// Loads the island groups in GenLoadSequence's order, one a frame, each under WorldTransform
    /// with its island's lightmap slot and scale/offset on every renderer; then the art models,
    /// then the lightmaps.
    /// </summary>
    IEnumerator LoadModels()
    {
        foreach (var index in GenLoadSequence())
        {
            var group = LoadModel(GetModelGroupPath(index));
            // A group whose resource is missing gets no lightmap setup, and loading moves on to
            // the next one.
            if (group != null)
            {
                foreach (var renderer in group.GetComponentsInChildren<Renderer>(true))
                {
                    renderer.lightmapIndex = IslandLightmapSettings[index].Index;
                    renderer.lightmapScaleOffset = IslandLightmapSettings[index].ScaleOffset;
                }
            }
            yield return null;
        }
        LoadModel(PostLoadModelGroupPath);
        // LoadLightmaps returns once its requests are issued; the textures arrive later through
        // callbacks.
        yield return StartCoroutine(LoadLightmaps());
    }

    private GameObject LoadModel(string path)
    {
        var res = App.ResourceMgr.LoadRes(path);
        if (res == null)
        {
            return null;
        }
        var go = Instantiate(res, WorldTransform) as GameObject;
        items.Add(go);
        return go;
    }

    IEnumerator LoadLightmaps()
    {
        yield return null;
        lightmaps.Clear();
        // Null placeholders let each callback store its texture at its own index, whatever order
        // the loads finish in.
        for (int i = 0; i < LightmapCount; ++i)
        {
            lightmaps.Add(null);
        }
        var loadedCount = 0;
        for (int i = 0; i < LightmapCount; ++i)
        {
            App.ResourceMgr.GetAsset(GenLightmapName(i), "lightmap_adventure", new ResListener(
                (UnityEngine.Object obj, string param) =>
                {
                    var texture = obj as Texture2D;
                    var data = new LightmapData();
                    data.lightmapFar = texture;
                    
                    // The index travels as the listener's string parameter and is parsed back
                    // here.
                    lightmaps[int.Parse(param)] = data;

                    // After the eleventh callback, slot 1 is set to share slot 0's data and the
                    // whole list is applied to LightmapSettings at once.
                    if (++loadedCount >= LightmapCount)
                    {
                        lightmaps[1] = lightmaps[0];
                        LightmapSettings.lightmaps = lightmaps.ToArray();
                    }
                }, i.ToString()
                ));
        }
    }

    public static int GetFirstLoadIslandIndex()
    {
        int islandIndex;
        // Priority: a pending Normal-mode chapter parameter with a positive level ID, then the
        // remembered CurrentIslandIndex, then the island of the instance just before the first
        // locked one.
        if (AdventureChapterStateParam.CurrentParam != null && AdventureChapterStateParam.CurrentParam.LevelID > 0 && AdventureChapterStateParam.CurrentParam.Mode == AdventureChapterState.AdventureMode.Normal)
        {
            var instConfMgr = App.Game.ConfigureMgr.InstanceConfMgr;
            islandIndex = App.Game.ConfigureMgr.InstanceConfMgr.GetIslandIndex(instConfMgr.GetInstanceIndex(instConfMgr.GetInstanceLevelConfig(AdventureChapterStateParam.CurrentParam.LevelID).InstanceID));
            // Resetting the parameter means it picks the island only once.
            AdventureChapterStateParam.ResetCurrentParam();
        }
        else if (AdventureChapterState.CurrentIslandIndex != null)
        {
            islandIndex = AdventureChapterState.CurrentIslandIndex.Value;
        }
        else
        {
            var dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);
            islandIndex = App.Game.ConfigureMgr.InstanceConfMgr.GetIslandIndex(dataSys.GetFirstLockedInstanceIndex() - 1);
        }
        
        return islandIndex;
    }

    private List<int> GenLoadSequence()
    {
        var sequences = new List<int>(ModelGroupCount);
        var currIndex = GetFirstLoadIslandIndex();
        sequences.Add(currIndex);
        var offset = 1;
        // Adds neighbours outward at growing offsets, the next one before the previous one, and
        // skips any out of range: from island 3 the order is 3,4,2,5,1,6,0,7,8,9.
        while(sequences.Count < ModelGroupCount)
        {
            var nextIndex = currIndex + offset;
            if (nextIndex < ModelGroupCount)
            {
                sequences.Add(nextIndex);
            }
            var prevIndex = currIndex - offset;
            if (prevIndex >= 0)
            {
                sequences.Add(prevIndex);
            }
            ++offset;
        }
        return sequences;
    }

    void Awake()
    {
        XDataAdventureHost data = GetComponent<XDataAdventureHost>();
        if (data != null)
        {
            this.enabled = data.enabled;
            WorldTransform = data.WorldTransform;
        }
    }
}
