/*
 * Holds a reward prefab, button and got objects, a table and a title label for one invite entry.
 * Awake registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityInviteItem : MonoBehaviour 
{
	public GameObject GoPrefabRewardItems;
	public GameObject GoBtn;
	public GameObject GoGot;
	public UITable TableCtl;
	public UILabel LabTitle;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
