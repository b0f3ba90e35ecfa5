/*
 * Shows one wish shop item's details and lets the player either wish for it or buy it.
 * InitWishItemInfo fills the labels from a WishShopItemInfo and keeps that item in ShopItemInfo,
 * which OnWish and OnBuy later send to the server, so it has to run before either button works.
 * The displayed data comes from the item (icon, prices, discount, currency), the player's
 * inventory and the user data system (vip level, wishes left). Successful responses close this
 * frame and refresh the activity frame. Awake copies the widget references from a sibling XData
 * component when one is present.
 */
using System;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.GameLogic;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;

public class WishItemInfoFrameWrapper : MonoBehaviour
{
	// Start & Update
	public GameObject WishItem;
	public UILabel Desc;
	public UILabel OriPrice;
	public UILabel CurPrice;
	public GameObject HighCutoffGo;
	public UILabel HighCutOff;
	public GameObject LowCutoffGo;
	public UILabel LowCutOff;
	public UILabel LeftTimes;
	public UISprite Coin1;
	public UISprite Coin2;
	public UILabel CurItemCount;
	/// <summary>
	/// Set only by InitWishItemInfo; OnWish sends it as the chosen item and OnBuy reads its IsGold
	/// and Price.
	/// </summary>
	WishShopItemInfo ShopItemInfo;
    public UILabel Vip;
	void Start()
	{
	}

	void Update()
	{
	}

	void InitWishItemInfo(WishShopItemInfo Wi)
	{

        // 数据
		ShopItemInfo = Wi;
		int Gid = Wi.Gid;
		int Count = Wi.Count;
		int CurC = Wi.Price;
		int OriC = Wi.OrignPrice;

        // 物品icon
		LotteryItem BitemUI = WishItem.GetComponent<LotteryItem>();
		BitemUI.RefreshItemByGid(Wi.Gid, 0, Wi.Count, -1);
		

        // 拥有个数
		int CurItem = GameLogicUtil.GetItemCount((GlobalType)Wi.Gid);
		CurItemCount.text = MultilanguageMgr.GetMutiText("text_524").Replace("{0}",CurItem.ToString());

        // 原价
		OriPrice.text = OriC.ToString();
		CurPrice.text = CurC.ToString();

        //l 打折率
		HighCutoffGo.SetActive(true);
		LowCutoffGo.SetActive(false);
		// The ratio is truncated to tenths: price 65 of 100 gives 6, shown in the low-discount
		// style; above 7 (8 or 9) it uses the high style. An original price of 0 makes this
		// division undefined.
		int offNum = (int)((((float)CurC / OriC) * 10));
		if(offNum > 7)
		{
			HighCutoffGo.SetActive(true);
			LowCutoffGo.SetActive(false);
			HighCutOff.text = MultilanguageMgr.GetMutiText("text_2498").Replace("{0}",offNum.ToString());
		}
		else
		{
			HighCutoffGo.SetActive(false);
			LowCutoffGo.SetActive(true);
			LowCutOff.text = MultilanguageMgr.GetMutiText("text_2498").Replace("{0}",offNum.ToString());
		}

        // 墨币或者金币
		if(Wi.IsGold != 0)
		{
			Coin1.spriteName = "ui_common_icon_money";
			Coin2.spriteName = "ui_common_icon_money";
		}
		else
		{
			Coin1.spriteName = "ui_common_icon_mojo";
			Coin2.spriteName = "ui_common_icon_mojo";
		}

		// A reward with only its type set to the item id is built so the shared reward-description
		// helper can give the item's description.
		view.PBViewReward PReward = new view.PBViewReward();
		PReward.type = (int)Wi.Gid;
		Desc.text = UIUtils.GetRewardDesc(PReward);


		DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		int viplevel = user.ViewUser.vip.vipLevel;
		Vip.text = (viplevel + 1).ToString();
		// The wish allowance is indexed by the 0-based vip level, minus the purchases already
		// made.
		int CanUsetime = App.Game.ConfigureMgr.Cfg.vipConf[viplevel].wishingCount - user.ViewUser.wishShopItems.buyCount;
		LeftTimes.text = CanUsetime .ToString();
	}

