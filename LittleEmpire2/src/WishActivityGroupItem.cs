/*
 * Shows one discounted wish-shop offer. InitWishGroup stores the WishShopItemInfo and fills the
 * item icon through LotteryItem, the two prices, a discount badge, currency icons and an
 * unavailable mask. OnClick hands the stored info to WishItemInfoFrame.Instance and activates that
 * frame, but only for buyable offers. Awake copies widget references from
 * XDataWishActivityGroupItem.
 */
using System;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// Plain data for one offer; IsGold 0 selects the second currency sprite, any other value the
/// first.
/// </summary>
public class WishShopItemInfo
{
    public int Gid = 0;
	public int Count = 0;
	public int Price = 0;
	public int IsGold = 0; //UINT32 ,0代表魔晶商品
	public int OrignPrice = 0; //UINT32
	public int ShopGid = 0; //UINT32 ,商品在自己心愿商店的gid
    public bool CanBuy;
}

public class WishActivityGroupItem : MonoBehaviour
{
    /// <summary>
    /// 原价
    /// </summary>
    public UILabel OriPrice;
    /// <summary>
    /// 现价
    /// </summary>
    public UILabel CurPrice;
    /// <summary>
    /// 高折扣节点
    /// </summary>
    public GameObject HighCutoffGo;
    /// <summary>
    /// 高折扣
    /// </summary>
    public UILabel HighCutOff;

    /// <summary>
    /// 低折扣节点
    /// </summary>
    public GameObject LowCutoffGo;
    /// <summary>
    /// 低折扣
    /// </summary>
    public UILabel LowCutOff;

    /// <summary>
    /// 物品
    /// </summary>
    public GameObject Item;
   
    public WishShopItemInfo WishInfo;

    public UISprite Coin1;

    public UISprite Coin2;

    public GameObject Mask;

	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}

    public void InitWishGroup(WishShopItemInfo Wi)
    {
        int Gid = Wi.Gid;
        int Count = Wi.Count;
        int Price = Wi.Price;
        int OrignPrice = Wi.OrignPrice;
        WishInfo = Wi;

        LotteryItem litem = Item.GetComponent<LotteryItem>();
        litem.RefreshItemByGid(Wi.Gid, 0, Wi.Count, -1);
        OriPrice.text = OrignPrice.ToString();
        CurPrice.text = Price.ToString();
        
        HighCutoffGo.SetActive(true);
        LowCutoffGo.SetActive(false);
        // The price ratio times ten is truncated to decide which badge shows. For example, 80 of
        // 100 gives 8, which uses the high badge; 50 of 100 gives 5, which uses the low badge.
        // Both badges replace "{0}" in the same localized text with this number.
        int Cut = (int)(10.0f * ((float)Price/(float)OrignPrice));
        
        if (Cut > 7)
        {
            HighCutoffGo.SetActive(true);
            LowCutoffGo.SetActive(false);
            HighCutOff.text = MultilanguageMgr.GetMutiText("text_2498").Replace("{0}", Cut.ToString());
        }
        else
        {
            HighCutoffGo.SetActive(false);
            LowCutoffGo.SetActive(true);
            LowCutOff.text = MultilanguageMgr.GetMutiText("text_2498").Replace("{0}", Cut.ToString());
        }

        if (Wi.IsGold != 0)
        {
            Coin1.spriteName = "ui_common_icon_money";
            Coin2.spriteName = "ui_common_icon_money";
        }
        else
        {
            Coin1.spriteName = "ui_common_icon_mojo";
            Coin2.spriteName = "ui_common_icon_mojo";
        }

        // The mask marks offers that cannot be bought; OnClick ignores those offers as well.
        if (Wi.CanBuy)
        {
            Mask.SetActive(false);
        }
        else
        {
            Mask.SetActive(true);
        }
    }

    private void OnClick()
    {
        if(!WishInfo.CanBuy)
            return;
        
        // The offer is stored on the frame's instance before the frame is activated.
        LittleEmpire2.GameLogic.UI.WishItemInfoFrame.Instance.WishItem = WishInfo;
      

        App.Game.GUIFrameMgr.Active((int)GUIFrameID.WishItemInfoFrame);
    }

    private void Awake()
    {
        XDataWishActivityGroupItem tmpItem = GetComponent<XDataWishActivityGroupItem>();
        if (tmpItem != null)
        {
            this.enabled = tmpItem.enabled;
            this.Item = tmpItem.Item;
            this.OriPrice = tmpItem.OriPrice;
            this.CurPrice = tmpItem.CurPrice;
            this.HighCutoffGo = tmpItem.HighCutoffGo;
            this.HighCutOff = tmpItem.HighCutOff;
            this.LowCutoffGo = tmpItem.LowCutoffGo;
            this.LowCutOff = tmpItem.LowCutOff;
            this.Coin1 = tmpItem.Coin1;
            this.Coin2 = tmpItem.Coin2;
            this.Mask = tmpItem.Mask;
        }
    }
}
