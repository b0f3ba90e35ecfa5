/*
 * Holds a reference to a battle item object and binds its GameObject to CodeUpdateManager in
 * Awake.
 */
using UnityEngine;

public class XDataBattleItemClk : MonoBehaviour
{
    public GameObject BattleItem;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
