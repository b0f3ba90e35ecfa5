// Stand-in for Unity's engine: GameObject, a named node of the scene that holds a Transform and components.
using System;
using System.Reflection;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		static readonly List<GameObject> s_All = new List<GameObject>();

		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_KeepOnLoad;
		// A placeholder stands where the project has no prefab: Find and GetComponent make what they ask for.
		internal bool m_Placeholder;
		// A blank placeholder that stands for an object of the loaded scene.
		internal bool m_SceneObject;
		bool m_ActiveSelf = true;
		Transform m_Transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			m_Transform = new Transform();
			m_Transform.Attach(this);
			m_Components.Add(m_Transform);
			s_All.Add(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components)
				AddComponent(t);
		}

		internal static List<GameObject> AllObjects()
		{
			s_All.RemoveAll(go => go.m_Destroyed);
			return new List<GameObject>(s_All);
		}

		// A loaded prefab is an asset: out of the scene (Find, FindObjectsOfType) and never active there.
		internal bool m_Asset;

		internal void MakeAsset()
		{
			m_Asset = true;
			s_All.Remove(this);
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// Any int is kept here, while Unity accepts only layers 0 to 31 and logs an error for
		/// others.
		/// </summary>
		public int layer { get; set; }

		/// <summary>
		/// Any string is accepted here, unlike Unity, which throws when the tag is not defined in
		/// the tag manager.
		/// </summary>
		public string tag { get; set; }

		public bool activeSelf
		{
			get { return m_ActiveSelf; }
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!m_ActiveSelf || m_Destroyed || m_Asset)
					return false;
				Transform parent = m_Transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
				return;
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			if (was != activeInHierarchy)
				ActiveChanged(!was);
		}

		// Awake and OnEnable (or OnDisable) down the tree, for each object whose activeInHierarchy changed:
		// this one and its children that are active themselves.
		internal void ActiveChanged(bool nowActive)
		{
			foreach (Component c in m_Components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (nowActive)
					c.OnBecameActive();
				else if (b != null && b.enabled)
					b.SendEngineMessage("OnDisable");
			}
			foreach (Transform child in m_Transform.ChildList())
				if (child.gameObject.m_ActiveSelf)
					child.gameObject.ActiveChanged(nowActive);
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform))
				return m_Transform;
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.Attach(this);
			m_Components.Add(c);
			if (m_Placeholder)
				Resources.FillPlaceholderFields(c);
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (t != null && !t.IsAbstract && GetComponent(t) == null)
						AddComponent(t);
			if (activeInHierarchy)
				c.OnBecameActive();
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// On a placeholder object, a missing component is added and returned, and on a scene
		/// placeholder its Start runs at once. Unity's GetComponent returns null instead and never
		/// adds one.
		/// </summary>
		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
					return c;
			// For an abstract type (a prefab's tween), one of the first concrete type that derives from it.
			if (m_Placeholder && typeof(Component).IsAssignableFrom(type))
				type = Resources.Concrete(type) ?? type;
			if (m_Placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
			{
				Component made = AddComponent(type);
				// A scene's behaviours have started before anything finds them.
				MonoBehaviour b = made as MonoBehaviour;
				if (m_SceneObject && b != null && !b.m_Started && activeInHierarchy)
				{
					b.m_Started = true;
					b.SendEngineMessage("Start");
				}
				return made;
			}
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
				if (c.GetType().Name == type && !c.m_Destroyed)
					return c;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
					found.Add(c);
			return found.ToArray();
		}

		public T[] GetComponents<T>()
		{
			return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);
		}

		// A placeholder with none in its tree makes one on itself.
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Component[] all = GetComponentsInChildren(type, includeInactive);
			if (all.Length == 0 && m_Placeholder)
				return GetComponent(type);
			return all.Length > 0 ? all[0] : null;
		}

		public Component GetComponentInChildren(Type type)
		{
			return GetComponentInChildren(type, false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentInChildren<T>(false);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			CollectInChildren(type, includeInactive, found);
			return found.ToArray();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return GetComponentsInChildren(type, false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
		{
			result.Clear();
			result.AddRange(GetComponentsInChildren<T>(includeInactive));
		}

		void CollectInChildren(Type type, bool includeInactive, List<Component> found)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			found.AddRange(GetComponents(type));
			foreach (Transform child in m_Transform.ChildList())
				child.gameObject.CollectInChildren(type, includeInactive, found);
		}

		public Component GetComponentInParent(Type type)
		{
			for (Transform t = m_Transform; t != null; t = t.parent)
			{
				Component c = t.gameObject.GetComponent(type);
				if (c != null)
					return c;
			}
			return null;
		}

		public T GetComponentInParent<T>()
		{
			return (T)(object)GetComponentInParent(typeof(T));
		}

		// Find: an active object by name, or by a path "a/b" from a root ("/a/b" from a root only). In a loaded
		// level, a blank placeholder scene, what is not there (no root of the path's first name) is a blank
		// placeholder root of that name, made then.
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			string path = name.TrimStart('/');
			int slash = path.IndexOf('/');
			foreach (GameObject go in AllObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				if (slash < 0)
				{
					if (go.name == path && (name[0] != '/' || go.transform.parent == null))
						return go;
				}
				else if (go.transform.parent == null && go.name == path.Substring(0, slash))
				{
					Transform t = go.transform.Find(path.Substring(slash + 1));
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
			}
			// Past this point Unity's Find would return null. This stub returns null only before
			// any level load, or when a root with the path's first name exists.
			string first = slash < 0 ? path : path.Substring(0, slash);
			if (EngineLoop.s_LoadedLevel == null || slash >= 0 && AllObjects().Exists(go => go.transform.parent == null && go.name == first))
				return null;
			Transform made = Resources.MakePlaceholder(first, null);
			made.gameObject.m_SceneObject = true;
			return slash < 0 ? made.gameObject : made.Find(path.Substring(slash + 1)).gameObject;
		}

		public static GameObject FindWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return AllObjects().FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		// SendMessage: calls the named method on each enabled behaviour of this object, with the value when it takes one.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		bool Deliver(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.m_Destroyed)
					received |= mb.ReceiveMessage(methodName, value);
			}
			return received;
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			BroadcastMessage(methodName, null, options);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!activeInHierarchy)
				return;
			// The options argument is ignored, so no error is logged when nothing receives the
			// message, unlike Unity with RequireReceiver.
			SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in m_Transform.ChildList())
				child.gameObject.BroadcastMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = m_Transform; t != null; t = t.parent)
				received |= t.gameObject.Deliver(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName, object value)
		{
			SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			SendMessageUpwards(methodName, null, options);
		}

		public void SendMessageUpwards(string methodName)
		{
			SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
		}

		// Destroying an object destroys its children and components, OnDisable and OnDestroy each.
		internal override void DestroyNow()
		{
			if (m_Destroyed)
				return;
			bool wasActive = activeInHierarchy;
			foreach (Transform child in m_Transform.ChildList())
				child.gameObject.DestroyNow();
			foreach (Component c in m_Components.ToArray())
				c.DestroyFromObject(wasActive);
			m_Transform.SetParent(null, false);
			base.DestroyNow();
		}

		internal void RemoveComponent(Component c)
		{
			m_Components.Remove(c);
		}

		internal override Object CloneObject()
		{
			GameObject copy = CloneTree(null);
			copy.name = name + "(Clone)";
			if (copy.activeInHierarchy)
				copy.ActiveChanged(true);
			return copy;
		}

		// A copy of this tree: each object with copies of its components (their fields copied, references
		// into the tree pointed at the copies), made inactive until the whole tree stands.
		GameObject CloneTree(Dictionary<Object, Object> map)
		{
			bool top = map == null;
			if (top)
				map = new Dictionary<Object, Object>();
			GameObject copy = new GameObject(name);
			copy.m_ActiveSelf = m_ActiveSelf;
			copy.layer = layer;
			copy.tag = tag;
			copy.m_Placeholder = m_Placeholder;
			map[this] = copy;
			map[m_Transform] = copy.m_Transform;
			copy.m_Transform.CopyLocal(m_Transform);
			foreach (Component c in m_Components)
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				Component cc = c.CloneComponent();
				cc.Attach(copy);
				copy.m_Components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in m_Transform.ChildList())
			{
				GameObject cg = child.gameObject.CloneTree(map);
				cg.m_Transform.SetParentRaw(copy.m_Transform);
			}
			if (top)
			{
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Value is Component && !(kv.Value is Transform))
						((Component)kv.Value).RemapReferences(map);
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Value is Component && !(kv.Value is Transform))
						((Component)kv.Value).m_Awoken = false;
			}
			return copy;
		}
	}
}
