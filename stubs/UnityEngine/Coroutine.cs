// Stand-in for Unity's engine: coroutines and what they yield (null, WaitForSeconds, another
// coroutine, a nested IEnumerator, an operation that is not done yet).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
		// True while the coroutine that yielded this must wait.
		internal virtual bool KeepWaiting
		{
			get { return false; }
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Routine;
		internal readonly string m_MethodName;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		object m_Waiting;
		internal bool m_Done;
		// The frame it started in: it goes on from its first yield in the next frame.
		internal readonly int m_StartFrame = Time.frameCount;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_Owner = owner;
			m_Routine = routine;
			m_MethodName = methodName;
			m_Stack.Push(routine);
		}

		internal override bool KeepWaiting
		{
			get { return !m_Done; }
		}

		static bool Waits(object y)
		{
			if (y is YieldInstruction)
				return ((YieldInstruction)y).KeepWaiting;
			return false;
		}

		// Advances the routine by one step, unless what it yielded still holds it.
		internal void Step()
		{
			if (m_Done)
				return;
			// (object): a destroyed owner compares equal to null, as Unity's objects do.
			if ((object)m_Owner != null && (m_Owner.m_Destroyed || !m_Owner.gameObject.activeInHierarchy))
			{
				m_Done = true;
				return;
			}
			if (Waits(m_Waiting))
				return;
			m_Waiting = null;
			while (m_Stack.Count > 0)
			{
				IEnumerator top = m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					m_Done = true;
					return;
				}
				if (!more)
				{
					m_Stack.Pop();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					m_Stack.Push((IEnumerator)y);
					continue;
				}
				m_Waiting = y;
				if (y is WaitForSeconds)
					((WaitForSeconds)y).Begin();
				return;
			}
			m_Done = true;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		readonly float m_Seconds;
		float m_Until = float.MaxValue;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}

		internal void Begin()
		{
			m_Until = Time.time + m_Seconds;
		}

		internal override bool KeepWaiting
		{
			get { return Time.time < m_Until; }
		}
	}
}
