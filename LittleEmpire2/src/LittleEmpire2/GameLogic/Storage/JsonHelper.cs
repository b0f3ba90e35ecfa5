/*
 * Serializes arrays through Unity's JsonUtility, which does not accept a top-level array, by
 * wrapping them in an object whose Items field holds the array; FromJson therefore expects JSON
 * shaped like {"Items": [...]}.
 */
using UnityEngine;
using System;

namespace LittleEmpire2.GameLogic.Storage
{
    public static class JsonHelper
    {
        public static T[] FromJson<T>(string json)
        {
            Wrapper<T> wrapper = UnityEngine.JsonUtility.FromJson<Wrapper<T>>(json);
            return wrapper.Items;
        }

        public static string ToJson<T>(T[] array)
        {
            Wrapper<T> wrapper = new Wrapper<T>();
            wrapper.Items = array;
            return UnityEngine.JsonUtility.ToJson(wrapper);
        }

        [Serializable]
        private class Wrapper<T>
        {
            public T[] Items;
        }
    }
}
