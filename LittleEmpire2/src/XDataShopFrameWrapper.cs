/*
 * Holds a shop grid with its item template, detail objects for name, use time, description, icon,
 * cost and count, and a VIP gift indicator, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataShopFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject ShopItemObj;

    public GameObject Name;
    public GameObject UseTime;
    public GameObject Desc;
    public GameObject Icon;
    public GameObject Cost;
    public GameObject BuyNum;
    public GameObject GoVipGiftIndictor; 
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
}
