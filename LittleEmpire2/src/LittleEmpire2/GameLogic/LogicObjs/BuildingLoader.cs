/*
 * Assembles a building from three assets: a mesh prefab, a texture and a lightmap texture, each
 * requested from ResourceMgr.GetAsset, possibly async. Each callback stores its asset, sets its
 * flag and calls ResReadyNotify, which builds only once all three flags are set, whatever order
 * they arrive in. The building's config, fetched in the constructor by building type, sets the
 * load size, the dust choice and the collider minimum. The result is instantiated under
 * parentTransform and given to owner.Go.
 */
using UnityEngine;
using config;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using System;
using Object = UnityEngine.Object;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class BuildingLoader : LogicObjLoader
    {
        private bool lmtexLoaded;
        private Object lmtexObj;
        private string lmtextureName;
        private bool meshLoaded;
        private string meshName;
        private Object meshObj;
        private bool texLoaded;
        private string textureName;
        private Object textureObj;
        
        private PBBuildingConf conf;
        /// <summary>
        /// Set only for async loads of buildings wider than 3.
        /// </summary>
        private bool playDust = false;
        private Transform parentTransform;
        public BuildingLoader(long guid, int type, int buildingType, Transform parentTransform)
            : base(guid, type)
        {
            conf = App.Game.ConfigureMgr.GetBuildingConf(buildingType);
            this.parentTransform = parentTransform;
        }

        public override void Load(LoaderParam param)
        {
            BuildingLoaderParam p = param as BuildingLoaderParam;
            meshName = p.meshName;
            textureName = p.texName;
            lmtextureName = p.lmtexName;
            // Flags are cleared, so a reused loader waits for all three new assets.
            meshLoaded = false;
            texLoaded = false;
            lmtexLoaded = false;
            // Width plus height of the building config, passed as the last argument to every
            // GetAsset call.
            int size = conf.width + conf.height;

            if(param.isAsyncLoad && conf.width > 3)
            { 
                playDust = true;
            }

            App.ResourceMgr.GetAsset(meshName + ".prefab", meshName + ".prefab", new ResListener(OnLoadMeshPrefab, string.Empty), param.isAsyncLoad, 1, size);
            App.ResourceMgr.GetAsset(textureName + ".png", textureName + "_tex", new ResListener(OnLoadTexture, string.Empty), param.isAsyncLoad, 1, size);
            App.ResourceMgr.GetAsset(lmtextureName + ".png", textureName + "_tex", new ResListener(OnLoadlmTexture, string.Empty), param.isAsyncLoad, 1, size);
        }
        
        private void ResReadyNotify()
        {
            if(owner == null)
            {
                return;
            }

            // Whichever callback arrives last triggers the build; earlier ones return here without
            // doing anything.
            if (meshLoaded && texLoaded && lmtexLoaded)
            {
                // With no parent, the owner LogicObj component is destroyed and nothing is
                // instantiated.
                if (parentTransform == null)
                {
                    Object.Destroy(owner);
                    return;
                }

                GameObject go = Object.Instantiate(meshObj) as GameObject;
                Texture texture = textureObj as Texture;
                Texture lmTexture = lmtexObj as Texture;
                MeshRenderer render = go.GetComponentInChildren<MeshRenderer>();
                if(render != null)
                {
                    SetMaterial(render, texture, lmTexture);
                    AddCollider(go, conf);
                }

                // Setting transform.parent keeps the world scale, so the prefab's local scale is
                // saved and put back after parenting.
                var s = go.transform.localScale;
                go.transform.parent = parentTransform;
                go.transform.localScale = s;
                
                owner.Go = go;
                if(playDust)
                {
                    // The dust radius is half the width cut to an int: width 5 gives 2.
                    SampleBuildingSelectedState.PlayDustEffect(go.transform, (int)(conf.width / 2));
                }

            }
        }

        /// <summary>
        /// Edits sharedMaterial, so the shader and textures change on the material asset used by
        /// every renderer that shares it, not on a per-object copy. Only the first MeshRenderer
        /// found under the building is passed in.
        /// </summary>
        private static void SetMaterial(MeshRenderer render, Texture tex, Texture lmtex)
        {
            if(render != null)
            {
                var material = render.sharedMaterial;
                material.shader = Shader.Find("Custom/Lightmapped/Diffuse");
                material.SetTexture("_MainTex", tex);
                material.SetTexture("_LightMap", lmtex);
                material.SetColor("_Color", Color.white);
            }
        }

        private void OnLoadMeshPrefab(Object Obj, string param)
        {
            // A null asset leaves its flag false, so the building is never assembled.
            if (null == Obj)
            {
                return;
            }
            meshObj = Obj;
            meshLoaded = true;
            ResReadyNotify();
        }
        private void OnLoadTexture(Object Obj, string param)
        {
            if (null == Obj)
            {
                return;
            }

            textureObj = Obj;
            texLoaded = true;
            ResReadyNotify();
        }
        private void OnLoadlmTexture(Object Obj, string param)
        {
            if (null == Obj)
            {
                return;
            }

            lmtexObj = Obj;
            lmtexLoaded = true;
            ResReadyNotify();
        }

        /// <summary>
        /// If the root has no MeshRenderer, the box is fitted to the union of the child renderers'
        /// world bounds, converted to local space. Otherwise the existing box is widened in X and Z
        /// to at least the config width and height.
        /// </summary>
        private void AddCollider(GameObject go, PBBuildingConf conf)
        {
            BoxCollider collider = AddBoxCollider(go);
            if(go.GetComponent<MeshRenderer>() == null)
            {
                MeshRenderer[] render = go.GetComponentsInChildren<MeshRenderer>();
                if(render != null)
                {
                    // Starting from a zero-size box at the root's position means the fitted box
                    // always contains the root's origin.
                    Bounds bound = new Bounds(go.transform.position, Vector3.zero);

                    foreach (var item in render)
                    {
                        bound.Encapsulate(item.bounds);
                    }

                    Vector3 min = go.transform.InverseTransformPoint(bound.min);
                    Vector3 max = go.transform.InverseTransformPoint(bound.max);
                    Vector3 sizeVec = max - min;
                    collider.center = (min + max) / 2;
                    // Abs is needed because rotation or negative scale can swap the min and max
                    // corners after InverseTransformPoint.
                    collider.size = new Vector3(Math.Abs(sizeVec.x), Math.Abs(sizeVec.y), Math.Abs(sizeVec.z));
                }
            }
            else
            {
                Vector3 size = collider.size;
                // For example, a box X of 2 with a config width of 3 becomes 3; Y is left as it
                // is.
                collider.size = new Vector3(Math.Max(conf.width, size.x), size.y, Math.Max(conf.height, size.z));
            }
        }
    }
}
