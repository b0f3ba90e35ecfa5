using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.Base.ResMgr
{
	/// <summary>
	/// Downloads the queued bundles one after another from ResourceMgr.RemotePath, falling back to
	/// the backup path when a download fails, and reports each to its task's callback.
	/// </summary>
	public class DownloadBehaviour : MonoBehaviour
	{
		private class Task
		{
			public ChecksumData data;
			public Action<WWW, bool> callback;
			public bool required;
			public bool canCache;
		}

		private List<Task> tasks = new List<Task>();
		private int done;
		private Coroutine running;

		/// <summary>
		/// The share of the queued tasks that are done, from 0 to 1.
		/// </summary>
		public float WholeProcess
		{
			get { return tasks.Count == 0 ? 1f : (float)done / tasks.Count; }
		}

		public void Clear()
		{
			if (running != null)
			{
				StopCoroutine(running);
				running = null;
			}
			tasks.Clear();
			done = 0;
		}

		public void AddTask(ChecksumData data, Action<WWW, bool> callback, bool required, bool canCache)
		{
			tasks.Add(new Task { data = data, callback = callback, required = required, canCache = canCache });
			if (running == null)
			{
				running = StartCoroutine(Run());
			}
		}

		public int GetRequiredTasksCount(int maxPriority)
		{
			int count = 0;
			foreach (Task task in tasks)
			{
				if (task.required && task.data.priority <= maxPriority)
				{
					count++;
				}
			}
			return count;
		}

		private IEnumerator Run()
		{
			while (done < tasks.Count)
			{
				Task task = tasks[done];
				WWW www = new WWW(ResourceMgr.RemotePath + "/" + task.data.name);
				yield return www;
				if (!string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(ResourceMgr.BackupRemotePath))
				{
					www = new WWW(ResourceMgr.BackupRemotePath + "/" + task.data.name);
					yield return www;
				}
				done++;
				task.callback(www, task.canCache && string.IsNullOrEmpty(www.error));
			}
			running = null;
		}
	}
}
