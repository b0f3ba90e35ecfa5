/*
 * Shows one purchase option from a PBMojoPriceConf, with extra handling for pay submethods that
 * UIUtils.IsPurchaseCards accepts. InitBuyDiamondItem sets the icon atlas and size, the price and
 * amount text, and the Info and purchase buttons, then stores CurConf and hooks the row's click.
 * While BtnPurchase is shown, a row click does nothing; OnClickPurchase instead asks for
 * confirmation with a submethod-specific text before calling Purchase. Otherwise the row click
 * calls Purchase directly. Purchase may refuse type 1 and type 3 with a toast, and otherwise calls
 * HttpShopSender.BuyDiamondItem.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using userconfigs;
using config;
using LittleEmpire2.UnityEx;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI.Utils;
public class BuyDiamondItem : MonoBehaviour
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
    private PBMojoPriceConf CurConf;
    /// <summary>
    /// Confirmation text keys, matched by position to the list from UIUtils.AllPurchaseCards in
    /// OnClickPurchase.
    /// </summary>
    List<string> CardTip = new List<string>{ "text_5025", "text_5026", "text_5027", "text_5028", "text_5029","text_5030" };

    /// <summary>
    /// Replaces the enabled state and ten widget references with those of an XDataBuyDiamondItem on
    /// the same GameObject, if one is present.
    /// </summary>
    void Awake()
    {
        XDataBuyDiamondItem xDataBuyDiamondItem = GetComponent<XDataBuyDiamondItem>();
        if (xDataBuyDiamondItem != null)
        {
            enabled = xDataBuyDiamondItem.enabled;
            ChannelIconAtlas = xDataBuyDiamondItem.ChannelIconAtlas;
            Icon = xDataBuyDiamondItem.Icon;
            SpInfo = xDataBuyDiamondItem.SpInfo;
            Name = xDataBuyDiamondItem.Name;
            Money = xDataBuyDiamondItem.Money;
            Diamond = xDataBuyDiamondItem.Diamond;
            HotFlag = xDataBuyDiamondItem.HotFlag;
            GoHot = xDataBuyDiamondItem.GoHot;
            Info = xDataBuyDiamondItem.Info;
            BtnPurchase = xDataBuyDiamondItem.BtnPurchase;
        }
    }

    public void InitBuyDiamondItem(PBMojoPriceConf Conf)
    {
        CurConf = Conf;        
        Icon.spriteName = Conf.icon;

        DataSysUser BaseDataSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        bool isChangeAtlas = false;

        // With a ThirdPartyMojoConf, a card submethod on a nonzero payMethod switches the icon to
        // ChannelIconAtlas and takes the sprite's size, while any other config is forced to 60 by
        // 60. Without a ThirdPartyMojoConf, the sprite's size in the current atlas is used.
        if (BaseDataSys.ThirdPartyMojoConf != null)
        {
            if (Conf.payMethod != 0 && UIUtils.IsPurchaseCards(Conf.paySubmethod))
            {
                Icon.atlas = ChannelIconAtlas;
                isChangeAtlas = true;
            }
            else
            {
                Icon.width = 60;
                Icon.height = 60;
            }
        }
        else
        {
            isChangeAtlas = true;
        }

        if (isChangeAtlas)
        {
            // A sprite name that is not found in the atlas leaves the size as it was.
            UISpriteData spriteData = Icon.atlas.GetSprite(Icon.spriteName);
            if (spriteData != null)
            {
                Icon.width = spriteData.width;
                Icon.height = spriteData.height;
            }
        }
       
        if (null != BtnPurchase)
        {
            // The purchase button appears under the same condition that switches the icon to
            // ChannelIconAtlas, but it does not depend on ThirdPartyMojoConf.
            BtnPurchase.SetActive(Conf.payMethod != 0 && UIUtils.IsPurchaseCards(Conf.paySubmethod));
        }

        Name.text = LittleEmpire2.MultilanguageMgr.GetMutiText(Conf.nameId);
        Money.text = ProductInfoManager.Instance.getProductPrice(CurConf);
        string DiamondText = "";
        // Card submethods show text_5030 filled with monthCardDays, whatever the payMethod, and
        // never the hot flag. Other configs show text_889 with a positive firstTimeMojo and the
        // hot flag, or else text_890 with eachTimeMojo.
        if (UIUtils.IsPurchaseCards(Conf.paySubmethod))
        {
            DiamondText = LittleEmpire2.MultilanguageMgr.GetMutiText("text_5030");
            DiamondText = DiamondText.Replace("{0}", BaseDataSys.ViewUser.monthCardDays.ToString());
            HotFlag.SetActive(false);
        }
        else
        {
            if (Conf.firstTimeMojo > 0)
            {
                DiamondText = LittleEmpire2.MultilanguageMgr.GetMutiText("text_889");
                DiamondText = DiamondText.Replace("{0}", Conf.firstTimeMojo.ToString());
                HotFlag.SetActive(true);
            }
            else
            {
                DiamondText = LittleEmpire2.MultilanguageMgr.GetMutiText("text_890");
                DiamondText = DiamondText.Replace("{0}", Conf.eachTimeMojo.ToString());
                HotFlag.SetActive(false);
            }
        }

        Diamond.text = DiamondText;
        // Types 1 and 3 overwrite the amount text set above and show GoHot and the Info button.
        // With days left, the text is text_918 with the day count; without, the text is formatted
        // with monthCardDayCount into {0} and mojoPerDay into {1}.
        if (Conf.type == 1)
        {
            GoHot.SetActive(true);
            if (BaseDataSys.ViewUser.monthCardDays > 0)
            {
                Diamond.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_918").Replace("{0}", BaseDataSys.ViewUser.monthCardDays.ToString());
            }
            else
            {
                Diamond.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_893"), Conf.monthCardDayCount.ToString(), Conf.mojoPerDay);
            }

            Info.SetActive(true);
            // The config is read back from the clicked button's parent BuyDiamondItem one frame
            // after frame 302 is activated.
            UIEventListener.Get(Info.gameObject).onClick = delegate(GameObject go)
            {
                LittleEmpire2.App.Game.GUIFrameMgr.Active(302);
                LittleEmpire2.UnityEx.TimingExtension.ExecuteNextFrame(this, delegate()
                {
                    LittleEmpire2.GameLogic.UI.MonthCardFrame.Instance.CallWapperFunction("ShowMonthCardInfo", go.GetComponentInParent<BuyDiamondItem>().CurConf);
                });
            };
        }
        else if (Conf.type == 3)
        {
            GoHot.SetActive(true);
            if (BaseDataSys.ViewUser.monthCardLiteDays > 0)
            {
                Diamond.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_918").Replace("{0}", BaseDataSys.ViewUser.monthCardLiteDays.ToString());
            }
            else
            {
                Diamond.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_898");
                Diamond.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_898"), Conf.monthCardDayCount.ToString(), Conf.mojoPerDay);
            }

            Info.SetActive(true);
            UIEventListener.Get(Info.gameObject).onClick = delegate(GameObject go)
            {
                LittleEmpire2.App.Game.GUIFrameMgr.Active(302);
                LittleEmpire2.UnityEx.TimingExtension.ExecuteNextFrame(this, delegate()
                {
                    LittleEmpire2.GameLogic.UI.MonthCardFrame.Instance.CallWapperFunction("ShowMonthCardInfo", go.GetComponentInParent<BuyDiamondItem>().CurConf);
                });
            };
        }
        else
        {
            GoHot.SetActive(false);
            Info.SetActive(false);
        }

        // Assignment replaces any handler left by an earlier InitBuyDiamondItem call.
        UIEventListener.Get(gameObject).onClick = OnClickHandler;
    }

    public void OnClickPurchase()
    {
        string text = string.Empty;
        // Walks the card submethods in order, and position i picks CardTip[i]. For example, a
        // match at the third card gives text_5027. Submethod 14 is the exception: it picks a key
        // by DataSysUser.countryCode for six country codes and keeps scanning. A match beyond the
        // end of CardTip leaves text unchanged.
        for (int i = 0; i < UIUtils.AllPurchaseCards().Count; i++)
        {
            if (CurConf.paySubmethod == UIUtils.AllPurchaseCards()[i])
            {
                if (CurConf.paySubmethod == 14)
                {
                    if (DataSysUser.countryCode == "VN")
                    {
                        text = "text_5031";
                    }
                    else if (DataSysUser.countryCode == "TH")
                    {
                        text = "text_5032";
                    }
                    else if (DataSysUser.countryCode == "PH")
                    {
                        text = "text_5033";
                    }
                    else if (DataSysUser.countryCode == "ID")
                    {
                        text = "text_5034";
                    }
                    else if (DataSysUser.countryCode == "SG")
                    {
                        text = "text_5035";
                    }
                    else if (DataSysUser.countryCode == "MY")
                    {
                        text = "text_5036";
                    }
                }
                else if (i < CardTip.Count)
                {
                    text = CardTip[i];
                    break;
                }
            }
        }
        // Frame 1001 is deactivated after either answer. Only a confirm calls Purchase, and it
        // runs before the frame is closed.
        UICommon.ShowCommonPanelDlg(MultilanguageMgr.GetMutiText(text), delegate(bool confirm)
        {
            if (confirm)
            {
                Purchase();
                App.Game.GUIFrameMgr.DeActive(1001, false);
            }
            else
            {
                App.Game.GUIFrameMgr.DeActive(1001, false);
            }
        }, true);
    }

    void OnClickHandler(GameObject go)
    {
        // While the purchase button is visible the row itself does not buy, so card purchases go
        // through the confirmation in OnClickPurchase.
        if (null != BtnPurchase && BtnPurchase.activeSelf)
        {
            return;
        }
        Purchase();
    }

    private void Purchase()
    {
        //判断月卡是否满足条件
        DataSysUser BaseDataSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;

        bool isMonthCardCanChange = false;
        // serverOpenDay / 5 indexes loopRewards, so day 14 gives index 2. The flag becomes true
        // only when that config is a month card one and the user has not joined.
        if (LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.loopActivity)
        {
            int times = BaseDataSys.ViewUser.loopReward.serverOpenDay / 5;
            PBLoopRewardConf config = LittleEmpire2.App.Game.ConfigureMgr.Cfg.loopRewards[times];
            if (config != null && config.isMonthCard && BaseDataSys.ViewUser.loopReward.isJoin == false)
                isMonthCardCanChange = true;
        }

        // The checks run for every payMethod. A purchase is refused with text_1876 when more than
        // 5 days remain or buying is not allowed, unless isMonthCardCanChange is true. Type 3
        // tests monthCardLiteDays and CanBuyMonthLiteCard.
        if (CurConf.type == 1)
        {
            if ((BaseDataSys.ViewUser.monthCardDays > 5 || !BaseDataSys.CanBuyMonthCard))
            {
                if (isMonthCardCanChange == false)
                {
                    UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1876"), 0.0f);
                    return;
                }
            }
            LittleEmpire2.GameLogic.HttpMsgSender.HttpShopSender.BuyDiamondItem(CurConf);
        }
        else if (CurConf.type == 3)
        {
            if ((BaseDataSys.ViewUser.monthCardLiteDays > 5 || !BaseDataSys.CanBuyMonthLiteCard))
            {
                if (isMonthCardCanChange == false)
                {
                    UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1876"), 0.0f);
                    return;
                }
            }
            LittleEmpire2.GameLogic.HttpMsgSender.HttpShopSender.BuyDiamondItem(CurConf);
        }
        else
        {
            LittleEmpire2.GameLogic.HttpMsgSender.HttpShopSender.BuyDiamondItem(CurConf);
        }
    }
}
