/*
 * Fills one shop row for the arena shop, the alliance shop or the crusade shop, and handles its
 * exchange and icon clicks. The frame calls InitBattleShopItem, InitAllianceShopItem or
 * InitWarShopItem first. Each one stores the entry's gid, shows the price and the item icon, works
 * out how many purchases are left, and wires both click handlers. Later, the click handlers and
 * RefreshBuyItem read ArenaShopFrame.Instance.ShopType (1, 2 or 3) to pick which config table and
 * which currency the stored gid belongs to.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using view;
using DataSysUser = LittleEmpire2.GameLogic.DataSystem.DataSysUser;

public class BattleShopItem : MonoBehaviour
{
    public UISprite SpriteIcon;
    public UISprite SpriteIconFrame;
    public UISprite SpriteIconFrameBg;
    public UILabel LabelItemNum;
    public UILabel LabelDescription;
    public UILabel LabelItemName;
    public UILabel LabelAlreadyNum;
    public UILabel LabelNeedNum;
    public GameObject HeroLevel;
    public UILabel LabelHeroLevel;
    public UILabel LabelHL;
    public UISprite CoinIcon;
    public GameObject GOShowExchangeCount;
    public UIButton ButtonExchange;

    public GameObject ArtSide;

    public GameObject SoulIcon;

    /// <summary>
    /// Shop config id of the row, set by whichever Init method ran last. OnFrameIconClick,
    /// OnExchangeButtonClick and RefreshBuyItem all look the entry up by it, so they need an Init
    /// call first.
    /// </summary>
    int gid;

    public GameObject CanInLay;


    /// <summary>
    /// When a sibling XDataBattleShopItem exists, its enabled flag and widget references replace
    /// the ones assigned in the inspector. This happens before any Init method touches the widgets.
    /// </summary>
    void Awake()
    {
        XDataBattleShopItem xDataBattleShopItem = GetComponent<XDataBattleShopItem>();
        if (xDataBattleShopItem != null)
        {
            this.enabled = xDataBattleShopItem.enabled;
            this.SpriteIcon = xDataBattleShopItem.SpriteIcon;
            this.SpriteIconFrame = xDataBattleShopItem.SpriteIconFrame;
            this.SpriteIconFrameBg = xDataBattleShopItem.SpriteIconFrameBg;
            this.LabelItemNum = xDataBattleShopItem.LabelItemNum;
            this.LabelDescription = xDataBattleShopItem.LabelDescription;
            this.LabelItemName = xDataBattleShopItem.LabelItemName;
            this.LabelAlreadyNum = xDataBattleShopItem.LabelAlreadyNum;
            this.LabelNeedNum = xDataBattleShopItem.LabelNeedNum;
            this.HeroLevel = xDataBattleShopItem.HeroLevel;
            this.LabelHeroLevel = xDataBattleShopItem.LabelHeroLevel;
            this.LabelHL = xDataBattleShopItem.LabelHL;
            this.CoinIcon = xDataBattleShopItem.CoinIcon;
            this.GOShowExchangeCount = xDataBattleShopItem.GOShowExchangeCount;
            this.ButtonExchange = xDataBattleShopItem.ButtonExchange;
            this.ArtSide = xDataBattleShopItem.ArtSide;
            this.SoulIcon = xDataBattleShopItem.SoulIcon;
            this.CanInLay = xDataBattleShopItem.CanInLay;
        }
    }

    void OnFrameIconClick(GameObject go)
    {
        // ShopType 1 shows tips with the item's configured level. Type 2 passes level 0, and type
        // 3 shows nothing.
        if (ArenaShopFrame.Instance.ShopType == 1)
        {
            PBArenaShopConf battleShopItemConf = App.Game.ConfigureMgr.GetBattleShopItem(gid);
            UIUtils.OnIconClickShowTips(battleShopItemConf.itemGid, battleShopItemConf.itemLevel);
        }
        else if (ArenaShopFrame.Instance.ShopType == 2)
        {
            PBAllianceShopConf itemConf = App.Game.ConfigureMgr.GetAllianceShopItem(gid);
            UIUtils.OnIconClickShowTips(itemConf.itemGid, 0);
        }
        else if (ArenaShopFrame.Instance.ShopType == 3)
        {

        }
    }

    public void OnExchangeButtonClick(GameObject go)
    {
        // Arena purchases are checked in order: first the arena score against scoreCount, then the
        // player's level against userLevel. Only if both pass is the request sent.
        if (ArenaShopFrame.Instance.ShopType == 1)
        {
            DataSysUser userDataSys = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
            PBArenaShopConf battleShopItemConf = App.Game.ConfigureMgr.GetBattleShopItem(gid);
            if (userDataSys.ViewUser.arena.score >= battleShopItemConf.scoreCount)
            {
                if (userDataSys.ViewUser.level >= battleShopItemConf.userLevel)
                {
                    // The gid is stored on BattleListFrame before the message goes out, so that
                    // the code handling the request can find out which entry was bought.
                    BattleListFrame.Instance.BattleShopItemId = gid;
                    // The exchange is not sent over HTTP from here. A GUISendUpwardsMsg named
                    // "ArenaShopExchangeReq" carries the gid up from this object.
                    App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(gameObject, "ArenaShopExchangeReq",
                        gid));
                }
                else
                {
                    // The level shown is the configured one plus one; for example, userLevel 9
                    // produces 10 in the message.
                    UICommon.ShowMessageBox(string.Format(MultilanguageMgr.GetMutiText("text_192"),
                        battleShopItemConf.userLevel + 1));
                }
            }
            else
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_668"));
            }
        }
        else if (ArenaShopFrame.Instance.ShopType == 2)
        {
            DataSysUser userDataSys = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
            PBAllianceShopConf itemConf = App.Game.ConfigureMgr.GetAllianceShopItem(gid);
            // A player with no alliance membership gets the same toast as one short of coins,
            // because the null check is done first in the same condition.
            if (userDataSys.ViewUser.allianceMember != null &&
                userDataSys.ViewUser.allianceMember.allianceCoin >= itemConf.scoreCount)
            {
                LittleEmpire2.GameLogic.HttpMsgSender.HttpShopSender.AllianceShopExchangeRequest(gid);
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1274"));
            }
        }
        else if (ArenaShopFrame.Instance.ShopType == 3)
        {
            DataSysUser userDataSys = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
            PBCrusadeShopConf itemConf = App.Game.ConfigureMgr.GetCrusadeShopItem(gid);
            // The crusade branch checks crusade for null but compares crusadeCoin, which sits
            // directly on ViewUser.
            if (userDataSys.ViewUser.crusade != null && userDataSys.ViewUser.crusadeCoin >= itemConf.scoreCount)
            {
                LittleEmpire2.GameLogic.HttpMsgSender.HttpShopSender.AllianceShopExchangeRequest(gid);
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1274"));
            }
        }
    }

    /// <summary>
    /// Updates only the remaining-count label and button for this row, from the user's buy records.
    /// The scan stops at the first record whose gid matches. If no record matches, nothing changes.
    /// </summary>
    public void RefreshBuyItem()
    {
        var userDataSys = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;
        List<PBViewUserBuyRecord> buyRecord = userDataSys.ViewUser.buyRecord;
        for (int i = 0; i < buyRecord.Count; i++)
        {
            var record = buyRecord[i];
            if (record.gid == gid)
            {
                // The int-gid overloads are used here, so the config entry is fetched again by gid
                // rather than kept from Init.
                if (ArenaShopFrame.Instance.ShopType == 1)
                {
                    SetAlreadyBuyCount(record, gid);
                }
                else if (ArenaShopFrame.Instance.ShopType == 2)
                {
                    SetAllianceAlreadyBuyCount(record, gid);
                }
                else if (ArenaShopFrame.Instance.ShopType == 3)
                {
                    SetWarAlreadyBuyCount(record, gid);
                }
                break;
            }
        }
    }

    void SetAlreadyBuyCount(PBViewUserBuyRecord buyRecord, int shopItemGid)
    {
        SetAlreadyBuyCount(buyRecord, App.Game.ConfigureMgr.GetBattleShopItem(shopItemGid));
    }

    /// <summary>
    /// A missing record counts as zero purchases. A total limit takes precedence over a daily
    /// limit. For example, totalQuantity 5 with totalCount 3 leaves 2 and the button stays enabled;
    /// totalCount 5 leaves 0 and disables it. With neither limit, the remaining count is
    /// int.MaxValue and the limit caption is hidden.
    /// </summary>
    void SetAlreadyBuyCount(PBViewUserBuyRecord buyRecord, PBArenaShopConf conf)
    {
        if (buyRecord == null)
        {
            buyRecord = new PBViewUserBuyRecord();
            buyRecord.totalCount = 0;
            buyRecord.dailyCount = 0;
        }

        int alreadyCount = 0;
        if (conf.totalQuantity > 0)
        {
            // If the record exceeds the limit, the result is negative; the comparison below then
            // disables the button as well.
            alreadyCount = conf.totalQuantity - buyRecord.totalCount;
            GOShowExchangeCount.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_917");
            GOShowExchangeCount.SetActive(true);
        }
        else if (conf.dailyQuantity > 0)
        {
            alreadyCount = conf.dailyQuantity - buyRecord.dailyCount;
            GOShowExchangeCount.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_643");
            GOShowExchangeCount.SetActive(true);
        }
        else
        {
            alreadyCount = int.MaxValue;
            GOShowExchangeCount.SetActive(false);
        }

        LabelAlreadyNum.text = alreadyCount.ToString();
        // Any result of zero or less turns the exchange button off. It stays clickable only while
        // at least one purchase remains.
        ButtonExchange.isEnabled = alreadyCount > 0;
    }

    public void InitBattleShopItem(PBArenaShopConf itemConf, PBViewUserBuyRecord buyRecord)
    {
        // The gid must be stored before the listeners below are wired, because both handlers read
        // it.
        this.gid = itemConf.gid;
        LabelNeedNum.text = itemConf.scoreCount.ToString();

        var userDataSys = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;

        if (userDataSys.ViewUser.level > itemConf.userLevel)
        {
            LabelHL.gameObject.SetActive(false);
        }
        else
        {
            LabelHL.gameObject.SetActive(false);
        }

        HeroLevel.SetActive(false);

        // Uses the conf overload, so the config passed in drives the count rather than a fresh
        // lookup.
        SetAlreadyBuyCount(buyRecord, itemConf);

        // Only arena rewards carry itemLevel. The alliance and crusade rows build the reward from
        // type and count only.
        PBViewReward pbViewReward = new PBViewReward();
        pbViewReward.type = itemConf.itemGid;
        pbViewReward.count = itemConf.itemCount;
        pbViewReward.level = itemConf.itemLevel;

        SoulIcon.SetActive(((GlobalType) itemConf.itemGid).IsHeroSoul());

        UIUtils.SetIconFrame(pbViewReward, SpriteIconFrame, SpriteIconFrameBg, SpriteIcon, LabelItemName, LabelItemNum,
            LabelDescription);
        // Assigning with = replaces any earlier handler, so calling Init again on a reused row
        // does not stack clicks.
        UIEventListener.Get(ButtonExchange.gameObject).onClick = OnExchangeButtonClick;
        UIEventListener.Get(SpriteIconFrame.gameObject).onClick = OnFrameIconClick;

        // ArtSide is hidden for anything other than artifacts and artifact fragments. For those
        // two it is left in whatever state it already has.
        if (((GlobalType) itemConf.itemGid).IsArtifact() || ((GlobalType) itemConf.itemGid).IsArtifactFragment())
        {
        }
        else
        {
            ArtSide.SetActive(false);
        }
    }

    /// <summary>
    /// Same as the arena setup, but there is no level check and no item level, the currency icon is
    /// swapped to the alliance sprite, and ArtSide is set explicitly both ways.
    /// </summary>
    public void InitAllianceShopItem(PBAllianceShopConf itemConf, PBViewUserBuyRecord buyRecord)
    {
        this.gid = itemConf.gid;
        LabelNeedNum.text = itemConf.scoreCount.ToString();

        var userDataSys = App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSysUser;

        HeroLevel.SetActive(false);

        // Overrides the coin sprite used for the price. A row reused for another shop keeps this
        // sprite unless something resets it.
        CoinIcon.spriteName = "ui_common_icon_lianmeng";

        SetAllianceAlreadyBuyCount(buyRecord, itemConf);

        PBViewReward pbViewReward = new PBViewReward();
        pbViewReward.type = itemConf.itemGid;
        pbViewReward.count = itemConf.itemCount;

        SoulIcon.SetActive(((GlobalType) itemConf.itemGid).IsHeroSoul());

        UIUtils.SetIconFrame(pbViewReward, SpriteIconFrame, SpriteIconFrameBg, SpriteIcon, LabelItemName, LabelItemNum,
            LabelDescription);
        UIEventListener.Get(ButtonExchange.gameObject).onClick = OnExchangeButtonClick;
        UIEventListener.Get(SpriteIconFrame.gameObject).onClick = OnFrameIconClick;

        if (((GlobalType)itemConf.itemGid).IsArtifact() || ((GlobalType)itemConf.itemGid).IsArtifactFragment())
        {
            ArtSide.SetActive(true);
        }
        else
        {
            ArtSide.SetActive(false);
        }
    }

    /// <summary>
    /// Sets up a crusade row with the same steps as the alliance one, but uses
    /// SetWarAlreadyBuyCount for the purchase count.
    /// </summary>
    public void InitWarShopItem(PBCrusadeShopConf itemConf, PBViewUserBuyRecord buyRecord)
    {
        this.gid = itemConf.gid;
        LabelNeedNum.text = itemConf.scoreCount.ToString();

        HeroLevel.SetActive(false);

        SetWarAlreadyBuyCount(buyRecord, itemConf);

        PBViewReward pbViewReward = new PBViewReward();
        pbViewReward.type = itemConf.itemGid;
        pbViewReward.count = itemConf.itemCount;

        SoulIcon.SetActive(((GlobalType)itemConf.itemGid).IsHeroSoul());

        UIUtils.SetIconFrame(pbViewReward, SpriteIconFrame, SpriteIconFrameBg, SpriteIcon, LabelItemName, LabelItemNum,
            LabelDescription);
        UIEventListener.Get(ButtonExchange.gameObject).onClick = OnExchangeButtonClick;
        UIEventListener.Get(SpriteIconFrame.gameObject).onClick = OnFrameIconClick;

        if (((GlobalType)itemConf.itemGid).IsArtifact() || ((GlobalType)itemConf.itemGid).IsArtifactFragment())
        {
        }
        else
        {
            ArtSide.SetActive(false);
        }
    }

    void SetWarAlreadyBuyCount(PBViewUserBuyRecord buyRecord, int shopItemGid)
    {
        SetWarAlreadyBuyCount(buyRecord, App.Game.ConfigureMgr.GetCrusadeShopItem(shopItemGid));
    }

    void SetWarAlreadyBuyCount(PBViewUserBuyRecord buyRecord, PBCrusadeShopConf conf)
    {
        if (buyRecord == null)
        {
            buyRecord = new PBViewUserBuyRecord();
            buyRecord.totalCount = 0;
            buyRecord.dailyCount = 0;
        }

        int alreadyCount = 0;

        LabelAlreadyNum.text = alreadyCount.ToString();
        ButtonExchange.isEnabled = alreadyCount > 0;
    }


    void SetAllianceAlreadyBuyCount(PBViewUserBuyRecord buyRecord, int shopItemGid)
    {
        SetAllianceAlreadyBuyCount(buyRecord, App.Game.ConfigureMgr.GetAllianceShopItem(shopItemGid));
    }

    /// <summary>
    /// Only a daily limit applies in the alliance shop. For example, dailyQuantity 3 with
    /// dailyCount 1 leaves 2. Without a daily limit the count is int.MaxValue and the caption is
    /// hidden.
    /// </summary>
    void SetAllianceAlreadyBuyCount(PBViewUserBuyRecord buyRecord, PBAllianceShopConf conf)
    {
        if (buyRecord == null)
        {
            buyRecord = new PBViewUserBuyRecord();
            buyRecord.totalCount = 0;
            buyRecord.dailyCount = 0;
        }

        int alreadyCount = 0;
        if (conf.dailyQuantity > 0)
        {
            alreadyCount = conf.dailyQuantity - buyRecord.dailyCount;
            GOShowExchangeCount.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_643");
            GOShowExchangeCount.SetActive(true);
        }
        else
        {
            alreadyCount = int.MaxValue;
            GOShowExchangeCount.SetActive(false);
        }

        LabelAlreadyNum.text = alreadyCount.ToString();
        ButtonExchange.isEnabled = alreadyCount > 0;
    }

}
