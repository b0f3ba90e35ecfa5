/*
 * Shows one purchase option from a PBMojoPriceConf and starts its purchase when the row is
 * clicked. InitBuyDiamondItem fills in the name, icon, price and amount text, stores the config in
 * CurConf and hooks the row's click to OnClickHandler, so it must run before any click. Configs of
 * type 1 and type 3 also show the Info button. That button activates GUI frame 302 and, one frame
 * later, passes this config to MonthCardFrame. OnClickHandler may refuse a type 1 or type 3
 * purchase with a toast before it calls HttpShopSender.BuyDiamondItem.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using userconfigs;
using config;
using LittleEmpire2.UnityEx;

public class BuyDiamond2Item:MonoBehaviour {
	public UISprite Icon;
	public UISprite SpInfo;
	public UILabel Name;
	public UILabel Money;
	public UILabel Diamond;
	public GameObject HotFlag;
	public GameObject GoHot;
	public GameObject Info;
	/// <summary>
	/// Config from the last InitBuyDiamondItem call; both click handlers read it.
	/// </summary>
	private PBMojoPriceConf CurConf;

    public void InitBuyDiamondItem(PBMojoPriceConf Conf)
    {
        CurConf = Conf;
        Name.text = LittleEmpire2.MultilanguageMgr.GetMutiText(Conf.nameId);       
        Icon.spriteName = Conf.icon;

        // Sizes the icon to the sprite's own size in the atlas. A sprite that is missing from the
        // atlas keeps the current size.
        if (Icon.GetAtlasSprite() != null)
        {
            Icon.width = Icon.GetAtlasSprite().width;
            Icon.height = Icon.GetAtlasSprite().height;
        }   

        Money.text = ProductInfoManager.Instance.getProductPrice(CurConf);

        string DiamondText = "";
        // A positive firstTimeMojo shows text_889 with that amount and turns on the hot flag.
        // Otherwise the row shows text_890 with eachTimeMojo and no flag.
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
        Diamond.text = DiamondText;

        // For types 1 and 3 the amount text is replaced. When monthCardDays (type 1) or
        // monthCardLiteDays (type 3) is above zero, it shows text_918 with the day count;
        // otherwise it shows a fixed text.
        if (Conf.type == 1)
        {
            DataSysUser BaseDataSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            if (BaseDataSys.ViewUser.monthCardDays > 0)
            {
                Diamond.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_918").Replace("{0}", BaseDataSys.ViewUser.monthCardDays.ToString());
            }else
            {
                Diamond.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_893");
            }          
            
            Info.SetActive(true);

            // The handler reads the config from the clicked button's parent BuyDiamond2Item rather
            // than from a captured value. Its call into MonthCardFrame is deferred one frame after
            // Active(302).
            UIEventListener.Get(Info.gameObject).onClick = delegate(GameObject go)
            {
                LittleEmpire2.App.Game.GUIFrameMgr.Active(302);
                LittleEmpire2.UnityEx.TimingExtension.ExecuteNextFrame(this, delegate()
                {
                    LittleEmpire2.GameLogic.UI.MonthCardFrame.Instance.CallWapperFunction("ShowMonthCardInfo", go.GetComponentInParent<BuyDiamond2Item>().CurConf);
                });
            };
        }
        else if (Conf.type == 3)
        {
            DataSysUser BaseDataSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;

            if (BaseDataSys.ViewUser.monthCardLiteDays > 0)
            {
                Diamond.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_918").Replace("{0}", BaseDataSys.ViewUser.monthCardLiteDays.ToString());
            }
            else
            {
                Diamond.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_898");
            }            

            Info.SetActive(true);
            UIEventListener.Get(Info.gameObject).onClick = delegate(GameObject go)
            {
                LittleEmpire2.App.Game.GUIFrameMgr.Active(302);
                LittleEmpire2.UnityEx.TimingExtension.ExecuteNextFrame(this, delegate()
                {
                    LittleEmpire2.GameLogic.UI.MonthCardFrame.Instance.CallWapperFunction("ShowMonthCardInfo", go.GetComponentInParent<BuyDiamond2Item>().CurConf);
                });
            };
        }
        else
        {
            Info.SetActive(false);
        }

        // Assigning to onClick replaces any handler set earlier, so calling InitBuyDiamondItem
        // again does not stack handlers.
        UIEventListener.Get(gameObject).onClick = OnClickHandler;
    }

    void OnClickHandler(GameObject go)
    {
        //判断月卡是否满足条件
        DataSysUser BaseDataSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;

        bool isMonthCardCanChange = false;
        // isMonthCardCanChange can become true only while loopActivity is on. serverOpenDay / 5
        // indexes loopRewards, so day 12 gives index 2. That config must be a month card one, and
        // the user must not have joined.
        if (LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.loopActivity)
        {
            int times = BaseDataSys.ViewUser.loopReward.serverOpenDay / 5;
            PBLoopRewardConf config = LittleEmpire2.App.Game.ConfigureMgr.Cfg.loopRewards[times];
            if (config != null && config.isMonthCard && BaseDataSys.ViewUser.loopReward.isJoin == false)
                isMonthCardCanChange = true;
        }

        // Only payMethod 0 runs the checks; any other pay method buys straight away.
        if (CurConf.payMethod == 0)
        {
            if (CurConf.type == 1)
            {
                // A type 1 purchase is refused with text_1876 when more than 5 monthCardDays
                // remain or CanBuyMonthCard is false, unless isMonthCardCanChange is true. For
                // example, 6 days left blocks the purchase and 5 days allows it.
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
                // Type 3 applies the same limit of 5 to monthCardLiteDays and tests the same
                // CanBuyMonthCard flag.
                if ((BaseDataSys.ViewUser.monthCardLiteDays > 5 || !BaseDataSys.CanBuyMonthCard))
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
        else
        {
            LittleEmpire2.GameLogic.HttpMsgSender.HttpShopSender.BuyDiamondItem(CurConf);
        }
        
    }
	
	/// <summary>
	/// Copies the enabled state and six widget references from an XDataBuyDiamond2Item on the same
	/// GameObject, if one exists. HotFlag and GoHot keep their scene values.
	/// </summary>
	void Awake(){		
		XDataBuyDiamond2Item xDataBuyDiamond2Item = GetComponent<XDataBuyDiamond2Item>();
		if(xDataBuyDiamond2Item != null){
			enabled = xDataBuyDiamond2Item.enabled;	
			Icon = xDataBuyDiamond2Item.Icon;
			SpInfo = xDataBuyDiamond2Item.SpInfo;
			Name = xDataBuyDiamond2Item.Name;
			Money = xDataBuyDiamond2Item.Money;
			Diamond = xDataBuyDiamond2Item.Diamond;
			Info = xDataBuyDiamond2Item.Info;
		}
	}
}
