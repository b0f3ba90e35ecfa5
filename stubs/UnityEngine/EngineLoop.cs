// Stand-in for Unity's engine: the frame loop that the Player (and tests) drive. Each frame: Start for new
// behaviours, Update, the Invokes that are due, the coroutines, LateUpdate, then the end-of-frame destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's player loop, there is no FixedUpdate, OnGUI or physics step, and a level load
	/// loads no scene: it only destroys the root objects not marked to be kept.
	/// </summary>
	public static class EngineLoop
	{
		class Timed
		{
			public MonoBehaviour owner;
			public string method;
			public Action action;
			public float due;
			public float repeat;
		}

		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<Timed> s_Timed = new List<Timed>();
		static readonly List<Object> s_ToDestroy = new List<Object>();
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();

		internal static float s_Time;
		internal static float s_DeltaTime = 1f / 30f;
		internal static int s_FrameCount;
		internal static bool s_QuitRequested;
		internal static string s_LevelToLoad;
		// The level loaded last, a blank placeholder scene; null in the first scene.
		internal static string s_LoadedLevel;

		public static bool QuitRequested
		{
			get { return s_QuitRequested; }
		}

		internal static float RealTime
		{
			get { return (float)s_Clock.Elapsed.TotalSeconds; }
		}

		internal static void Register(MonoBehaviour b)
		{
			s_Behaviours.Add(b);
		}

		static readonly List<Animation> s_Animations = new List<Animation>();

		internal static void RegisterAnimation(Animation a)
		{
			s_Animations.Add(a);
		}

		internal static void Schedule(float delay, Action action)
		{
			s_Timed.Add(new Timed { action = action, due = s_Time + delay, repeat = -1f });
		}

		internal static void DestroyAtEndOfFrame(Object obj)
		{
			if (!s_ToDestroy.Contains(obj))
				s_ToDestroy.Add(obj);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			s_Timed.Add(new Timed { owner = owner, method = method, due = s_Time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_Timed.RemoveAll(t => t.owner == (object)owner && (method == null || t.method == method));
		}

		// A coroutine runs to its first yield at once, as in Unity.
		internal static void StartCoroutine(Coroutine c)
		{
			s_Coroutines.Add(c);
			c.Step();
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in s_Coroutines)
				if (c.m_Owner == (object)owner && which(c))
					c.m_Done = true;
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.m_Destroyed && b.enabled && b.m_Awoken && b.gameObject.activeInHierarchy;
		}

		// One frame, deltaTime seconds after the last.
		public static void Step(float deltaTime)
		{
			s_DeltaTime = deltaTime;
			s_Time += deltaTime;
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			MonoBehaviour[] behaviours = s_Behaviours.ToArray();
			foreach (MonoBehaviour b in behaviours)
				if (!b.m_Started && Runs(b))
				{
					b.m_Started = true;
					b.SendEngineMessage("Start");
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.m_Started && Runs(b))
					b.SendEngineMessage("Update");
			foreach (Timed t in s_Timed.ToArray())
			{
				if (t.due > s_Time || !s_Timed.Contains(t))
					continue;
				if (t.repeat > 0f)
					t.due += t.repeat;
				else
					s_Timed.Remove(t);
				if (t.action != null)
					t.action();
				// As in Unity, an Invoke is not stopped by its object being inactive (the toast wakes itself so).
				else if (!t.owner.m_Destroyed)
					t.owner.SendEngineMessage(t.method);
				else if (t.owner.m_Destroyed)
					s_Timed.Remove(t);
			}
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (c.m_StartFrame != s_FrameCount)
					c.Step();
			s_Animations.RemoveAll(a => a.m_Destroyed);
			foreach (Animation a in s_Animations.ToArray())
				if (a.enabled && a.gameObject.activeInHierarchy)
					a.Advance(deltaTime);
			foreach (MonoBehaviour b in behaviours)
				if (b.m_Started && Runs(b))
					b.SendEngineMessage("LateUpdate");
			s_Coroutines.RemoveAll(c => c.m_Done);
			if (s_LevelToLoad != null)
			{
				s_LoadedLevel = s_LevelToLoad;
				s_LevelToLoad = null;
				foreach (GameObject go in GameObject.AllObjects())
					if (go.transform.parent == null && !go.m_KeepOnLoad)
						DestroyAtEndOfFrame(go);
			}
			while (s_ToDestroy.Count > 0)
			{
				Object[] dying = s_ToDestroy.ToArray();
				s_ToDestroy.Clear();
				foreach (Object o in dying)
					o.DestroyNow();
			}
			s_FrameCount++;
		}

		// Runs frames at Application.targetFrameRate until Application.Quit, or until maxFrames (when > 0).
		public static int Run(int maxFrames)
		{
			int frames = 0;
			float last = RealTime;
			while (!s_QuitRequested && (maxFrames <= 0 || frames < maxFrames))
			{
				// With no target frame rate set, this runs at 30 frames a second, where a desktop
				// Unity player runs as fast as it can.
				int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
				float wait = last + 1f / rate - RealTime;
				if (wait > 0f)
					Thread.Sleep((int)(wait * 1000f));
				float now = RealTime;
				// Each frame's delta is capped at 0.1 seconds, below Unity's default
				// maximumDeltaTime of a third of a second.
				Step(Math.Min(now - last, 0.1f) * Time.timeScale);
				last = now;
				frames++;
			}
			if (s_QuitRequested)
				foreach (MonoBehaviour b in s_Behaviours.ToArray())
					if (!b.m_Destroyed)
						b.SendEngineMessage("OnApplicationQuit");
			PlayerPrefs.SaveIfLoaded();
			return frames;
		}
	}
}
