/*
 * Fills one shop list entry from a ShopItemInfo: a store item when ConfStore is set, otherwise a
 * VIP gift bag from ConfVip. InitiateByData clears the entry with Clean and passes it to one of
 * two fillers. Each filler sets labels, icons and quality colors and assigns the buy button's
 * click handler. A store purchase checks the buy count left from ShopFrame, then opens the stamina
 * dialog or sends BuyShopItemMsg. A VIP purchase uses GetBuyType to pick a bought, locked or
 * buyable state, calls HttpShopSender, and fills the entry again on success. Awake copies the
 * widget references from an XDataShopItem on the same object when one exists.
 */
using LittleEmpire2;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Network;
using System;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using view;

public class ShopItem : MonoBehaviour
{
    /// <summary>
    /// Limited Description label
    /// </summary>
    public UILabel BuyCount;

	public UILabel BuyInfo;
    public GameObject ClickIcon;
    public GameObject GoBtnBuy;
    public UILabel LabBuyStatus;

    /// <summary>
    /// Item Description label
    /// </summary>
    public UILabel Desc;

	public UITable TableGold;
	public GameObject GoGoldLabel;
	public GameObject GoDiscountLable;

    /// <summary>
    /// The data this entry shows; the click handlers read it when clicked, not when they are
    /// assigned.
    /// </summary>
    public ShopItemInfo Info;

    /// <summary>
    /// limit times left
    /// </summary>
    public UILabel LeftBuyTimes;

    public UILabel labelItemCost;
    public GameObject nameLabel;
    public GameObject textureUI;
    public UISprite BackIcon;
    public UISprite FrmIcon;

    public UITable TableGifts;
    public GameObject GoPrefabGift;
	public UILabel LabVipLevel;

    /// <summary>
    /// Resets text and sprites between fills. Removing the gift children keeps a second VIP fill
    /// from stacking duplicate reward items; the name, price labels and button state are left to
    /// the fillers.
    /// </summary>
    void Clean()
    {
        BuyCount.text = string.Empty;
        BuyInfo.text = string.Empty;
        Desc.text = string.Empty;
        LeftBuyTimes.text = string.Empty;
        TableGifts.gameObject.RemoveAllChildren();
		LabVipLevel.text = string.Empty;
        BackIcon.spriteName = string.Empty;
        FrmIcon.spriteName = string.Empty;
    }

    /// <summary>
    /// Tips open only for store entries; VIP gift items get their own click handlers in
    /// OnVipDataInit.
    /// </summary>
    void OnIconClick(GameObject go)
    {
        if (Info.ConfStore != null)
        {
            UIUtils.OnIconClickShowTips(Info.ConfStore.itemGid, Info.ConfStore.goodsLevel);
        }
    }


    /// <summary>
    /// Takes an untyped object that must be a ShopItemInfo, or the cast throws. ConfStore wins over
    /// ConfVip, and with neither set the entry is only cleared.
    /// </summary>
    void InitiateByData(object data)
    {

        Info = (ShopItemInfo)data;
        Clean();
        if(Info.ConfStore!=null)
        {
            OnStoreDataInit();
        }
        else if(Info.ConfVip !=null)
        {
            OnVipDataInit();
        }

    }

