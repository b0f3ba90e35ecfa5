/*
 * Holds an atlas, icon and selection sprites, a parent object and an int channelType set in the
 * editor. Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBuyDiamondChannelItem : MonoBehaviour
{
    public UIAtlas atlas;
    public UISprite channelIcon;
    public UISprite selected;
    public GameObject parentGo;
    public int channelType;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
