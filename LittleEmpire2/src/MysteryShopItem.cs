/*
 * Renders one goods slot that serves two shops. When MysteryShopFrame.Instance.IsGemShop is false
 * the slot reads the mystery shop config; otherwise it reads the crusade shop config.
 * InitiateByData picks InitItem or InitGemItem, which store the config row's gid and draw the
 * reward icon, price, stock and markers. The click handlers later look that row up again by gid,
 * either to show item details or to check the player's currency and send an upward exchange
 * message. Because the shop mode is read again on each click, it must stay the same between
 * filling a slot and clicking it.
 */
using System.Collections.Generic;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

public class MysteryShopItem : MonoBehaviour
{


    /// <summary>
    /// Stock shown in LabelAlreadyNum: NumberBuy (1) while the item can still be bought,
    /// NumberNotBuy (0) once it has been bought.
    /// </summary>
    public const int NumberBuy = 1;
    public const int NumberNotBuy = 0;

    public UISprite SpriteIcon;
    public UISprite SpriteIconFrame;
    public UISprite SpriteIconFrameBg;
    public UILabel LabelItemNum;
    public UILabel LabelDescription;
    public UILabel LabelItemName;
    public UILabel LabelAlreadyNum;
    public UILabel LabelNeedNum;
    public UIButton ButtonExchange;

    public GameObject SoulIcon;
    public GameObject FragIcon;

    #region five
    public GameObject ArtSide;
    public UISprite CostIcon;
    #endregion


    #region testing
    public UISprite SpMask;
    #endregion

    /// <summary>
    /// gid of the shop config row, not of the item it sells; the item's own gid is itemGid in that
    /// row.
    /// </summary>
    private int gid;

    /// <summary>
    /// Copies the enabled state and every widget reference from an XDataMysteryShopItem on the same
    /// object when one exists; otherwise the inspector values stay.
    /// </summary>
    void Awake()
    {
        XDataMysteryShopItem unit = this.gameObject.GetComponent<XDataMysteryShopItem>();

        if(unit != null)
        {
            enabled                = unit.enabled;
            
            SpriteIcon             = unit.SpriteIcon;
            SpriteIconFrame        = unit.SpriteIconFrame;
            SpriteIconFrameBg      = unit.SpriteIconFrameBg;
            LabelItemNum           = unit.LabelItemNum;
            LabelDescription       = unit.LabelDescription;
            LabelItemName          = unit.LabelItemName;
            LabelAlreadyNum        = unit.LabelAlreadyNum;
            LabelNeedNum           = unit.LabelNeedNum;
            ButtonExchange         = unit.ButtonExchange;
            SoulIcon               = unit.SoulIcon;
            FragIcon               = unit.FragIcon;
            ArtSide                = unit.ArtSide;
            CostIcon               = unit.CostIcon;
            SpMask                 = unit.SpMask;
        }
    }

