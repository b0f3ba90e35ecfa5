using System;
using System.Collections.Generic;

/// <summary>
/// Runs on the game's frame the work that other threads hand it, such as the screens' answers to
/// the chat connection's messages. App.Update runs what is waiting, in the order it came.
/// </summary>
public class MainThreadExecutor
{
	private static MainThreadExecutor instance = new MainThreadExecutor();
	private Queue<Action> pending = new Queue<Action>();

	public static MainThreadExecutor Instance
	{
		get { return instance; }
	}

	public void PostExecution(Action action)
	{
		lock (pending)
		{
			pending.Enqueue(action);
		}
	}

	public void Update()
	{
		while (true)
		{
			Action action;
			lock (pending)
			{
				if (pending.Count == 0)
				{
					return;
				}
				action = pending.Dequeue();
			}
			action();
		}
	}
}
