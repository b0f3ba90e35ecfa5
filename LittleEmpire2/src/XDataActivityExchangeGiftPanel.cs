/*
 * Holds a title label and a table. Awake registers its game object with the CodeUpdateManager
 * singleton.
 */
using UnityEngine;

public class XDataActivityExchangeGiftPanel : MonoBehaviour
{
	public UILabel LabTitle;
	public UITable Table;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
