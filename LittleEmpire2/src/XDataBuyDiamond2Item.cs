/*
 * Holds icon and info sprites, name, money and diamond labels, and flag and info objects for one
 * purchase entry. It binds its GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBuyDiamond2Item : MonoBehaviour
{
    public UISprite Icon;
    public UISprite SpInfo;
    public UILabel Name;
    public UILabel Money;
    public UILabel Diamond;
    public GameObject HotFlag;
    public GameObject Info;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
