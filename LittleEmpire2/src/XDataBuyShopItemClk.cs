/*
 * Holds a shop item object reference and binds its GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataBuyShopItemClk : MonoBehaviour
{
    public GameObject ShopItem;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