    /// <summary>
    /// store data init
    /// </summary>
    void OnStoreDataInit()
    {
        UILabel tempLabel;

        // Store entries hide the status and discount labels and show only the single computed mojo
        // cost.
        LabBuyStatus.gameObject.SetActive(false);
		GoDiscountLable.SetActive (false);
		TableGold.Reposition();
		UILabel goldLabel = GoGoldLabel.GetComponent<UILabel>();
		goldLabel.text = GetCost(Info.ConfStore.itemGid).ToString ();

        tempLabel = BuyCount.GetComponent<UILabel>();
        tempLabel.text = string.Empty;



        // The braces only group the block; tempLabel is now the times-left label.
        tempLabel = LeftBuyTimes.GetComponent<UILabel>();
        {
            BackIcon.atlas = UIUtils.UICommonAtlas;
            BackIcon.spriteName = "ui_common_item_bg_flash";

            BuyInfo.text = MultilanguageMgr.GetMutiText("text_1732");
            // A dailyQuantity of 0 hides the buy-limit caption and leaves the count empty;
            // otherwise the count comes from ShopFrame.GetMaxBuyNumber.
            if (Info.ConfStore.dailyQuantity == 0)
            {
                BuyInfo.gameObject.SetActive(false);
                tempLabel.text = string.Empty;
            }
            else
            {
                BuyInfo.gameObject.SetActive(true);
                tempLabel.text = ShopFrame.Instance.GetMaxBuyNumber(Info.ConfStore.itemGid).ToString();
            }
        }

        UISprite texture = textureUI.GetComponent<UISprite>();
        UIEventListener.Get(ClickIcon).onClick = OnIconClick;
        // The gid is cast to GlobalType to choose the icon sprite.
        texture.SetSpriteNameByGlobalType((GlobalType)Info.ConfStore.itemGid);

        // Items, gems and equipment each take name, description and quality from their own config
        // table, and the description field differs per table (descId, description, information). A
        // missing equipment config shows a message box and leaves the texts empty.
        if (DataSysUser.IsItem(Info.ConfStore.itemGid))
        {
            var conf = App.Game.ConfigureMgr.GetItemConf(Info.ConfStore.itemGid);
            Desc.text = MultilanguageMgr.GetMutiText(conf.descId);

            tempLabel = nameLabel.GetComponent<UILabel>();
            tempLabel.text = MultilanguageMgr.GetMutiText(conf.nameId);

            BackIcon.color = UIUtils.GetQualityColor(conf.quality);
            FrmIcon.spriteName = UIUtils.GetSpriteNameByQuality(conf.quality);
        }
        else if (DataSysUser.IsGem(Info.ConfStore.itemGid))
        {
            var conf = App.Game.ConfigureMgr.GetGemConf(Info.ConfStore.itemGid);
            Desc.text = MultilanguageMgr.GetMutiText(conf.description);

            tempLabel = nameLabel.GetComponent<UILabel>();
            tempLabel.text = MultilanguageMgr.GetMutiText(conf.nameId);

            BackIcon.color = UIUtils.GetQualityColor(conf.quality);
            FrmIcon.spriteName = UIUtils.GetSpriteNameByQuality(conf.quality);
        }
        else if (DataSysUser.IsEquip(Info.ConfStore.itemGid))
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(Info.ConfStore.itemGid);
            if (conf != null)
            {
                Desc.text = MultilanguageMgr.GetMutiText(conf.information);

                tempLabel = nameLabel.GetComponent<UILabel>();
                tempLabel.text = MultilanguageMgr.GetMutiText(conf.nameId);

                BackIcon.color = UIUtils.GetQualityColor(conf.quality);
                FrmIcon.spriteName = UIUtils.GetSpriteNameByQuality(conf.quality);
            }
            else
            {
                UICommon.ShowMessageBox("ConfEuqip is null");
            }
        }

        // The button is shown and enabled again because an earlier VIP fill on this object can
        // leave it hidden and disabled.
        GoBtnBuy.GetComponent<UIButton>().gameObject.SetActive(true);
        GoBtnBuy.GetComponent<UIButton>().SetStatus(true);

