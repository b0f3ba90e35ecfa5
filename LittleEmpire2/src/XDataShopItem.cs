/*
 * Holds the widgets of one shop entry. These are the purchase count and info labels, a buy button
 * and status label, and a description. It also has gold and gift tables with a gift template,
 * discount and remaining-purchase objects, name and texture objects, background and frame sprites,
 * and a VIP level label. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataShopItem : MonoBehaviour {

    #region var
    public UILabel BuyCount;
    public UILabel BuyInfo;
    public GameObject ClickIcon;
    public GameObject GoBtnBuy;
    public UILabel LabBuyStatus;
    public UILabel Desc;
    public UITable TableGold;
    public GameObject GoGoldLabel;
    public GameObject GoDiscountLable;
    public UILabel LeftBuyTimes;
    public UILabel labelItemCost;
    public GameObject nameLabel;
    public GameObject textureUI;
    public UISprite BackIcon;
    public UISprite FrmIcon;
    public UITable TableGifts;
    public GameObject GoPrefabGift;
    public UILabel LabVipLevel;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
