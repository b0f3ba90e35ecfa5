/*
 * Fills a recruit panel with a hero's speed, range and name, and shows a 3D model of the hero.
 * SetHeroBriefView requests three assets without waiting: the model prefab, its texture and an
 * animation prefab. Each callback stores its asset, sets its flag and calls ResReadyNotify, which
 * builds the model under heroRoot only once all three flags are set. A generation counter drops
 * callbacks left over from an earlier request. Drag rotates the built model, and DestoryModel
 * removes it.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using view;
using config;


   public class RecruitHeroFrameWrapper :MonoBehaviour
    {
        public UILabel attack ;
        public UILabel defense ;
        public UILabel moveSpeed ;
        public UILabel distance ;
        public UILabel hp ;
        public UILabel attackSpeed ;
        public UISprite[] skills;
        public UILabel name ;
        public UILabel desc ;
        public GameObject heroRoot;
        /// <summary>
        /// The three load flags pair with the three stored assets below. They are cleared at each
        /// new request and whenever assets arrive while the panel is inactive.
        /// </summary>
        private bool meshLoaded = false;
        private bool texLoaded = false;
        private bool aniLoaded = false;
        private GameObject go;
        private Object meshObj = null;
        private Object textureObj = null;
        private Object aniObj = null;
        /// <summary>
        /// Raised at each request. Each callback closure keeps its own copy and runs only if the
        /// counter still matches.
        /// </summary>
        private int loadGeneration = 0;

        void SetHeroBriefView(long heroID)
        {
            // Resets the load flags and starts a new load generation so a callback from an earlier
            // hero cannot finish a model while the new assets are still pending.
            int gen = ++loadGeneration;
            meshLoaded = false;
            texLoaded = false;
            aniLoaded = false;

            meshObj = null;
            textureObj = null;
            aniObj = null;

            // Removes the previous hero's model before the new assets start loading, so two models
            // never share heroRoot.
            if (go != null)
            {
                Destroy(go);
                go = null;
            }
            DataSysWarrior dataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;

            PBViewHero hero = dataSys.GetHero(heroID);
            PBWarriorItemConf config = App.Game.ConfigureMgr.GetHeroConf(hero);
            moveSpeed.text = config.moveSpeed.ToString();
            distance.text = config.attackRange.ToString();

            name.text = hero.GetName();

            App.ResourceMgr.GetAsset(config.model + ".prefab", config.model + ".prefab", new ResListener((o, p) => { if (gen == loadGeneration) OnLoadMeshPrefab(o, p); }), false);
            // The texture asset name must have at least 13 characters, because Substring(0, 13)
            // throws on shorter strings.
            string preTextureName = config.texture.Substring(0, 13);

            App.ResourceMgr.GetAsset(config.texture + ".png", preTextureName + "_tex", new ResListener((o, p) => { if (gen == loadGeneration) OnLoadTexture(o, p); }), false);
            // Cuts the model name at its last underscore to form the animation asset name. For
            // example, "hero_knight_01" becomes "hero_knight_ani.prefab". The model name must
            // contain an underscore, because LastIndexOf returns -1 otherwise and Substring then
            // throws.
            string skillname = config.model.Substring(0, config.model.LastIndexOf("_"));
            App.ResourceMgr.GetAsset(skillname + "_ani.prefab", skillname + "_ani.prefab", new ResListener((o, p) => { if (gen == loadGeneration) OnLoadAniPrefab(o, p); }), false);
        }
        /// <summary>
        /// A null asset is ignored and its flag stays false, so no model is built for this request.
        /// </summary>
        void OnLoadMeshPrefab(Object Obj, string param)
        {
            if (null == Obj)
            {
                return;
            }
            meshObj = Obj;
            meshLoaded = true;
            ResReadyNotify();
        }
        void OnLoadAniPrefab(Object Obj, string param)
        {
            if (null == Obj)
            {
                return;
            }
            aniObj = Obj;
            aniLoaded = true;
            ResReadyNotify();
        }
        void OnLoadTexture(Object Obj, string param)
        {
            if (null == Obj)
            {
                return;
            }
            textureObj = Obj;
            texLoaded = true;
            ResReadyNotify();
        }
        void ResReadyNotify()
        {
            // If the panel is inactive when an asset arrives, all flags are cleared and nothing is
            // built. Showing the model then needs a new SetHeroBriefView call.
            if (!this.gameObject.activeSelf)
            {
                meshLoaded = false;
                texLoaded = false;
                aniLoaded = false;
                return;
            }
            // The preview root is turned to 150 degrees on every callback, even before all three
            // assets have arrived.
            heroRoot.transform.rotation = Quaternion.Euler(0, 150, 0);
            if (meshLoaded && texLoaded && aniLoaded)
            {
                go = GameObject.Instantiate(meshObj) as GameObject;
                go.transform.parent = heroRoot.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                LittleEmpire2.GameLogic.LogicObjs.CharacterLoader.CopyAnimation(go, aniObj, "idle");
                Texture tex = textureObj as Texture;
                // Every skinned mesh material gets the Mobile/Diffuse shader and the loaded
                // texture as its main texture.
                LittleEmpire2.GameLogic.LogicObjs.MaterialModifier.ModifySkinnedMeshMaterial(go, delegate(Material material)
                {
                    material.shader = Shader.Find("Mobile/Diffuse");
                    material.mainTexture = tex;
                });
                // Only the first SkinnedMeshRenderer found is moved to the GUI layer. Its children
                // keep their own layers.
                go.GetComponentInChildren<SkinnedMeshRenderer>().gameObject.layer = LayerMask.NameToLayer("GUI");
                go.transform.localScale *= 0.8f;
            }
        }
        public void DestoryModel()
        {
            Destroy(go);
            go = null;
        }
        /// <summary>
        /// Turns the model about the up axis by the negated horizontal drag delta, in degrees. It
        /// does nothing while no model exists.
        /// </summary>
        void Drag(Vector2 delta)
        {
            if (null != go)
            {
                go.transform.Rotate(Vector3.up, -delta.x);
            }
        }

        void Awake()
        {
			var dataScript = this.GetComponent<XDataRecruitHeroFrameWrapper>();
            if (dataScript != null)
			{
				this.enabled = dataScript.enabled;
				attack = dataScript.attack;
				defense = dataScript.defense;
				moveSpeed = dataScript.moveSpeed;
				distance = dataScript.distance;
				hp = dataScript.hp;
				attackSpeed = dataScript.attackSpeed;
				skills = dataScript.skills;
				name = dataScript.name;
				desc = dataScript.desc;
				heroRoot = dataScript.heroRoot;
			}
        }
    }
