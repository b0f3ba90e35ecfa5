/*
 * Displays one first-purchase diamond offer from a PBMojoPriceConf and starts the purchase on
 * click. InitFirstBuyDiamondItem must run before OnClick, since OnClick sends the stored config.
 */
using UnityEngine;

using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;

using rpc;
using config;
[System.Serializable]
public class FirstBuyDiamondItem : MonoBehaviour
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Money;
    public UILabel Diamond;
    private userconfigs.PBMojoPriceConf CurConf;
    public void InitFirstBuyDiamondItem(userconfigs.PBMojoPriceConf Conf)
    {
        CurConf = Conf;
        Name.text = MultilanguageMgr.GetMutiText(Conf.nameId);
        Icon.spriteName = Conf.icon;
        // The price text comes from ProductInfoManager for this config, not from the config's own
        // fields.
        Money.text = ProductInfoManager.Instance.getProductPrice(CurConf);
        string str = MultilanguageMgr.GetMutiText("text_889");
        // The "{0}" in the localized text is replaced with the config's firstTimeMojo value.
        str = str.Replace("{0}", Conf.firstTimeMojo.ToString());
        Diamond.text = str;
    }
    private void OnClick()
    {
        HttpShopSender.BuyDiamondItem(CurConf);
    }
    void OnBuy(bool confirm)
    {}
    void Awake()
    {
        XDataFirstBuyDiamondItem xData = GetComponent<XDataFirstBuyDiamondItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            Icon = xData.Icon;
            Name = xData.Name;
            Money = xData.Money;
            Diamond = xData.Diamond;
        }
    }
    
} 
