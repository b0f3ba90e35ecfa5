using System;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.Base
{
	/// <summary>
	/// The game's frame time, and one-shot timers that fire on the first frame after their delay.
	/// </summary>
	public class Clock
	{
		private class Timer
		{
			public float due;
			public Action callback;
		}

		private List<Timer> timers = new List<Timer>();
		private float now;

		public float DeltaTimeSec { get; private set; }

		public void SetTimer(float delaySec, Action callback)
		{
			timers.Add(new Timer { due = now + delaySec, callback = callback });
		}

		public void Update()
		{
			DeltaTimeSec = Time.deltaTime;
			now += DeltaTimeSec;
			// A copy, so that a callback may set another timer.
			foreach (Timer timer in timers.ToArray())
			{
				if (timer.due <= now)
				{
					timers.Remove(timer);
					timer.callback();
				}
			}
		}
	}
}
