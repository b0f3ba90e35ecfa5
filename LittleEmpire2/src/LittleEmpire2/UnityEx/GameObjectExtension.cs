using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs;

namespace LittleEmpire2.UnityEx
{
    public static class GameObjectExtension
    {
        /// <summary>
        /// The object's component of the type, added first when it has none.
        /// </summary>
        public static T EnsureComponent<T>(this GameObject go) where T : Component
        {
            T component = go.GetComponent<T>();
            return component != null ? component : go.AddComponent<T>();
        }

        public static T EnsureComponent<T>(this Component owner) where T : Component
        {
            return owner.gameObject.EnsureComponent<T>();
        }

        /// <summary>
        /// Takes every child off the object and destroys it.
        /// </summary>
        public static void RemoveAllChildren(this GameObject go)
        {
            foreach (GameObject child in go.GetAllChildren())
            {
                child.transform.parent = null;
                Object.Destroy(child);
            }
        }

        /// <summary>
        /// Takes off and destroys the children that have a component of the type; with
        /// includeInactive, the inactive ones (such as a template) too.
        /// </summary>
        public static void RemoveChildrenWithComponent<T>(this GameObject go, bool includeInactive) where T : Component
        {
            foreach (GameObject child in go.GetAllChildren())
            {
                if (child.GetComponent<T>() != null && (includeInactive || child.activeSelf))
                {
                    child.transform.parent = null;
                    Object.Destroy(child);
                }
            }
        }

        /// <summary>
        /// The object's direct children.
        /// </summary>
        public static List<GameObject> GetAllChildren(this GameObject go)
        {
            List<GameObject> children = new List<GameObject>();
            for (int i = 0; i < go.transform.childCount; i++)
            {
                children.Add(go.transform.GetChild(i).gameObject);
            }
            return children;
        }

        /// <summary>
        /// Puts the object under the parent, keeping its local position, rotation and scale, or
        /// with resetLocalTRS setting them to none, and on the parent's layer.
        /// </summary>
        public static void AddToParent(this GameObject go, GameObject parent, bool resetLocalTRS = false)
        {
            go.transform.SetParent(parent.transform, false);
            if (resetLocalTRS)
            {
                go.transform.ResetLocalTRS();
            }
            go.SetLayerRecursively(parent.layer);
        }

        public static void ResetLocalTRS(this Transform transform)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
        }

        /// <summary>
        /// The components of the type on the object and under it, the inactive ones included.
        /// </summary>
        public static T[] GetAllComponentsInChildren<T>(this GameObject go) where T : Component
        {
            return go.GetComponentsInChildren<T>(true);
        }

        public static void SetLayerRecursively(this GameObject go, int layer)
        {
            go.layer = layer;
            foreach (GameObject child in go.GetAllChildren())
            {
                child.SetLayerRecursively(layer);
            }
        }

        /// <summary>
        /// Shows the effect on the named layer and plays its particles again from the start.
        /// </summary>
        public static void EnableParticleEffect(this GameObject go, string layerName)
        {
            go.SetLayerRecursively(LayerMask.NameToLayer(layerName));
            go.SetActive(true);
            foreach (ParticleSystem particles in go.GetAllComponentsInChildren<ParticleSystem>())
            {
                particles.Clear();
                particles.Play();
            }
        }

        /// <summary>
        /// Runs the tweens of the object and under it from their start, or stops them where they
        /// start.
        /// </summary>
        public static void SetTweenerStatus(this GameObject go, bool enable)
        {
            foreach (UITweener tweener in go.GetAllComponentsInChildren<UITweener>())
            {
                tweener.ResetToBeginning();
                tweener.enabled = enable;
            }
        }

        /// <summary>
        /// Gives the object's renderers the lightmap of the source's renderers, in the same order.
        /// </summary>
        public static void CopyLightMapIndex(this GameObject go, GameObject source)
        {
            Renderer[] targets = go.GetAllComponentsInChildren<Renderer>();
            Renderer[] sources = source.GetAllComponentsInChildren<Renderer>();
            for (int i = 0; i < targets.Length && i < sources.Length; i++)
            {
                targets[i].lightmapIndex = sources[i].lightmapIndex;
            }
        }

        public static MaterialModifier ModifySkinnedMeshMaterial(this GameObject go, MaterialModifier.Modify modify)
        {
            return MaterialModifier.ModifySkinnedMeshMaterial(go, modify);
        }
    }
}