	void OnWish()
	{
		// No local check comes before the wish request; if the server reports failure, nothing
		// happens and the frame stays open.
		HttpActivitySender.SendWishShopSelectItemMessage(ShopItemInfo,(req,res)=>
		{
			if(res.wishShopSelectItem.commonResponse.success)
			{
                // The wish path also refreshes the activity icon, which the buy path below does
                // not do.
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.WishItemInfoFrame);
				ActivityFrame.Instance.Refresh();
				ActivityFrame.Instance.CallWapperFunction("RefreshActivityIcon", false);
				UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2502", null), 0f);
			}
		});

	}

	void OnBuy()
	{
		DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

		// The balance check is only a client-side gate; on failure the shop frame handles the
		// shortfall and no request is sent.
		if(ShopItemInfo.IsGold != 0)
		{
			if(user.ViewUser.gold < ShopItemInfo.Price)
			{
				ShopFrame.Instance.DealInsufficientGold();
			}
			else
			{
				// The gold and mojo branches send the same buy request and handle the reply in the
				// same way; they differ only in the balance compared and the shortfall handler
				// called.
				HttpActivitySender.SendWishShopBuyItemMessage(ShopItemInfo,(req,res)=>
				{
					if(res.wishShopBuyItem.commonResponse.success)
					{
                        App.Game.GUIFrameMgr.DeActive(GUIFrameID.WishItemInfoFrame);
						ActivityFrame.Instance.Refresh();
						UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_820", null), 0f);
					}
				});
			}
		}
		else
		{
			if(user.ViewUser.mojo < ShopItemInfo.Price)
			{
				ShopFrame.Instance.DealInsufficientMojo();
			}
			else
			{
				HttpActivitySender.SendWishShopBuyItemMessage(ShopItemInfo,(req,res)=>
				{
					if(res.wishShopBuyItem.commonResponse.success)
					{
                        App.Game.GUIFrameMgr.DeActive(GUIFrameID.WishItemInfoFrame);
						ActivityFrame.Instance.Refresh();
						UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_820", null), 0f);
					}
				});
			}
		}
	}

	void CloseWishItemInfo()
	{
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.WishItemInfoFrame);

	}
    
	void Awake()
	{
		// ShopItemInfo is not among the copied fields, so a frame is empty until InitWishItemInfo
		// is given an item.
		XDataWishItemInfoFrameWrapper _XDataWishItemInfoFrameWrapper = GetComponent<XDataWishItemInfoFrameWrapper>();
		if (_XDataWishItemInfoFrameWrapper != null)
		{
			this.enabled = _XDataWishItemInfoFrameWrapper.enabled;
			
			WishItem = _XDataWishItemInfoFrameWrapper.WishItem;
			Desc = _XDataWishItemInfoFrameWrapper.Desc;
			OriPrice = _XDataWishItemInfoFrameWrapper.OriPrice;
			CurPrice = _XDataWishItemInfoFrameWrapper.CurPrice;
			HighCutoffGo = _XDataWishItemInfoFrameWrapper.HighCutoffGo;
			HighCutOff = _XDataWishItemInfoFrameWrapper.HighCutoff;
			LowCutoffGo = _XDataWishItemInfoFrameWrapper.LowCutoffGo;
			LowCutOff = _XDataWishItemInfoFrameWrapper.LowCutOff;
			LeftTimes = _XDataWishItemInfoFrameWrapper.LeftTimes;
			Coin1 = _XDataWishItemInfoFrameWrapper.Coin1;
			Coin2 = _XDataWishItemInfoFrameWrapper.Coin2;
			CurItemCount = _XDataWishItemInfoFrameWrapper.CurItemCount;
            Vip = _XDataWishItemInfoFrameWrapper.Vip;
		}
	}
}
