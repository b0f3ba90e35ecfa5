/*
 * Holds a channel icon atlas plus the sprite, label and object references for one purchase entry,
 * including its purchase button. Awake binds the GameObject to CodeUpdateManager under its runtime
 * class name.
 */
using UnityEngine;

public class XDataBuyDiamondItem : MonoBehaviour
{
    public UIAtlas ChannelIconAtlas;

    public UISprite Icon;
    public UISprite SpInfo;
    public UILabel Name;
    public UILabel Money;
    public UILabel Diamond;
    public GameObject HotFlag;
    public GameObject GoHot;
    public GameObject Info;
    public GameObject BtnPurchase;

	// Use this for initialization
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}

    public void OnClickPurchase()
    {
    }
}
