using UnityEngine;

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
    }
}
