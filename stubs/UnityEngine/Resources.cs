// Stand-in for Unity's engine: Resources, asset bundles and downloads. The project ships no art, so a load
// gives a blank placeholder of that name: a GameObject whose Find of a child path and GetComponent of a type
// make a blank child or component then. What a prefab holds that the code looks up, indexes or binds ships
// with the game as the prefab's data (PrefabData), which the load applies to the placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		internal static Transform MakePlaceholder(string name, Transform parent)
		{
			GameObject go = new GameObject(name);
			go.m_Placeholder = true;
			if (parent != null)
				go.transform.SetParent(parent, false);
			return go.transform;
		}

		static int s_FillDepth;

		// A component made on a placeholder stands for one that a prefab would have held: as Unity's
		// serializer leaves it, its serialized strings, arrays, lists and [Serializable] objects are
		// never null, and each reference to a GameObject, Transform or component (of a concrete type) is a blank child
		// placeholder named after the field (a few levels deep), or the component of that type that the
		// object already holds.
		internal static void FillPlaceholderFields(Component c)
		{
			s_FillDepth++;
			try
			{
				foreach (FieldInfo f in Component.SerializedFields(c.GetType()))
				{
					if (f.GetValue(c) != null)
						continue;
					Type t = f.FieldType;
					object value = null;
					if (t == typeof(string))
						value = "";
					else if (typeof(Component).IsAssignableFrom(t) && t != typeof(Transform) && Array.Find(c.gameObject.GetComponents(t), o => o != c) != null)
						value = Array.Find(c.gameObject.GetComponents(t), o => o != c);
					else if (t.IsArray)
						value = Array.CreateInstance(t.GetElementType(), 0);
					else if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType)
						value = Activator.CreateInstance(t);
					else if ((t == typeof(GameObject) || t == typeof(Transform) || typeof(Component).IsAssignableFrom(t) && Concrete(t) != null) && s_FillDepth <= 3)
					{
						Transform child = c.transform.Find(f.Name);
						if (t == typeof(GameObject))
							value = child.gameObject;
						else if (t == typeof(Transform))
							value = child;
						else
							value = child.gameObject.GetComponent(Concrete(t));
					}
					else if (t.IsClass && t.Assembly != typeof(object).Assembly && !typeof(Object).IsAssignableFrom(t)
						&& t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null)
						value = Activator.CreateInstance(t);
					if (value != null)
						f.SetValue(c, value);
				}
			}
			finally
			{
				s_FillDepth--;
			}
		}

		// A reference of an abstract component type holds one of the first concrete type that derives from it.
		internal static Type Concrete(Type t)
		{
			return t.IsAbstract ? Array.Find(t.Assembly.GetTypes(), x => t.IsAssignableFrom(x) && !x.IsAbstract) : t;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(GameObject));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		// The same path and type give the same asset, as in Unity. A prefab stays out of the scene until instantiated.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			string key = systemTypeInstance.FullName + ":" + path;
			Object asset;
			if (s_Loaded.TryGetValue(key, out asset) && asset)
				return asset;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object))
			{
				GameObject go = MakePlaceholder(name, null).gameObject;
				go.MakeAsset();
				PrefabData.Apply(path, go);
				asset = go;
			}
			else if (typeof(Component).IsAssignableFrom(systemTypeInstance))
			{
				GameObject go = MakePlaceholder(name, null).gameObject;
				go.MakeAsset();
				PrefabData.Apply(path, go);
				asset = go.GetComponent(systemTypeInstance);
			}
			else
			{
				asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
				asset.name = name;
			}
			s_Loaded[key] = asset;
			return asset;
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (Object o in s_Loaded.Values)
				if (o && type.IsInstanceOfType(o))
					found.Add(o);
			foreach (GameObject go in GameObject.AllObjects())
			{
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.GetComponents<Component>())
					if (type.IsInstanceOfType(c))
						found.Add(c);
			}
			// An array of the asked type, as the callers cast it to one.
			Object[] typed = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(typed);
			return typed;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(s_Loaded))
				if (kv.Value == assetToUnload)
					s_Loaded.Remove(kv.Key);
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone
		{
			get { return true; }
		}

		public float progress
		{
			get { return 1f; }
		}
	}

	public sealed class AssetBundle : Object
	{
	}

	// WWW: a real HTTP GET through HttpClient; a coroutine that yields it waits until it is done.
	public class WWW : YieldInstruction
	{
		static readonly HttpClient s_Client = new HttpClient();
		readonly System.Threading.Tasks.Task<HttpResponseMessage> m_Request;
		byte[] m_Bytes;
		string m_Error;

		public WWW(string url)
		{
			this.url = url;
			m_Request = s_Client.GetAsync(url);
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return m_Request.IsCompleted; }
		}

		internal override bool KeepWaiting
		{
			get { return !isDone; }
		}

		void Finish()
		{
			if (m_Bytes != null || m_Error != null)
				return;
			try
			{
				HttpResponseMessage response = m_Request.Result;
				m_Bytes = response.Content.ReadAsByteArrayAsync().Result;
				if (!response.IsSuccessStatusCode)
					m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (AggregateException e)
			{
				m_Error = e.InnerException.Message;
				m_Bytes = new byte[0];
			}
		}

		public byte[] bytes
		{
			get { Finish(); return m_Bytes; }
		}

		public string text
		{
			get { Finish(); return System.Text.Encoding.UTF8.GetString(m_Bytes); }
		}

		public string error
		{
			get { Finish(); return m_Error; }
		}

	}
}
