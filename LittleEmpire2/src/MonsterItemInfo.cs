/*
 * Plain data for one monster entry: id, dead and unopened flags, and the level needed.
 */
using UnityEngine;

public class MonsterItemInfo
{
	public int MonsterId;
	public bool Dead;
	public bool UnOpen;
	public int NeedLevel;
}
