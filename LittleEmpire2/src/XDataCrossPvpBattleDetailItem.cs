/*
 * Holds one description label and binds its GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataCrossPvpBattleDetailItem : MonoBehaviour
{
    public UILabel Desc;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
