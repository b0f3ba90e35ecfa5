/*
 * Loads a hero's model prefab and texture through App.ResourceMgr. Once both have arrived, it
 * places the model under a given transform, scales it, textures every skinned mesh for the GUI
 * layer and passes the instance to a callback. The two loads may finish in either order: each load
 * callback sets its own flag and then calls one shared ready check, which acts only once both
 * flags are true. BindData is a static variant that only fills the item's resource fields.
 * CleanItem destroys the instance and resets the fields, and BindRandomAnimation needs Go to exist
 * already.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using config;
using LittleEmpire2;
using UnityEngine;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic;

public class HeroModuleUIItem
{
    public int HeroGid;
    public int Sex;
    /// <summary>
    /// A value of zero or less means no size override, so the configured uiSize is used instead.
    /// </summary>
    public float UISize = -1;
    public GameObject Go;
    public bool MeshLoaded;
    public bool TexLoaded;
    public UnityEngine.Object MeshObj;
    public UnityEngine.Object TextureObj;
    /// <summary>
    /// Holds the material of the last skinned mesh renderer that the ready check textured.
    /// </summary>
    public Material Materials;
    public bool ResReady;

    /// <summary>
    /// Builds a new list on every access. Its order decides which index BindRandomAnimation plays.
    /// </summary>
    public static List<String> AnimActionNames
    {
        get { return new List<String> { "stand", "win" }; }
    }

    /// <summary>
    /// Only records the id and clears the load state. It starts no loading, so Sex stays 0 and
    /// UISize stays -1.
    /// </summary>
    public HeroModuleUIItem(int heroGid)
    {
        HeroGid = heroGid;
        Go = null;
        MeshLoaded = false;
        TexLoaded = false;
        MeshObj = null;
        TextureObj = null;
        Materials = null;
        ResReady = false;
    }

    public HeroModuleUIItem(int heroGid, int sex, Transform transform, System.Action<GameObject> action, float uisize = -1)
    {
        HeroGid = heroGid;
        Sex = sex;
        Go = null;
        MeshLoaded = false;
        TexLoaded = false;
        MeshObj = null;
        TextureObj = null;
        Materials = null;
        ResReady = false;
        UISize = uisize;

        var conf = App.Game.ConfigureMgr.GetWarriorConf(HeroGid);

        var model = conf.GetModel();
        var texture = conf.GetTexture();

        // For the main character, the sex picks a shared model and texture instead of the
        // configured ones: 0 picks male and any other value picks female.
        if (conf.IsMainCharacter())
        {
            if (sex == 0)
            {
                model = GlobalTypeExtension.UserMaleModelName;
                texture = GlobalTypeExtension.UserMaleTextureName;
            }
            else
            {
                model = GlobalTypeExtension.UserFemaleMaleModelName;
                texture = GlobalTypeExtension.UserFemaleTextureName;
            }
        }

        // Runs after each load finishes. Whichever load finishes first sees the other flag still
        // false and does nothing, so the second one builds the model.
        var OnResourceReady = new System.Action(() =>
            {
                var confIn = App.Game.ConfigureMgr.GetWarriorConf(HeroGid);
                if (MeshLoaded && TexLoaded)
                {
                    ResReady = true;
                    // This rotates the parent transform by the configured uiDirection, not the new
                    // instance. The instance then takes identity local rotation and so faces that
                    // way.
                    transform.rotation = Quaternion.Euler(0, confIn.uiDirection, 0);
                    Go = UnityEngine.Object.Instantiate(MeshObj) as GameObject;
                    Go.transform.parent = transform;
                    Go.transform.localPosition = Vector3.zero;
                    Go.transform.localRotation = Quaternion.identity;
                    var size = Go.transform.localScale;
                    // The configured uiSize multiplies the prefab's own scale. For example, with
                    // prefab scale 1 and uiSize 2 the scale is 2. A positive UISize replaces
                    // uiSize, so 0.5 gives 0.5. This id with Sex 1 ignores UISize and uses uiSize
                    // times 1.01, giving 2.02.
                    if (HeroGid == 20000000 && Sex == 1)
                    {
                        Go.transform.localScale = new Vector3(size.x*confIn.uiSize*1.01f,
                            size.y*confIn.uiSize*1.01f, size.z*confIn.uiSize*1.01f);
                    }
                    else if (UISize > 0)
                    {
                        Go.transform.localScale = new Vector3(size.x * UISize,
                            size.y * UISize, size.z * UISize);
                    }
                    else
                    {
                        Go.transform.localScale = new Vector3(size.x*confIn.uiSize, size.y*confIn.uiSize,
                            size.z*confIn.uiSize);
                    }
                    var textureIn = TextureObj as Texture;
                    var smr = Go.GetComponentsInChildren<SkinnedMeshRenderer>();
                    foreach (var item in smr)
                    {
                        // In Unity, reading renderer.material returns that renderer's own material
                        // instance, so these changes do not touch the shared prefab material.
                        Materials = item.material;
                        Materials.shader = Shader.Find("Mobile/Diffuse");
                        Materials.mainTexture = textureIn;
                        // The high render queue draws these meshes after materials with lower
                        // queue values.
                        Materials.renderQueue = 4000;
                        item.gameObject.layer = LayerMask.NameToLayer("GUI");
                    }
                    if (action != null)
                    {
                        action.Invoke(Go);
                    }
                }
            });
        // A null result returns before setting MeshLoaded, so the ready check never succeeds and
        // the callback never runs.
        App.ResourceMgr.GetAsset(model + ".prefab",
            model + ".prefab", new ResListener(delegate(UnityEngine.Object obj, string str)
                {
                    if (null == obj)
                    {
                        return;
                    }

                    MeshObj = obj;
                    MeshLoaded = true;
                    OnResourceReady();
                }, string.Empty), false, 0, 0);

        App.ResourceMgr.GetAsset(texture + ".png",
            texture.Substring(0, 13) + "_tex", new ResListener(delegate(UnityEngine.Object obj, string str)
                {
                    if (null == obj)
                    {
                        return;
                    }

                    TextureObj = obj;
                    TexLoaded = true;
                    OnResourceReady();
                }, string.Empty), false, 0, 0);
    }

    /// <summary>
    /// Uses the configured model and texture with no main-character substitution. The callback may
    /// run up to twice, once per load, so it must check MeshLoaded and TexLoaded itself.
    /// </summary>
    public static void BindData(HeroModuleUIItem item, System.Action OnResourceReady)
    {
        var conf = App.Game.ConfigureMgr.GetWarriorConf(item.HeroGid);
        var model = conf.GetModel();
        var texture = conf.GetTexture();
        App.ResourceMgr.GetAsset(model + ".prefab",
            model + ".prefab", new ResListener(delegate(UnityEngine.Object obj, string str)
                {
                    if (null == obj)
                    {
                        return;
                    }

                    item.MeshObj = obj;
                    item.MeshLoaded = true;
                    if (OnResourceReady != null)
                    {
                        OnResourceReady();
                    }
                }, string.Empty), false, 0, 0);

        App.ResourceMgr.GetAsset(texture + ".png",
            texture.Substring(0, 13) + "_tex", new ResListener(delegate(UnityEngine.Object obj, string str)
                {
                    if (null == obj)
                    {
                        return;
                    }

                    item.TextureObj = obj;
                    item.TexLoaded = true;
                    // ResReady is set when the texture arrives, even if the mesh is still loading.
                    item.ResReady = true;
                    if (OnResourceReady != null)
                    {
                        OnResourceReady();
                    }
                }, string.Empty), false, 0, 0);
    }

    public static void BindRandomAnimation(HeroModuleUIItem item)
    {
        // The integer Random.Range excludes its maximum, so with two names the index is 0 or 1.
        int animIndex = UnityEngine.Random.Range(0, AnimActionNames.Count);
        item.Go.GetComponent<Animator>().Play(AnimActionNames[animIndex]);
    }

    /// <summary>
    /// Accepts null. UISize is not reset, so a reused item keeps its earlier size override.
    /// </summary>
    public static void CleanItem(HeroModuleUIItem item)
    {
        if (item != null)
        {
            if (item.Go != null)
            {
                GameObject.Destroy(item.Go);
                item.Go = null;
            }
            item.HeroGid = 0;
            item.Sex = 0;
            item.MeshLoaded = false;
            item.TexLoaded = false;
            item.MeshObj = null;
            item.TextureObj = null;
            item.Materials = null;
            item.ResReady = false;
        }
    }
}
