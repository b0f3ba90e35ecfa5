/*
 * Holds the references for one activity reward entry, plus a map of game objects keyed by int.
 * Awake registers the entry with the CodeUpdateManager singleton.
 */
using System.Collections.Generic;
using UnityEngine;

public class XDataActivityRewardItem : MonoBehaviour 
{
	public GameObject RewardIcon;
	public GameObject RewardGrid;
    public GameObject GetRewardBtn;
    public GameObject HasGetRewardSign;
    public UILabel RewardDesc;
	public UILabel LabExtraInfo;
    /// <summary>
    /// Unity does not serialize a Dictionary, so this map starts empty on every instance and is
    /// filled only at run time.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	
}
