/*
 * Builds an avatar right away from a named prefab placed at the origin. It switches the prefab's
 * skinned mesh materials to the Custom/Unlit shader, adds a shadow child and a box collider, and
 * parents the avatar only when a parent is given. The finished object is then handed to the owner
 * LogicObj.
 */
using UnityEngine;
namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class AvatarLoader : LogicObjLoader
    {
        public AvatarLoader(long guid, int type)
            : base(guid, type)
        {
        }

        public override void Load(LoaderParam param)
        {
            SingleObjectLoaderParam p = param as SingleObjectLoaderParam;
            var prefab = App.ResourceMgr.LoadRes(p.resName);

            GameObject go = Object.Instantiate(prefab) as GameObject;
            go.transform.position = Vector3.zero;
            MaterialModifier.ModifySkinnedMeshMaterial(go, (material)=>{
                material.shader = Shader.Find("Custom/Unlit");
            });

            InitShadow(go);
            AddBoxCollider(go);
            if(p.parent != null)
            {
                go.transform.parent = p.parent;
            }

            // owner.Go is set last, so the owner only receives an object that is fully set up.
            owner.Go = go;
        }

        private void InitShadow(GameObject go)
        {
            GameObject shadow = Object.Instantiate(App.ResourceMgr.LoadRes("shadow"), go.transform.position, Quaternion.identity) as GameObject;
            shadow.transform.parent = go.transform;
            shadow.transform.localPosition = Vector3.zero;
            // Flattens the shadow and enlarges it fourfold, giving (6, 0.004, 6).
            shadow.transform.localScale = new Vector3(1.5f, 0.001f, 1.5f) * 4;

        }
    }
}
