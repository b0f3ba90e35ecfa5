/*
 * Holds a gift prefab, a rewards table, a title label and button and status objects. Awake
 * registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityVipGiftItem : MonoBehaviour 
{
	public GameObject GoPrefabGiftItem;
	public UITable TableRewards;
	public UILabel LabTitle;
	public GameObject GoBtn;
	public GameObject GoStatus;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
