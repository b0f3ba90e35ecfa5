/*
 * Base for every loader. The constructor instantiates the LogicObj prefab returned by LoadResObj,
 * makes sure a LogicObj component is on it, and initiates it with the guid and type. Load then
 * produces the visible object in owner.Go, which subclasses replace. AddBoxCollider is a helper
 * shared by the subclasses.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class LogicObjLoader
    {
        public LogicObj owner;
        public LogicObjLoader(long guid, int type, bool addImm = false)
        {
            // LoadResObj is virtual and called from this constructor, so an override runs before
            // the derived constructor's body and before its fields are set.
            GameObject logicObj = Object.Instantiate(LoadResObj()) as GameObject;
            owner = logicObj.GetComponent<LogicObj>();

            if (owner == null)
            {
                owner = logicObj.AddComponent<LogicObj>();
            }
            owner.Initiate(guid, type, addImm);
        }

        /// <summary>
        /// Reuses a BoxCollider that is already there, adding no Rigidbody in that case. For a new
        /// collider with dynamicCollider set, it first adds a kinematic Rigidbody without gravity
        /// unless one exists. A null go returns null.
        /// </summary>
        public BoxCollider AddBoxCollider(GameObject go, bool dynamicCollider = true)
        {
            if(go == null)
            {
                return null;
            }
            BoxCollider collider = go.GetComponent<BoxCollider>();
            if(collider == null)
            {
                if(dynamicCollider && go.GetComponent<Rigidbody>() == null)
                {
                    Rigidbody rg = go.AddComponent<Rigidbody>();
                    rg.isKinematic = true;
                    rg.useGravity = false;
                }
                collider = go.AddComponent<BoxCollider>();
            }
            return collider;
        }

        public virtual void Load(LoaderParam param)
        {
            SingleObjectLoaderParam p = param as SingleObjectLoaderParam;
            var prefab = App.ResourceMgr.LoadRes(p.resName);
            // The default Load instantiates the named prefab at the world origin, with no parent.
            owner.Go = Object.Instantiate(prefab) as GameObject;
            owner.Go.transform.position = Vector3.zero;
        }

        protected virtual Object LoadResObj()
        {
            return Resources.Load("LogicObj");
        }
    }
}
