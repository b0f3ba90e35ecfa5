/*
 * Holds a lottery object and coin, medal and index labels, and binds its GameObject to
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataCrusadeSummaryItem : MonoBehaviour
{
    public GameObject LotteryObj;
    public UILabel CoinLabel;
    public UILabel MedalLabel;
    public UILabel IndexLabel;
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
