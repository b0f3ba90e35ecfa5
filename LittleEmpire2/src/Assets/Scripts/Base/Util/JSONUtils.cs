/*
 * Reads a JSON file into a tree of plain Dictionary<string, object> and List<object> values, and
 * writes such trees (or IJsonItem objects) back to disk using LitJson. JSONUtils is the static
 * entry point: Load delegates to JsonReaderHelper.Read, Save to JsonWriterHelper.Save, and TryGet
 * and TryGetLong pull typed values out of loaded dictionaries. The reader builds the tree from
 * LitJson's token stream by keeping the container being filled in a field, with its enclosing
 * containers on a stack. The writer recurses over the value by runtime type. Both helpers log
 * failures through Unity's Debug.LogError instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

namespace Assets.Scripts.Base.Util
{
    public static class JSONUtils
    {
        /// <summary>
        /// Returns null when the file is missing, when parsing fails, or when the top-level JSON
        /// value is a bare scalar rather than an object or array.
        /// </summary>
        public static object Load(string fileName)
        {
            var reader = new JsonReaderHelper();
            try
            {
                return reader.Read(fileName);
            }
            catch (Exception ex)
            {
                Debug.LogError("JSONUtils.Load Exception: " + ex.Message + " " + ex.StackTrace);
            }
            return null;
        }
        public static void Save(object item, string fileName)
        {
            var writer = new JsonWriterHelper();
            writer.Save(fileName, item);
        }
        /// <summary>
        /// A missing key yields default(T), but a key whose stored value is not a T makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public static T TryGet<T>(Dictionary<string, object> map, string key)
        {
            if (map.ContainsKey(key))
            {
                return (T)map[key];
            }
            else
            {
                return default(T);
            }
        }
        /// <summary>
        /// Parsed integers arrive as either boxed Int32 or Int64, and a boxed int cannot be unboxed
        /// straight to long, so it is widened first; e.g. a stored boxed 5 returns 5L. Any other
        /// stored type, such as a double, throws on the final cast.
        /// </summary>
        public static long TryGetLong(Dictionary<string, object> map, string key)
        {
            if (map.ContainsKey(key))
            {
                var item = map[key];
                if (item is System.Int32)
                {
                    return (int)item;
                }
                return (long)map[key];
            }
            else
            {
                return 0L;
            }
        }
    }

    public class JsonReaderHelper
    {
        /// <summary>
        /// The container currently being filled, and after parsing the root container; key is the
        /// most recent property name and mapStack holds enclosing containers.
        /// </summary>
        object currentScope;
        string key;
        Stack<object> mapStack = new Stack<object>();

        public JsonReaderHelper()
        {
        }
        public object Read(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            // Resets all parse state so one instance can read several files in turn.
            mapStack = new Stack<object>();
            currentScope = null;
            key = null;
            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    JsonReader reader = new JsonReader(sr);
                    while (reader.Read())
                    {
                        switch (reader.Token)
                        {
                            case JsonToken.PropertyName:
                                key = (string)reader.Value;
                                break;
                            case JsonToken.ObjectStart:
                                StartScope(new Dictionary<string, object>());
                                break;
                            // Closing a container restores its parent; when the root closes the
                            // stack is empty, so currentScope stays on the root and becomes the
                            // result. Trace for {"a":[1,2]}: the dictionary becomes the root, "a"
                            // is stored, the list is pushed under "a", 1 and 2 go into it,
                            // ArrayEnd pops back to the dictionary, ObjectEnd leaves it as the
                            // result.
                            case JsonToken.ObjectEnd:
                                if (mapStack.Count > 0)
                                {
                                    currentScope = mapStack.Pop();
                                }
                                break;
                            case JsonToken.ArrayStart:
                                StartScope(new List<object>());
                                break;
                            case JsonToken.ArrayEnd:
                                if (mapStack.Count > 0)
                                {
                                    currentScope = mapStack.Pop();
                                }
                                break;

                            // Scalar tokens (numbers, strings, booleans, null) are added to the
                            // current container under the pending key.
                            default:
                                AddItem(reader.Value);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("JsonReaderHelper Exception: " + ex.Message + " " + ex.StackTrace);
                return null;
            }
            return currentScope;
        }
        /// <summary>
        /// The first container becomes the root without being pushed; a nested one is attached to
        /// its parent before currentScope moves to it, so it lands under the parent's current key.
        /// </summary>
        void StartScope(object newScope)
        {
            if (currentScope != null)
            {
                mapStack.Push(currentScope);
                AddItem(newScope);
            }
            currentScope = newScope;
        }
        /// <summary>
        /// Scalars with no open container are dropped; a repeated key overwrites the earlier value
        /// in the dictionary.
        /// </summary>
        void AddItem(object item)
        {
            if (currentScope != null)
            {
                if (currentScope is List<object>)
                {
                    ((List<object>)currentScope).Add(item);
                }
                else
                {
                    ((Dictionary<string, object>)currentScope)[key] = item;
                }
            }
        }
    }

    public class JsonWriterHelper
    {
        /// <summary>
        /// Set on each Save and shared by the recursive Write overloads.
        /// </summary>
        JsonWriter writer;

        public JsonWriterHelper()
        {

        }
        public void Save(string fileName, object value)
        {
            try
            {
                // StreamWriter(path) creates or overwrites the file; unsupported values throw
                // inside Write and end up in the catch below.
                using (StreamWriter sr = new StreamWriter(fileName))
                {
                    writer = new JsonWriter(sr);
                    Write(value);
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("JsonWriterHelper Exception: " + ex.Message + " " + ex.StackTrace);
            }
        }
        void Write(string key, object value)
        {
            // The property name has to be written before its value for the writer to emit a valid
            // pair.
            writer.WritePropertyName(key);
            Write(value);
        }
        void Write(object item)
        {
            if (item == null)
            {
                writer.Write(null);
            }
            else if (item is System.Collections.IDictionary)
            {
                writer.WriteObjectStart();
                var dic = (System.Collections.IDictionary)item;
                foreach (var dicKey in dic.Keys)
                {
                    Write((string)dicKey, dic[dicKey]);
                }
                writer.WriteObjectEnd();
            }
            else if (item is System.Collections.ICollection)
            {
                writer.WriteArrayStart();
                var col = (System.Collections.ICollection)item;
                foreach (var listItem in col)
                {
                    Write(listItem);
                }
                writer.WriteArrayEnd();
            }
            else if (item is IJsonItem)
            {
                // The converted object is written recursively, so it may itself be any supported
                // type.
                Write(((IJsonItem)item).ToJsonObject());
            }
            else if (item is string)
            {
                writer.Write((string)item);
            }
            else if (item is int)
            {
                writer.Write((int)item);
            }
            else if (item is long)
            {
                writer.Write((long)item);
            }
            else if (item is float)
            {
                writer.Write((float)item);
            }
            else if (item is double)
            {
                writer.Write((double)item);
            }
            else if (item is bool)
            {
                writer.Write((bool)item);
            }
            else
            {
                throw new Exception("Not support type:" + item.GetType());
            }
        }
    }
}
