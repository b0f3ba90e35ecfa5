/*
 * Event types carried through EventMgr. Each has a name, which selects the handlers registered
 * under it, and a delay in seconds before dispatch. Subclasses add payload fields and mostly fix
 * their name in the constructor, so a handler receives the base type and casts to the subclass its
 * name implies.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.GameEvent
{
public abstract class Event
{
	/// <summary>
	/// Above zero, EventMgr holds the event and lowers this by the frame time until it reaches zero
	/// or below; at zero or less the event is queued at once.
	/// </summary>
	public float delay = 0;
	private string name;
	public string Name
	{
		get
		{
			return name;
		}
	}
	public Event(string name)
	{
		this.name = name;
	}
}

//自动执行器
public class AutoRunEvent : Event
{
    /// <summary>
    /// Hides the inherited Name with a static field, so handlers can register under this name
    /// without an instance; the base Name of each instance holds the same string.
    /// </summary>
    public static readonly new string Name = "AutoRun";
    public delegate void HandlerDelegate();
    public HandlerDelegate Handler;
    public AutoRunEvent(HandlerDelegate Handler)
		:base(Name)
    {
        this.Handler = Handler;
    }
}

public class NorGameEvent :Event
{
	public NorGameEvent(string name)
		:base(name)
	{
	}
}

public class StringGameEvent :Event
{
	public string Param;
	public StringGameEvent(string name, string param):base(name)
	{
		this.Param = param;
	}
}

public class HarvestSoldierEvent : Event
{
	public int type;
	public int count;
	public long buildingKey;
	/// <summary>
	/// Not set by the constructor, so it starts false unless the sender sets it.
	/// </summary>
	public bool waitStart;
	public HarvestSoldierEvent(int type, int count,  long buildingKey) : base("HarvestSoldier")
	{
		this.type = type;
		this.count = count;
		this.buildingKey = buildingKey;
	}
}
public class ArriveHomeEvent : Event
{
	public int type;
	public long homeKey;
	public ArriveHomeEvent(int type, long homeKey) : base("ArriveHome")
	{
		this.type = type;
		this.homeKey = homeKey;
	}
}
public class SoldierGoEvent : Event
{
	//这个事件标记士兵进入某block的结果
	public long buildingKey;
	public bool success;
	public SoldierGoEvent(long buildingKey, bool success) : base("SoldierGo")
	{
		this.buildingKey = buildingKey;
		this.success = success;
	}
}

public class ShowBuildingIndicatorEvent : Event
{
	public long buildingId;
	public int index;
	public bool show;

	public ShowBuildingIndicatorEvent(long buildingId, bool show, int index = 0): base("ShowBuildingIndicator")
	{
		this.buildingId = buildingId;
		this.index = index;
		this.show = show;
	}
}

public class ShowBuildingIndicatorByTypeEvent : Event
{
	public int buildingGId;
	public int index;
	public bool show;

	public ShowBuildingIndicatorByTypeEvent(int buildingGId, bool show, int index = 0): base("ShowBuildingIndicatorByType")
	{
		this.buildingGId = buildingGId;
		this.index = index;
		this.show = show;
	}
}

public class HomeBuildingIndicatorEvent : Event
{
	public int buildingType;
	public bool show;

	/// <summary>
	/// Unlike its siblings, this name keeps the Event suffix, so handlers must register under that
	/// full string.
	/// </summary>
	public HomeBuildingIndicatorEvent(int buildingType, bool show):base("HomeBuildingIndicatorEvent")
	{
		this.buildingType = buildingType;
		this.show = show;
	}
}

public class IEnumerableEvent<T> : Event
{
	public IEnumerable<T> obj;

	/// <summary>
	/// Only the reference is kept; a lazy sequence is enumerated when a handler walks it, not when
	/// the event is built.
	/// </summary>
	public IEnumerableEvent(string name, IEnumerable<T> obj) : base(name)
	{
		this.obj = obj;
	}
}

}//namespace