        // 购买事件
        UIEventListener.Get(GoBtnBuy.GetComponent<UIButton>().gameObject).onClick = btn =>
        {
            // Read from Info at click time, so filling the entry with new data changes what this
            // handler buys.
            var itemGid = Info.ConfStore.itemGid;


            // No purchases left: below max VIP, a dialog shows the daily buy count (0 with no
            // record) and opens the diamond shop on confirm; at max VIP only a message box
            // appears. Nothing is bought in either case.
            if (ShopFrame.Instance.GetMaxBuyNumber(itemGid) <= 0)
            {
                var userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
                if (userData.ViewUser.vip.vipLevel < App.Game.ConfigureMgr.Cfg.globalConf.maxVipLevel)
                {
                    var shopData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
                    var buyRecord = shopData.GetBuyRecord(itemGid);
                    var dailyCount = buyRecord != null ? buyRecord.dailyCount : 0;
                    UICommon.ShowCommonDlg(string.Format(MultilanguageMgr.GetMutiText("text_1863"),dailyCount), confirm =>
                    {
                        if (confirm)
                        {
                            UIUtils.ShowBuyDiamondFrame();
                        }
                    });
                }
                else
                {
                    UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_577"));
                }

                return;
            }

            // Stamina goods use their own dialog; any other good is bought by sending
            // BuyShopItemMsg with the gid and this entry's list index through the GUI message
            // manager.
            if (UICommon.IsBuyStaminDlg(itemGid))
            {
                UICommon.ShopShowBuyStaminaDlg(itemGid);
            }
            else
            {
                var msg = new BuyShopItemMsg("BuyShopItemMsg");
                msg.Id = itemGid;
                msg.Index = Info.Index;
                App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
            }
        };
    }

    void OnVipDataInit()
    {
        DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // VIP bags show both giftBagPrice and giftBagHighPrice, the second in the discount label.
        GoDiscountLable.SetActive (true);
		GoGoldLabel.SetActive (true);
        LabBuyStatus.gameObject.SetActive(false);
		UILabel goldLabel = GoGoldLabel.GetComponent<UILabel>();
		goldLabel.text = Info.ConfVip.giftBagPrice.ToString ();
		UILabel discountLabel = GoDiscountLable.GetComponent<UILabel> ();
		discountLabel.text = Info.ConfVip.giftBagHighPrice.ToString ();
		// The gold table is laid out one frame later through ExecuteNextFrame, after both price
		// labels are set and active.
		this.ExecuteNextFrame (() => {
			TableGold.Reposition();
		});
        // Each gift reward becomes a GoPrefabGift instance under TableGifts. The header and button
        // setup also sits inside this loop and runs once per reward; it takes its atlases from the
        // current LotteryItem, and with no rewards it does not run at all.
        for (var i = 0; i < Info.ConfVip.giftRewards.Count; i++)
        {
            var goLotteryItem = GameObject.Instantiate(GoPrefabGift) as GameObject;
            goLotteryItem.SetActive(true);
            var lotteryItem = goLotteryItem.GetComponent<LotteryItem>();

            lotteryItem.RefreshItemByGid(Info.ConfVip.giftRewards[i].type, Info.ConfVip.giftRewards[i].level, Info.ConfVip.giftRewards[i].count, -1);
            UIEventListener.Get(lotteryItem.gameObject).onClick = (go) =>
            {
                // Reads the reward from the clicked object, so each handler shows tips for its own
                // item.
                UIUtils.OnIconClickShowTips(go.GetComponent<LotteryItem>().Reward.type);
            };

            lotteryItem.gameObject.AddToParent(TableGifts.gameObject, true);
            
            var iconSprite = textureUI.GetComponent<UISprite>();
            iconSprite.atlas = lotteryItem.ItemAtlas;
            iconSprite.spriteName = Info.ConfVip.vipRewardIcon;
            BackIcon.atlas = lotteryItem.AtlasUI;
            BackIcon.spriteName = "ui_panel_frame_border3";
            BackIcon.color = Color.white;
            FrmIcon.spriteName = string.Empty;

            nameLabel.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText(Info.ConfVip.giftBagNameId);
            // The level is shown one higher, so a bag with vipLevel 2 reads "VIP3"; the same +1
            // goes into text_1418 below.
            LabVipLevel.text = string.Format("VIP{0}",Info.ConfVip.vipLevel+1);
            BuyInfo.text = MultilanguageMgr.GetMutiText("text_1859");
            LeftBuyTimes.text = string.Empty;
            // GetBuyType 2 means this bag's level is in the user's bought list: the buy button is
            // hidden and the bought status shown.
            if (GetBuyType(Info.ConfVip.vipLevel) == 2)
            {
                BuyInfo.gameObject.SetActive(false);
				LabVipLevel.gameObject.SetActive(false);
                GoBtnBuy.GetComponent<UIButton>().SetStatus(false);
                GoBtnBuy.GetComponent<UIButton>().gameObject.SetActive(false);
                LabBuyStatus.gameObject.SetActive(true);
            }
            else if (Info.ConfVip.vipLevel > UserData.ViewUser.vip.vipLevel)
            {
                // Reached when the bag's level is above the user's VIP level. For example, a user
                // at VIP 3 viewing a level-5 bag: the click asks for confirmation, closes
                // VipInfoFrame either way, and opens the diamond shop only on confirm.
                BuyInfo.gameObject.SetActive(true);
				LabVipLevel.gameObject.SetActive(true);
                GoBtnBuy.GetComponent<UIButton>().gameObject.SetActive(true);
                GoBtnBuy.GetComponent<UIButton>().SetStatus(true);
                GoBtnBuy.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_452");

                UIEventListener.Get(GoBtnBuy.GetComponent<UIButton>().gameObject).onClick = btn =>
                {
					var vipData = Info.ConfVip;
                    var shopVipText = MultilanguageMgr.GetMutiText("text_1418");
                    shopVipText = shopVipText.Replace("{0}", (vipData.vipLevel + 1).ToString());
                    UICommon.ShowCommonDlg(shopVipText, confirm =>
                    {
                        App.Game.GUIFrameMgr.DeActive(GUIFrameID.VipInfoFrame);
                        if (confirm)
                        {
                            UIUtils.ShowBuyDiamondFrame();
                        }
                    });
                };
            }
            else
            {
                BuyInfo.gameObject.SetActive(true);
				LabVipLevel.gameObject.SetActive(true);
                GoBtnBuy.GetComponent<UIButton>().gameObject.SetActive(true);
                GoBtnBuy.GetComponent<UIButton>().SetStatus(true);
                GoBtnBuy.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_452");
                UIEventListener.Get(GoBtnBuy.GetComponent<UIButton>().gameObject).onClick = btn =>
                {
					var vipData = Info.ConfVip;
                    // Checked again at click time, since the bought list can change after the
                    // handler was assigned.
                    if (GetBuyType(vipData.vipLevel) != 2)
                    {
                        if (UserData.ViewUser.mojo < vipData.giftBagPrice)
                        {
                            ShopFrame.Instance.DealInsufficientMojo();
                        }
                        else
                        {
                            HttpShopSender.SendBuyVipReward(vipData.vipLevel, (msgReq, msgRsp) =>
                            {
                                // The response is used only while ShopFrame is open and the server
                                // reports success; InitiateByData then rebuilds this entry from
                                // the same Info before the reward frame shows the returned
                                // rewards.
                                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ShopFrame) && msgRsp.buyVipReward.commonResponse.success)
                                {
                                    InitiateByData(Info);
                                    var rewardFrame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
                                    rewardFrame.Rewards = msgRsp.buyVipReward.response.reward;
                                    App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
                                }
                            });
                        }
                    }
                };
            }
        }
        // Tells the NGUI table to lay out the gift items on its next update.
        TableGifts.repositionNow = true;
    }

    /// <summary>
    /// Mojo cost of one unit, as computed by DataSysShop.CalSingleShopItemMojo.
    /// </summary>
    int GetCost(int shopItemGid)
	{
        DataSysShop dataSysShop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
        return dataSysShop.CalSingleShopItemMojo(shopItemGid);
    }

    /// <summary>
    /// Returns 0 when the user's VIP level is below level, 1 when it is reached, and 2 when level
    /// is in buyRewardLevel; 2 overrides the others. For example, a VIP 4 user with buyRewardLevel
    /// [2] gets 1 for level 3, 2 for level 2 and 0 for level 5.
    /// </summary>
    int GetBuyType(int level)
    {
        var buyType = 0;
        DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        if (UserData.ViewUser.vip.vipLevel >= level)
        {
            buyType = 1;
        }

        for (var i = 0; i < UserData.ViewUser.vip.buyRewardLevel.Count; ++i)
        {
            if (level == UserData.ViewUser.vip.buyRewardLevel[i])
            {
                buyType = 2;
            }
        }
        return buyType;
    }


    /// <summary>
    /// When an XDataShopItem is on the same object, its enabled flag and each widget reference
    /// replace the inspector values; Info is not copied.
    /// </summary>
    void Awake()
    {
        XDataShopItem DataItem = this.gameObject.GetComponent<XDataShopItem>();
        if (DataItem != null)
        {
            this.enabled = DataItem.enabled;
			this.BuyCount = DataItem.BuyCount ;
			this.BuyInfo = DataItem.BuyInfo ;
            this.GoBtnBuy = DataItem.GoBtnBuy;
            this.LabBuyStatus = DataItem.LabBuyStatus;
            this.ClickIcon = DataItem.ClickIcon;
            this.Desc = DataItem.Desc ; 
			this.TableGold = DataItem.TableGold;
			this.GoGoldLabel = DataItem.GoGoldLabel;
			this.GoDiscountLable = DataItem.GoDiscountLable;
			this.LeftBuyTimes = DataItem.LeftBuyTimes ; 
            this.labelItemCost = DataItem.labelItemCost;
            this.nameLabel = DataItem.nameLabel;
            this.textureUI = DataItem.textureUI;
            this.BackIcon = DataItem.BackIcon;
            this.FrmIcon = DataItem.FrmIcon;
            this.TableGifts = DataItem.TableGifts;
            this.GoPrefabGift = DataItem.GoPrefabGift;
			this.LabVipLevel = DataItem.LabVipLevel;
        }
    }

}
