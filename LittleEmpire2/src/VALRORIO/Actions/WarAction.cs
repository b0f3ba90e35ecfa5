/*
 * This is the base lifecycle for timed battle actions, counted in frames at 50 per second. Start
 * fills the target list, resets state in StartInternal and registers with the source warrior.
 * Update, given the elapsed frames, counts down the delay, checks CanStartAction once, advances
 * through UpdateInternal and calls Execute according to executeType. When the duration runs out,
 * Finish asks PreviewFinish whether to really stop. Subclasses return false to keep flying.
 * Otherwise OnFinished resets counters and targets and raises OnFinish.
 */
namespace VALRORIO.Actions
{
	using Configs;
	using VALRORIO.Utils;
	using System;
	using System.Collections.Generic;
	public abstract class WarAction
	{
		public delegate void RunHandler();

		private RunHandler onRestart;
		private RunHandler onFinish;

		internal bool isFinished;

		/// <summary>
		/// This counts frames since the last StartInternal. Progress is its ratio to durationFrame.
		/// A negative durationFrame, set by SetInfinite, means the action has no end.
		/// </summary>
		protected int accumulatedFrame;
		protected int durationFrame;
		internal ExecuteType executeType;
		internal int delayFrame;

		protected CompactArray<Warrior> targets = new CompactArray<Warrior>();
		protected Warrior source;
		protected Warrior firstTarget;

		protected WarAction()
		{
		}
		public event RunHandler OnRestart
		{
			add
			{
				onRestart += value;
			}
			remove
			{
				onRestart -= value;
			}
		}

		public event RunHandler OnFinish
		{
			add
			{
				onFinish += value;
			}
			remove
			{
				onFinish -= value;
			}
		}

		public bool FromBullet { get; internal set; }

		public float Progress
		{
			get
			{
				// ClearDuration and OnFinished leave durationFrame at 0, so this returns 1 instead
				// of dividing by zero.
				if (durationFrame == 0) return 1;
				return (float)accumulatedFrame / durationFrame;
			}
		}
		public Warrior Source
		{
			get
			{
				return source;
			}
		}
		public bool IsFinished
		{
			get
			{
				return isFinished;
			}
		}
		public ExecuteType ExecuteType
		{
			get
			{
				return executeType;
			}
		}
		public Warrior FirstTarget
		{
			get
			{
				return firstTarget;
			}
		}
		public int Index { get; set; }
		public float Duration
		{
			get
			{
				return (float)durationFrame / 50;
			}

			internal set
			{
				SetDurationFrame(BattleManager.ToFrame(value));
			}
		}
		public bool IsInfinite
		{
			get
			{
				return durationFrame < 0;
			}
		}
		public float Delay
		{
			get
			{
				return (float)delayFrame / 50;
			}

			internal set
			{
				delayFrame = BattleManager.ToFrame(value);
			}
		}
		internal void SetInfinite()
		{
			durationFrame = -1;
		}

		internal void SetDurationFrame(int frame)
		{
			// Zero becomes one frame, so the TraceWeaponAction and UnTraceWeaponAction speed
			// steps, which divide by durationFrame, never divide by zero. Negative values pass
			// through and mean infinite.
			if (frame == 0)
				durationFrame = 1;
			else
				durationFrame = frame;
		}

		public void Start(Warrior source, Warrior target)
		{
			targets.Clear();
			if (target != null) targets.Add(target);
			Start(source);
		}
		public void Start(Warrior source, IEnumerable<Warrior> collection)
		{
			targets.Clear();
			if (collection != null) targets.AddRange(collection);
			Start(source);
		}
		/// <summary>
		/// targets must be filled before this, because StartInternal takes firstTarget from slot 0.
		/// The action is registered only after its state is reset.
		/// </summary>
		public void Start(Warrior source)
		{
			this.source = source;
			StartInternal();
			source.AddAction(this);
		}

		protected virtual bool CanStartAction()
		{
			return true;
		}

		protected virtual void StartInternal()
		{
			this.accumulatedFrame = 0;
			this.isFinished = false;
			firstTarget = targets.Get(0);
		}

		internal void Finish()
		{
			// When PreviewFinish returns false, the action keeps running and nothing is reset.
			if (PreviewFinish())
			{
				OnFinished();
			}
		}

		internal void ClearDuration()
		{
			durationFrame = 0;
		}

		protected virtual bool PreviewFinish()
		{
			return true;
		}
		protected virtual void OnFinished()
		{
			delayFrame = 0;
			durationFrame = 0;
			accumulatedFrame = 0;
			executeType = ExecuteType.OnFinished;
			targets.Clear();
			firstTarget = null;
			// Handlers run while isFinished is still false.
			FireFinished();
			isFinished = true;
		}

		internal void FireFinished()
		{
			if (onFinish != null) onFinish();
		}
		protected void Restart()
		{
			// This reruns the subclass's whole StartInternal chain, which resets the frame
			// counter, firstTarget and the subclass's start state. Delay, duration and executeType
			// are kept.
			StartInternal();
			if (onRestart != null)
			{
				onRestart();
			}
		}

		public void Update(int elapsedFrame)
		{
			if (isFinished)
			{
				return;
			}
			// The delay counts down only while it is non-negative, so the start check runs once.
			// With delayFrame 2 and one frame per update, the first two updates return, and the
			// third reaches -1 and starts.
			if (delayFrame >= 0)
			{
				delayFrame -= elapsedFrame;
				if (delayFrame >= 0)
				{
					return;
				}
				if (CanStartAction())
				{
					source.FireStartAction(this);
				}
				else
				{
					Finish();
					return;
				}
			}
			UpdateInternal();
			// UpdateInternal may itself call Finish, and then nothing else runs.
			if (isFinished) return;
			switch (executeType)
			{
				case ExecuteType.PerSecond:
					{
						// accumulatedFrame was just incremented, so this fires at frames 50, 100
						// and so on, once per second and never on the first update.
						if (accumulatedFrame % 50 == 0)
						{
							Execute();
						}
						break;
					}
				case ExecuteType.Always:
					{
						Execute();
						break;
					}
				case ExecuteType.Customize:
					if (CustomizeExecute())
						Execute();
					break;
			}
			// OnFinished-type actions do their single Execute here, before Finish. If
			// PreviewFinish restarts the action, the counter is back at 0 and updates continue.
			if (!IsInfinite && accumulatedFrame >= durationFrame)
			{
				if (executeType == ExecuteType.OnFinished)
				{
					Execute();
				}
				Finish();
			}
		}

		protected virtual bool CustomizeExecute()
		{
			return false;
		}

		protected virtual void UpdateInternal()
		{
			accumulatedFrame++;
		}
		protected virtual void Execute()
		{

		}
	}
}
