/*
 * Holds the references for one exchange gift entry: a prefab for exchange items, gift, button and
 * got objects, a table and a title label. Awake registers the entry with the CodeUpdateManager
 * singleton.
 */
using UnityEngine;

public class XDataActivityExchangeGiftItem : MonoBehaviour 
{
	public GameObject GoPrefabExchangeItems;
	public GameObject GoGiftItem;
	public GameObject GoBtn;
	public GameObject GoGot;
	public UITable TableItems;
	public UILabel LabTitle;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
