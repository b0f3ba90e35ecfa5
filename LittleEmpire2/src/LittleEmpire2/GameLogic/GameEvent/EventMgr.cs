/*
 * Dispatches events to handlers keyed by event name. Immediate events are queued and handled in
 * the next Update, while delayed events are aged by frame time first. SendEvent drops an event
 * when no handler is registered for its name at that moment.
 */
using UnityEngine;
using System.Collections.Generic;
using VALRORIO.Utils;

namespace LittleEmpire2.GameLogic.GameEvent
{
public class EventMgr
{
	public delegate void EventHandler(Event e);
	private Queue<Event> events = new Queue<Event>();
	private CompactArray<Event> delayedEvents = new CompactArray<Event>();
	private Dictionary<string, EventHandler> handlerDic = new Dictionary<string, EventHandler>();
	public EventMgr()
	{
        RegisterHandler(AutoRunEvent.Name, (Event e) => { AutoRunEvent autoRunEvent = (AutoRunEvent)e; autoRunEvent.Handler(); });
	}

	public void Shutdown()
	{
		events.Clear();
		handlerDic.Clear();
	}

	public void RegisterHandler(string name, EventHandler handler)
	{
		if(string.IsNullOrEmpty(name) || handler == null)
		{
			return;
		}
		if(!handlerDic.ContainsKey(name))
		{
			handlerDic.Add(name, null);
		}
		// The null entry plus the handler yields the handler; adding the same handler twice makes
		// it run twice.
		handlerDic[name] += handler;
	}

	public void UnRegisterHandler(string name, EventHandler handler)
	{
		if(string.IsNullOrEmpty(name) || handler == null)
		{
			return;
		}
		if(!handlerDic.ContainsKey(name))
		{
			return;
		}
		handlerDic[name] -= handler;
		if(handlerDic[name] == null)
		{
			// Removing the emptied key makes SendEvent and IsEventExist treat the name as
			// unhandled.
			handlerDic.Remove(name);
		}
	}
	
	public bool IsEventExist(Event e)
	{
		return handlerDic.ContainsKey(e.Name);
	}
	
	public void SendEvent(Event e)
	{
		if(e != null && handlerDic.ContainsKey(e.Name))
		{
			if (e.delay > 0f)
			{
				delayedEvents.Add(e);
			}
			else
			{
				events.Enqueue(e);
			}
		}
	}
	
	public void HandleEvent(Event e)
	{
		if(e != null && handlerDic.ContainsKey(e.Name))
		{
			handlerDic[e.Name](e);
		}
	}
	

	public void Update()
	{
		while(true)
		{
			if(events.Count == 0)
				break;
			Event e = events.Dequeue();
			HandleEvent(e);
		}
		// This runs after the drain, so an event whose delay expires now is handled in the next
		// Update.
		if( delayedEvents.Count > 0 )
		{
			for( int i = 0, n =  delayedEvents.Count; i<n; i++)
			{
				Event e = delayedEvents.Get(i);
				e.delay -= Time.deltaTime;
				if (e.delay <= 0f)
				{
					events.Enqueue(e);
					delayedEvents.SetNull(i);
				}
			}
			delayedEvents.Compact();

		}
	}

}//class

}