    /// <summary>
    /// Resolves the shown item's gid and level from the config row. Equipment fragments open
    /// ArtifactAdventureListFrame, which is given the fragment config before it is activated. Every
    /// other item shows a tooltip.
    /// </summary>
    public void OnFrameIconClick(GameObject go)
    {
        int gid = 0;
        int level = 0;

        if (!MysteryShopFrame.Instance.IsGemShop)
        {
            PBMysteryShopConf itemConf = GetMysteryItemConf(this.gid);
            gid = itemConf.itemGid;
            level = itemConf.itemLevel;
        }
        else
        {
            PBCrusadeShopConf itemConf = GetCrusadeShopItemConf(this.gid);
            gid = itemConf.itemGid;
            level = itemConf.itemLevel;
        }

        if (((GlobalType)gid).IsEquipFragment())
        {
            PBEquipFragmentConf config = App.Game.ConfigureMgr.GetEquipFragmentConf(gid);
            LittleEmpire2.GameLogic.UI.LogicFrame.ArtifactAdventureListFrame frame = (LittleEmpire2.GameLogic.UI.LogicFrame.ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactAdventureListFrame);
            frame.SetEquipFragmentConfig(config);
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactAdventureListFrame);
        }
        else
        {
            UIUtils.OnIconClickShowTips(gid, level);
        }
    }

    /// <summary>
    /// Linear search of the mystery shop config that returns the first row with this gid, or null
    /// if none matches.
    /// </summary>
    PBMysteryShopConf GetMysteryItemConf(int gid)
    {

        List<PBMysteryShopConf> itemConfs = App.Game.ConfigureMgr.Cfg.mysteryShopConfs;
        foreach (PBMysteryShopConf itemConf in itemConfs)
        {
            if (itemConf.gid == gid)
            {
                return itemConf;
            }
        }

        return null;
    }

    /// <summary>
    /// Same linear search over the crusade shop config, first match or null.
    /// </summary>
    PBCrusadeShopConf GetCrusadeShopItemConf(int gid)
    {
        List<PBCrusadeShopConf> itemConfs = App.Game.ConfigureMgr.Cfg.crusadeShopConf;
        foreach (PBCrusadeShopConf itemConf in itemConfs)
        {
            if (itemConf.gid == gid)
            {
                return itemConf;
            }
        }

        return null;
    }

    /// <summary>
    /// Mystery shop rows with altarCount other than 0 need enough sacrificePoint. Rows with
    /// altarCount 0 need mojo when mojoCount is positive, and gold otherwise. A passing check
    /// stores gid on MysteryShopFrame and sends MysteryShopExchangeRequest upward; a failing one
    /// picks a message by shortfall. For example, altarCount 10 with sacrificePoint 4 fails the
    /// first two tests and reaches the altar message. The gem shop only compares crusadeCoin with
    /// scoreCount.
    /// </summary>
    public void OnExchangeButtonClick()
    {
        if (!MysteryShopFrame.Instance.IsGemShop)
        {
            PBMysteryShopConf itemConf = GetMysteryItemConf(this.gid);
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            if (dataUser.ViewUser.altar.sacrificePoint >= itemConf.altarCount && itemConf.altarCount != 0)
            {
                MysteryShopFrame.Instance.MysteryShopItemId = this.gid;
                LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(
                new GUISendUpwardsMsg(this.gameObject, "MysteryShopExchangeRequest", this.gid, 0));
            }
            else if ((itemConf.mojoCount > 0 && dataUser.ViewUser.mojo >= itemConf.mojoCount && itemConf.altarCount == 0) ||
                    (itemConf.mojoCount == 0 && dataUser.ViewUser.gold >= itemConf.goldCount && itemConf.altarCount == 0))
            {
                MysteryShopFrame.Instance.MysteryShopItemId = this.gid;
                LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(
                new GUISendUpwardsMsg(this.gameObject, "MysteryShopExchangeRequest", this.gid, 0));
            }
            else if (dataUser.ViewUser.altar.sacrificePoint < itemConf.altarCount)
            {
                UICommon.ShowMessageBox(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1664"));
            }
            else if (itemConf.mojoCount > 0 && dataUser.ViewUser.mojo < itemConf.mojoCount)
            {
                ShopFrame.Instance.DealInsufficientMojo();
            }
            else if (itemConf.mojoCount == 0 && dataUser.ViewUser.gold < itemConf.goldCount)
            {
                ShopFrame.Instance.DealInsufficientGold();
            }
        }
        else
        {        
            PBCrusadeShopConf itemConf = GetCrusadeShopItemConf(this.gid);
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            if (dataUser.ViewUser.crusadeCoin >= itemConf.scoreCount)
            {
                MysteryShopFrame.Instance.GemItemId = this.gid;
                LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(
                new GUISendUpwardsMsg(this.gameObject, "GemShopExchangeRequest", this.gid, 0));
            }
            else
            {
                UICommon.ShowMessageBox(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1665"));
            }
        }
    }

    /// <summary>
    /// Puts the slot into the bought state after an exchange: zero stock, button disabled, mask
    /// shown.
    /// </summary>
    public void RefreshBuyItem()
    {
        LabelAlreadyNum.text = NumberNotBuy.ToString();
        ButtonExchange.isEnabled = false;
        SpMask.gameObject.SetActive(true);
    }

    /// <summary>
    /// data must be an object[] holding the config row and an alreadyBought flag; the row type has
    /// to match the current shop mode.
    /// </summary>
    public void InitiateByData(System.Object data)
    {
        object[] datas = data as object[];
        if (!MysteryShopFrame.Instance.IsGemShop)
        {
            InitItem(datas[0] as PBMysteryShopConf, (bool)datas[1]);
        }
        else
        {
            InitGemItem(datas[0] as PBCrusadeShopConf, (bool)datas[1]);
        }
    }

    /// <summary>
    /// Gem shop variant: no level is set on the reward, the mask is left as it is, and the cost
    /// icon is always the expedition sprite.
    /// </summary>
    public void InitGemItem(PBCrusadeShopConf itemConf, bool alreadyBuy)
    {
        this.gid = itemConf.gid;
        LabelAlreadyNum.text = alreadyBuy == true ? NumberNotBuy.ToString() : NumberBuy.ToString();
        LabelNeedNum.text = itemConf.scoreCount.ToString();
        ButtonExchange.isEnabled = alreadyBuy == true ? false : true;

        // The PBViewReward is built so that SetIconFrame can draw the frame, icon, name, count and
        // description from it.
        PBViewReward viewReward = new PBViewReward();
        viewReward.type = itemConf.itemGid;
        viewReward.count = itemConf.itemCount;

        SoulIcon.SetActive(((GlobalType)itemConf.itemGid).IsHeroSoul());

        UIUtils.SetIconFrame(viewReward,
            SpriteIconFrame,
            SpriteIconFrameBg,
            SpriteIcon,
            LabelItemName,
            LabelItemNum,
            LabelDescription,
            null,
            null,
            null);

        EventDelegate.Add(ButtonExchange.onClick, OnExchangeButtonClick);
        UIEventListener.Get(SpriteIcon.gameObject).onClick = this.OnFrameIconClick;
        // The side marker appears only for artifacts or artifact fragments whose artifact config
        // has type 3.
        if (((GlobalType)itemConf.itemGid).IsArtifact() || ((GlobalType)itemConf.itemGid).IsArtifactFragment())
        {
            PBArtifactConf Articonf = App.Game.ConfigureMgr.GetArtifactConf(itemConf.itemGid );
            if (Articonf.type == 3)
            {
                this.ArtSide.SetActive(true);
            }
            else
            {
                this.ArtSide.SetActive(false);
            }
        }
        else
        {
            this.ArtSide.SetActive(false);
        }

        // Any of the four fragment kinds shows the fragment badge.
        if (((GlobalType)itemConf.itemGid).IsEquipFragment() ||
            ((GlobalType)itemConf.itemGid).IsArtifactFragment() ||
            ((GlobalType)itemConf.itemGid).IsGemFragment() ||
            ((GlobalType)itemConf.itemGid).IsFormationFragment())
        {
            FragIcon.SetActive(true);
        }
        else
        {
            FragIcon.SetActive(false);
        }

        CostIcon.spriteName = "ui_common_icon_expedition";
    }

    public void InitItem(PBMysteryShopConf itemConf, bool alreadyBuy)
    {
        this.gid = itemConf.gid;
        LabelAlreadyNum.text = alreadyBuy == true ? NumberNotBuy.ToString() : NumberBuy.ToString();
        ButtonExchange.isEnabled = alreadyBuy == true ? false : true;
        // The mask covers items that have already been bought.
        SpMask.gameObject.SetActive(alreadyBuy);

        PBViewReward viewReward = new PBViewReward();
        viewReward.type = itemConf.itemGid;
        viewReward.count = itemConf.itemCount;
        viewReward.level = itemConf.itemLevel;
        // The price currency follows the order altar, then mojo, then gold. For example,
        // altarCount 0, mojoCount 30 and goldCount 500 show the mojo icon and "30".
        if (itemConf.altarCount > 0)
        {
            CostIcon.spriteName = "ui_common_icon_hero_medal";
            LabelNeedNum.text = itemConf.altarCount.ToString();
        }
        else if (itemConf.mojoCount > 0)
        {
            CostIcon.spriteName = "ui_common_icon_mojo";
            LabelNeedNum.text = itemConf.mojoCount.ToString();
        }
        else
        {
            CostIcon.spriteName = "ui_common_icon_money";
            LabelNeedNum.text = itemConf.goldCount.ToString();
        }


        // Sets the icon's UV rect offset to zero before SetIconFrame draws the new icon.
        SpriteIcon.ChangeUVRectOffset(0, 0, 0, 0);

        SoulIcon.SetActive( ((GlobalType)itemConf.itemGid).IsHeroSoul());

        UIUtils.SetIconFrame(viewReward,
            SpriteIconFrame,
            SpriteIconFrameBg,
            SpriteIcon,
            LabelItemName,
            LabelItemNum,
            LabelDescription,
            null,
            null,
            null);

        // The exchange button and the icon tap are wired here, after this.gid has been set for the
        // handlers to read.
        EventDelegate.Add(ButtonExchange.onClick, OnExchangeButtonClick);
        UIEventListener.Get(SpriteIcon.gameObject).onClick = this.OnFrameIconClick;
        if (((GlobalType)itemConf.itemGid).IsArtifact() || ((GlobalType)itemConf.itemGid).IsArtifactFragment())
        {
            PBArtifactConf Articonf = App.Game.ConfigureMgr.GetArtifactConf(itemConf.itemGid );
            if (Articonf.type == 3)
            {
                this.ArtSide.SetActive(true);
            }
            else
            {
                this.ArtSide.SetActive(false);
            }
        }
        else
        {
            this.ArtSide.SetActive(false);
        }

        if (((GlobalType)itemConf.itemGid).IsEquipFragment() ||
            ((GlobalType)itemConf.itemGid).IsArtifactFragment() ||
            ((GlobalType)itemConf.itemGid).IsGemFragment() ||
            ((GlobalType)itemConf.itemGid).IsFormationFragment())
        {
            FragIcon.SetActive(true);
        }
        else
        {
             FragIcon.SetActive(false);
         }
   }
}
