/*
 * Acts as one selectable payment-channel button in a list owned by parentGo. Init names the icon
 * sprite after the channel number and sizes it from the atlas. Clicking an inactive button marks
 * it active and messages the parent to run DeactiveAllChannel and then OnClickChannelType with
 * this channel. The button then shows its selected sprite, and Deactive clears both the sprite and
 * the flag.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

public class BuyDiamondChannelItem : MonoBehaviour
{
    public UIAtlas atlas;
    public UISprite channelIcon;
    public UISprite selected;
    public int channelType;
    public string channel;
    public GameObject parentGo;
    bool active = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Init(int type, GameObject parentGo)
    {
        // The sprite name is the channel number as text, so type 7 looks up sprite 7. An unknown
        // name leaves the icon size unchanged.
        channelIcon.spriteName = type.ToString();
        var aptlasSprite = atlas.GetSprite(channelIcon.spriteName);
        if (channelIcon != null && aptlasSprite != null)
        {
            channelIcon.width = aptlasSprite.width;
            channelIcon.height = aptlasSprite.height;
        }
        channelType = type;
        this.parentGo = parentGo;
    }

    public void OnClick()
    {
        // A click on an already active button does nothing. SendMessage with default options makes
        // Unity log an error when the parent has no receiver for the method name.
        if (!active)
        {
            active = true;
            parentGo.SendMessage("DeactiveAllChannel", channelType);
            parentGo.SendMessage("OnClickChannelType", channelType);
            selected.gameObject.SetActive(true);
        }
    }

    public void Deactive()
    {
        selected.gameObject.SetActive(false);
        active = false;
    }

	void Awake()
	{
        XDataBuyDiamondChannelItem xDataBuyDiamondChannelItem = GetComponent<XDataBuyDiamondChannelItem>();
		if (xDataBuyDiamondChannelItem != null)
		{
			enabled = xDataBuyDiamondChannelItem.enabled;
			atlas = xDataBuyDiamondChannelItem.atlas;
			channelIcon = xDataBuyDiamondChannelItem.channelIcon;
			selected = xDataBuyDiamondChannelItem.selected;
			parentGo = xDataBuyDiamondChannelItem.parentGo;
			channelType = xDataBuyDiamondChannelItem.channelType;
		}
	}
}
