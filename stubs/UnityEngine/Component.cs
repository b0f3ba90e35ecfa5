// Stand-in for Unity's engine: Component and Behaviour, the parts that a GameObject holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;
		internal bool m_Awoken;

		internal virtual void Attach(GameObject go)
		{
			m_GameObject = go;
		}

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject == null ? null : m_GameObject.transform; }
		}

		public override string name
		{
			get { return m_GameObject == null ? base.name : m_GameObject.name; }
			set
			{
				if (m_GameObject == null)
					base.name = value;
				else
					m_GameObject.name = value;
			}
		}

		public string tag
		{
			get { return m_GameObject.tag; }
			set { m_GameObject.tag = value; }
		}

		// Called when the object becomes active in the hierarchy (or the component is added to an active one).
		internal virtual void OnBecameActive()
		{
			m_Awoken = true;
		}

		internal virtual void DestroyFromObject(bool wasActive)
		{
			base.DestroyNow();
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed)
				return;
			// Destroying a Transform destroys its whole GameObject here; Unity refuses that with
			// an error and leaves the object as it is.
			if (m_GameObject != null && m_GameObject.transform == this)
			{
				m_GameObject.DestroyNow();
				return;
			}
			DestroyFromObject(m_GameObject != null && m_GameObject.activeInHierarchy);
			if (m_GameObject != null)
				m_GameObject.RemoveComponent(this);
		}

		internal override Object CloneObject()
		{
			// The copy's first component of this type is returned; when the object holds several
			// of one type, Unity gives the counterpart of this one, which need not be the first.
			return ((GameObject)m_GameObject.CloneObject()).GetComponent(GetType());
		}

		// A copy of the component as Unity's serializer makes it: a new instance, with the public and
		// [SerializeField] fields copied (arrays and lists copied shallow), the rest as its initializers leave it.
		internal Component CloneComponent()
		{
			Component copy = (Component)Activator.CreateInstance(GetType(), true);
			foreach (FieldInfo f in SerializedFields(GetType()))
			{
				object v = f.GetValue(this);
				if (v is Array)
					v = ((Array)v).Clone();
				else if (v is IList && v.GetType().IsGenericType)
					v = Activator.CreateInstance(v.GetType(), v);
				f.SetValue(copy, v);
			}
			copy.name = name;
			return copy;
		}

		internal void RemapReferences(Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(GetType()))
			{
				object v = f.GetValue(this);
				Object o = v as Object;
				if ((object)o != null)
				{
					Object to;
					if (map.TryGetValue(o, out to))
						f.SetValue(this, to);
				}
				else if (v is IList && !(v is string))
				{
					IList list = (IList)v;
					for (int i = 0; i < list.Count; i++)
					{
						Object e = list[i] as Object;
						Object to;
						if ((object)e != null && map.TryGetValue(e, out to))
							list[i] = to;
					}
				}
			}
		}

		static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();

		internal static List<FieldInfo> SerializedFields(Type type)
		{
			List<FieldInfo> fields;
			if (s_Fields.TryGetValue(type, out fields))
				return fields;
			fields = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly
						&& !(f.FieldType.IsGenericType && !typeof(IList).IsAssignableFrom(f.FieldType)) && !typeof(Delegate).IsAssignableFrom(f.FieldType))
						fields.Add(f);
			s_Fields[type] = fields;
			return fields;
		}

		public Component GetComponent(Type type)
		{
			return m_GameObject.GetComponent(type);
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return m_GameObject.GetComponent(type);
		}

		public Component[] GetComponents(Type type)
		{
			return m_GameObject.GetComponents(type);
		}

		public T[] GetComponents<T>()
		{
			return m_GameObject.GetComponents<T>();
		}

		public Component GetComponentInChildren(Type t)
		{
			return m_GameObject.GetComponentInChildren(t);
		}

		public T GetComponentInChildren<T>()
		{
			return m_GameObject.GetComponentInChildren<T>();
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return m_GameObject.GetComponentInChildren<T>(includeInactive);
		}

		public Component[] GetComponentsInChildren(Type t, bool includeInactive)
		{
			return m_GameObject.GetComponentsInChildren(t, includeInactive);
		}

		public Component[] GetComponentsInChildren(Type t)
		{
			return m_GameObject.GetComponentsInChildren(t);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return m_GameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return m_GameObject.GetComponentsInChildren<T>();
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
		{
			m_GameObject.GetComponentsInChildren<T>(includeInactive, result);
		}

		public Component GetComponentInParent(Type t)
		{
			return m_GameObject.GetComponentInParent(t);
		}

		public T GetComponentInParent<T>()
		{
			return m_GameObject.GetComponentInParent<T>();
		}

		public void SendMessage(string methodName)
		{
			m_GameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			m_GameObject.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			m_GameObject.SendMessage(methodName, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			m_GameObject.SendMessage(methodName, value, options);
		}

		public void BroadcastMessage(string methodName)
		{
			m_GameObject.BroadcastMessage(methodName);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			m_GameObject.BroadcastMessage(methodName, parameter);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			m_GameObject.BroadcastMessage(methodName, options);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			m_GameObject.BroadcastMessage(methodName, parameter, options);
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			m_GameObject.SendMessageUpwards(methodName, value, options);
		}

		public void SendMessageUpwards(string methodName, object value)
		{
			m_GameObject.SendMessageUpwards(methodName, value);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			m_GameObject.SendMessageUpwards(methodName, options);
		}

		public void SendMessageUpwards(string methodName)
		{
			m_GameObject.SendMessageUpwards(methodName);
		}
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				if (m_Awoken && !m_Destroyed && gameObject != null && gameObject.activeInHierarchy)
					SendEngineMessage(value ? "OnEnable" : "OnDisable");
			}
		}

		internal override void OnBecameActive()
		{
			if (!m_Awoken)
			{
				m_Awoken = true;
				SendEngineMessage("Awake");
			}
			if (m_Enabled && !m_Destroyed && gameObject.activeInHierarchy)
				SendEngineMessage("OnEnable");
		}

		internal override void DestroyFromObject(bool wasActive)
		{
			if (wasActive && m_Enabled && m_Awoken)
				SendEngineMessage("OnDisable");
			if (m_Awoken)
				SendEngineMessage("OnDestroy");
			base.DestroyFromObject(wasActive);
		}

		// The engine's own messages (Awake, OnEnable, ...): none on a plain Behaviour.
		internal virtual void SendEngineMessage(string message)
		{
		}
	}
}
