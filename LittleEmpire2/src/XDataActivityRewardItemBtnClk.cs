/*
 * Keeps one reward item reference. Awake registers its game object with the CodeUpdateManager
 * singleton.
 */
using UnityEngine;

public class XDataActivityRewardItemBtnClk : MonoBehaviour 
{
	public GameObject RewardItem;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
	{
	
	}
}
