/*
 * Parameter objects for the loaders, one subclass per kind of load: a resource name with an
 * optional parent, a ready object, a character's mesh, texture, scale, shadow and effect list, a
 * level node object, or a building's mesh and textures. Each carries the isAsyncLoad flag from the
 * base class. A loader takes a LoaderParam and casts it to the subclass it expects. The base
 * LogicObjLoader and AvatarLoader both cast to SingleObjectLoaderParam and read resName, and
 * AvatarLoader also reads parent.
 */
using System.Collections.Generic;
using config;
using UnityEngine;
namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// isAsyncLoad is read only by loaders that pass it on. CharacterLoader always loads at once.
    /// </summary>
    public abstract class LoaderParam
    {
        public bool isAsyncLoad;
    }

    public class SingleObjectLoaderParam : LoaderParam
    {
        public Transform parent;
        public string resName = string.Empty;
        public SingleObjectLoaderParam(string name, Transform parent)
        {
            this.resName = name;
            // A null parent leaves the avatar that AvatarLoader builds unparented, at the world
            // origin.
            this.parent = parent;
        }
    }

    public class SpawnLoaderParam : LoaderParam
    {
        public string resName = string.Empty;
        public SpawnLoaderParam(string name)
        {
            this.resName = name;
        }
    }

    public class SingleObjectFakeLoaderParam : LoaderParam
    {
        public GameObject obj;
        public SingleObjectFakeLoaderParam(GameObject res)
        {
            this.obj = res;
        }
    }

    public class CharacterLoaderParam : LoaderParam
    {
        public float shadowX;
        public float shadowY;
        public Vector3 localPosition;
        public Transform parent;
        public int gender;
        public string meshName = string.Empty;
        public string texName = string.Empty;
        /// <summary>
        /// 1 means natural size.
        /// </summary>
        public float scale = 1f;
        /// <summary>
        /// The list starts empty and Initiate only adds to it, so after construction it is never
        /// null, even when the caller passed no effects.
        /// </summary>
        public List<PBSkillEffectDetailConf> effectDetailList = new List<PBSkillEffectDetailConf>();
        
        /// <summary>
        /// Gender picks both the model and the texture from conf. For example, a category of
        /// "minion" parses to MINION, giving scale 0.7, while any other category gives 1.0.
        /// </summary>
        public CharacterLoaderParam(PBWarriorItemConf conf, int gender, Transform parent = null)
        {
            // The category is parsed by name, ignoring case, so a config value with no matching
            // enum name throws.
            VALRORIO.WarriorCategory category = (VALRORIO.WarriorCategory)System.Enum.Parse(typeof(VALRORIO.WarriorCategory), conf.category.ToString(), true);
            // Minions are drawn at 70% size.
            float scale = (category == VALRORIO.WarriorCategory.MINION) ? 0.7f : 1.0f;
            Initiate(conf.GetModelByGender(gender), conf.GetTextureByGender(gender), scale, conf.shadowX, conf.shadowY, conf.effectDetailList, parent);
        }

        public CharacterLoaderParam(string mesh, string tex, float scale, float shadowX, float shadowY, List<PBSkillEffectDetailConf> effectDetailList = null, Transform parent = null)
        {
            Initiate(mesh, tex, scale, shadowX, shadowY, effectDetailList, parent);
        }

        /// <summary>
        /// Both constructors set their fields only here, so the config path and the direct path
        /// fill the same fields the same way.
        /// </summary>
        private void Initiate(string mesh, string tex, float scale, float shadowX, float shadowY, List<PBSkillEffectDetailConf> effectDetailList, Transform parent)
        {
            this.meshName = mesh;
            this.texName = tex;
            this.scale = scale;
            this.shadowX = shadowX;
            this.shadowY = shadowY;
            this.parent = parent;
            // The items are copied into this object's own list, so later changes to the caller's
            // list do not reach it.
            if (effectDetailList != null)
            {
                // AddRange adds the same item references, so items changed later through the
                // caller's list are still seen here.
                this.effectDetailList.AddRange(effectDetailList);
            }
        }
    }

    public class LevelNodeObjLoaderParam : LoaderParam
    {
        public GameObject levelNodeObject;
        public LevelNodeObjLoaderParam(GameObject levelNodeObject)
        {
            this.levelNodeObject = levelNodeObject;
        }
    }

    public class BuildingLoaderParam : LoaderParam
    {
        public string meshName = string.Empty;
        public string texName = string.Empty;
        public string lmtexName = string.Empty;
        public bool isRemote;
        public BuildingLoaderParam(string meshName, string texName, string lmtexName, bool isRemote)
        {
            this.meshName = meshName;
            this.texName = texName;
            this.lmtexName = lmtexName;
            this.isRemote = isRemote;
        }
    }
}
