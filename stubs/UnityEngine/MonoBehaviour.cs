// Stand-in for Unity's engine: MonoBehaviour, a script component. The engine's messages (Awake, Start,
// Update, ...) reach it by name, as in Unity; coroutines and Invoke run on the EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started;

		internal override void Attach(GameObject go)
		{
			base.Attach(go);
			EngineLoop.Register(this);
		}

		static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();

		// The instance method of that name on this type or a base type, public or not; with no parameter,
		// or with one when withArgument.
		internal MethodInfo FindMethod(string methodName, bool withArgument)
		{
			string key = GetType().FullName + ":" + methodName + ":" + withArgument;
			MethodInfo found;
			if (s_Methods.TryGetValue(key, out found))
				return found;
			for (Type t = GetType(); t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && m.GetParameters().Length == (withArgument ? 1 : 0) && !m.IsGenericMethodDefinition)
					{
						found = m;
						break;
					}
			s_Methods[key] = found;
			return found;
		}

		internal override void SendEngineMessage(string message)
		{
			ReceiveMessage(message, null);
		}

		internal bool ReceiveMessage(string methodName, object value)
		{
			MethodInfo m = FindMethod(methodName, value != null) ?? (value != null ? FindMethod(methodName, false) : null);
			if (m == null)
				return false;
			object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
			object result = null;
			try
			{
				result = m.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			if (result is IEnumerator && !m_Destroyed)
				StartCoroutine((IEnumerator)result);
			return true;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine, null);
			EngineLoop.StartCoroutine(c);
			return c;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = FindMethod(methodName, value != null);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)m.Invoke(this, value != null ? new object[] { value } : null);
			Coroutine c = new Coroutine(this, routine, methodName);
			EngineLoop.StartCoroutine(c);
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			EngineLoop.StopCoroutines(this, c => c.m_MethodName == methodName);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			EngineLoop.StopCoroutines(this, c => c.m_Routine == routine);
		}

		public void StopCoroutine(Coroutine routine)
		{
			EngineLoop.StopCoroutines(this, c => c == routine);
		}

		public void StopAllCoroutines()
		{
			EngineLoop.StopCoroutines(this, c => true);
		}

		public void Invoke(string methodName, float time)
		{
			EngineLoop.Invoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineLoop.Invoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			EngineLoop.CancelInvoke(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			EngineLoop.CancelInvoke(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
