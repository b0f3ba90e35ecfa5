/*
 * Loads a character's mesh prefab and texture through ResourceMgr.GetAsset with the async flag
 * off. Each callback stores its asset and calls ResReadyNotify, which waits for both. It then
 * instantiates the mesh, applies a Mobile/Diffuse shader with the texture by a route chosen from
 * the texture name, and runs the Initiated hook. After that it adds the shadow and warrior
 * effects, parents, scales and positions the object, gives it to owner.Go and drops its asset
 * references. CopyAnimation and InitShadow are static helpers that other code can call.
 */
using config;
using UnityEngine;
using LittleEmpire2.Base.ResMgr;
namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class CharacterLoader : LogicObjLoader
    {
        private CharacterLoaderParam param;
        
        private bool aniLoaded;
        private bool meshLoaded;
        private bool texLoaded;
        
        private Object aniObj;
        private Object meshObj;
        private Object textureObj;
        

		/// <summary>
		/// addImm goes through the base constructor to LogicObj.Initiate.
		/// </summary>
		public CharacterLoader (long guid, int type, bool addImm = false) 
			: base(guid, type, addImm)
		{
           
		}

        public override void Load(LoaderParam p)
        {
            this.param = p as CharacterLoaderParam;
            string tex = param.texName;
            string mesh = param.meshName;

            App.ResourceMgr.GetAsset(mesh + ".prefab", mesh + ".prefab", new ResListener(OnLoadMeshPrefab, string.Empty), false, 0, 0);

            // The atlas name is the first 13 characters of the texture name, so texName must be at
            // least 13 characters long, or Substring throws.
            string atlasName = tex.Substring(0, 13);
            App.ResourceMgr.GetAsset(tex + ".png", atlasName + "_tex", new ResListener(OnLoadTexture, string.Empty), false, 0, 0);
        }

        /// <summary>
        /// Hook for subclasses: it gets the object after the materials are set, but before the
        /// shadow, parenting, scale and position are applied.
        /// </summary>
        protected virtual void Initiated(GameObject go)
        {
        }

        private void ResReadyNotify()
        {
            if (meshLoaded && texLoaded)
            {
                if (owner == null)
                {
                    return;
                }

                GameObject go = Object.Instantiate(meshObj) as GameObject;
                // A texture name starting with "h_", ignoring case, goes through MaterialModifier,
                // which keeps per-renderer material copies and can undo them later.
                if(textureObj.name.StartsWith("h_", System.StringComparison.OrdinalIgnoreCase))
                {
                    MaterialModifier.ModifySkinnedMeshMaterial(go, (material)=>{
                        material.shader = Shader.Find("Mobile/Diffuse");
                        material.mainTexture = textureObj as Texture;
                    });
                }
                else
                {
                    var renders = go.GetComponentsInChildren<SkinnedMeshRenderer>();
                    if(renders != null && renders.Length > 0)
                    {
                        var texName = (textureObj as Texture).name;
                        if(texName.EndsWith("texture_01"))
                        {
                            // Reading item.material swaps in a per-renderer copy, so the
                            // sharedMaterial written next is that copy, not the shared asset.
                            foreach(var item in renders)
                            {
                                item.material.shader = Shader.Find("Mobile/Diffuse");
                                item.sharedMaterial.mainTexture = textureObj as Texture;
                            }
                        }
                        else
                        {
                            MaterialModifier.ModifySkinnedMeshMaterial(go, (material)=>{
                                material.shader = Shader.Find("Mobile/Diffuse");
                                material.mainTexture = textureObj as Texture;
                            });
                        }
                    }
                }
                

                Initiated(go);

                // Shadow size comes from the param; a zero in either axis means no shadow.
                InitShadow(go, param.shadowX, param.shadowY);
                LogicObjFactory.SuitWarriorEffect(go, param.effectDetailList);
                
                if (param.parent != null)
                {
                    go.transform.parent = param.parent;
                }
                float s = param.scale;
                go.transform.localScale = new Vector3(s, s, s);
                // The local position is applied after parenting, so it is relative to param.parent
                // when one is given.
                go.transform.localPosition = param.localPosition;

                owner.Go = go;
              
                // Once the object is built, the loaded assets and the param are no longer held.
                meshObj = null;
                aniObj = null;
                textureObj = null;
                param = null;
            }
        }

        /// <summary>
        /// Makes sure go has an Animation, copies every clip from aniObj's Animation into it, and
        /// plays playAni looped from a random point, so copies spawned together are out of step. A
        /// null aniObj returns the Animation without clips. A null playAni copies the clips but
        /// starts nothing.
        /// </summary>
        public static Animation CopyAnimation(GameObject go, Object aniObj, string playAni = "idle")
        {
            Animation comp = go.GetComponent<Animation>();
            if (comp == null)
            {
                comp = go.AddComponent<Animation>();
            }

            if (null == aniObj)
            {
                return comp;
            }

            GameObject obj = aniObj as GameObject;

            Animation an = obj.GetComponent<Animation>();
            if (an != null)
            {
                foreach (AnimationState clipName in an)
                {
                    AnimationClip clip = clipName.clip;
                    comp.AddClip(clip, clip.name);
                }
                comp.playAutomatically = true;
                if (playAni != null)
                {
                    var ani = comp[playAni];
                    if(ani != null)
                    {
                        ani.wrapMode = WrapMode.Loop;
                        ani.normalizedTime = UnityEngine.Random.Range(0f, 1f);
                        comp.Play(playAni);
                    }
                }
            }
            return comp;
        }


        private void OnLoadMeshPrefab(Object Obj, string param)
        {
            if (null == Obj)
            {
                return;
            }
            meshObj = Obj;

            meshLoaded = true;
            ResReadyNotify();
        }
        private void OnLoadAniPrefab(Object Obj, string param)
        {
            if (null == Obj)
            {
                return;
            }
            aniObj = Obj;

            aniLoaded = true;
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

        public static void InitShadow(GameObject go, float shadowX, float shadowY)
        {
            // An exact zero in either size, or a null go, means no shadow is made.
            if (shadowX == 0 || shadowY == 0 || null == go)
            {
                return;
            }

            GameObject shadow = Object.Instantiate(App.ResourceMgr.LoadRes("shadow"), go.transform.position, Quaternion.identity) as GameObject;
            shadow.transform.parent = go.transform;
            shadow.transform.localPosition = Vector3.zero;
            // For example, shadowX 1 and shadowY 0.5 give a flat scale of (4, 0.004, 2).
            shadow.transform.localScale = new Vector3(shadowX, 0.001f, shadowY) * 4;
        }
    }
}
