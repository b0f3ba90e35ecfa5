/*
 * Holds the references for one recharging bonus entry: a reward prefab, got and button objects, a
 * rewards table, and title, count, discount, progress and button-title labels. Awake registers it
 * with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityRechargingBonusItem : MonoBehaviour 
{
	public GameObject GoPrefabRewardItem;
	public GameObject GoGot;
	public GameObject GoBtn;
	public UITable TableRewards;
	public UILabel LabTitle;
	public UILabel LabCount;
	public UILabel LabDiscount;
	public UILabel LabProgress;
	public UILabel LabBtnTitle;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
