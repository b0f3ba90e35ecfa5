/*
 * One panel serves three shops: arena, alliance and crusade. Each Init method destroys the current
 * items, then clones BattleShopItemGO once per config entry under GridBattleShop, keyed by gid in
 * shopObjs. It passes each item the player's buy record for that gid, or null if there is none,
 * and shows the matching currency in Score. The Refresh methods reuse the built items and only
 * update the currency and each item's buy state. The arrow, wired in Start, scrolls the list down
 * one step per click within a limit based on the child count.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2.UnityEx;

public partial class ArenaShopFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Parent of all cloned items. Its parent must also hold a UIScrollView, which the Init methods
    /// reset.
    /// </summary>
    public UIGrid GridBattleShop;
    public UIScrollView ScrollView;
    public GameObject BattleShopItemGO;
    public UILabel Score;
    public UILabel Title;
    public UISprite Icon;
    public UISprite SpArrow;
    /// <summary>
    /// Maps gid to the item object. Dictionary.Add throws on a duplicate key, so ClearShopList must
    /// run before each rebuild and gids must be unique within one shop.
    /// </summary>
    public Dictionary<int, GameObject> shopObjs = new Dictionary<int, GameObject>();

	// Use this for initialization
	void Start ()
    {
        // The click handler is set in Start, so it uses whatever GridBattleShop and ScrollView
        // hold at that time.
        UIEventListener.Get(SpArrow.gameObject).onClick = delegate(GameObject go)
        {
            Vector3 offset = Vector3.zero;
            // Each click moves the panel up by 235 units.
            offset.y = 235f;
            int scount = GridBattleShop.GetChildList().Count;
            // Counts rows beyond the first two, at four items per row. For example, 20 children
            // give 20/4-2 = 3, and 7 children give 1-2 = -1, which is clamped to 0.
            int maxCount = scount / 4 - 2 > 0 ? scount / 4 - 2 : 0;
            // The move is allowed only if the target y stays under 240 per extra row. With
            // maxCount 3 the limit is 720, so from y=500 the target 735 is refused. With maxCount
            // 0, a panel at y=0 cannot move.
            if (ScrollView.panel.cachedTransform.localPosition.y + offset.y < 240 * maxCount)
            {
                // SpringPanel moves the panel toward the target with strength 5 instead of jumping
                // there.
                SpringPanel.Begin(ScrollView.panel.cachedGameObject, ScrollView.panel.cachedTransform.localPosition + offset, 5f);
            }
        };
	}

    /// <summary>
    /// Destroys every item built by the last Init call and empties the map so the next build can
    /// add the same gids again.
    /// </summary>
    private void ClearShopList()
    {
        foreach (GameObject go in shopObjs.Values)
        {
            GameObject.Destroy(go);
        }
        
        shopObjs.Clear();
    }

    void ArenaShopExchangeReq(int gid)
    {
        // Only sends the request. Any update after the exchange is left to the Refresh methods.
        LittleEmpire2.GameLogic.HttpMsgSender.HttpShopSender.BattleShopExchangeRequest(gid);
    }

    /// <summary>
    /// Used after an arena purchase: updates the arena score label and asks each built item to
    /// refresh its buy state.
    /// </summary>
    private void RefreshBuyBattleShopItem()
    {
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        Score.text = user.ViewUser.arena.score.ToString();
        foreach (KeyValuePair<int, GameObject> item in shopObjs)
        {
            GameObject obj = item.Value;
            // Objects that have already been destroyed compare equal to null in Unity and are
            // skipped.
            if (obj != null)
            {
                BattleShopItem battleShopItemWrapper = obj.GetComponent<BattleShopItem>();
                battleShopItemWrapper.RefreshBuyItem();
            }
        }
    }

    /// <summary>
    /// Same refresh as the arena version, but Score shows the alliance coin balance.
    /// </summary>
    private void RefreshBuyAllianceShopItem()
    {
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        Score.text = user.ViewUser.allianceMember.allianceCoin.ToString();
        foreach (KeyValuePair<int, GameObject> item in shopObjs)
        {
            GameObject obj = item.Value;
            if (obj != null)
            {
                BattleShopItem battleShopItemWrapper = obj.GetComponent<BattleShopItem>();
                battleShopItemWrapper.RefreshBuyItem();
            }
        }
    }

    /// <summary>
    /// Same refresh, but Score shows the crusade coin balance.
    /// </summary>
    private void RefreshBuyCrusadeShopItem()
    {
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        Score.text = user.ViewUser.crusadeCoin.ToString();
        foreach (KeyValuePair<int, GameObject> item in shopObjs)
        {
            GameObject obj = item.Value;
            if (obj != null)
            {
                BattleShopItem battleShopItemWrapper = obj.GetComponent<BattleShopItem>();
                battleShopItemWrapper.RefreshBuyItem();
            }
        }
    }

    /// <summary>
    /// Builds the arena shop with the arena medal icon. Every config entry becomes an item.
    /// </summary>
    private void InitShopItemList()
    {
        Icon.spriteName = "ui_common_icon_pvp_medal";  
        ClearShopList();
        Dictionary<int, config.PBArenaShopConf> dicBattleShop = LittleEmpire2.App.Game.ConfigureMgr.GetBattleShopDic();
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        // Turns the buy records into a lookup by gid. ToDictionary throws if two records share a
        // gid.
        Dictionary<int, view.PBViewUserBuyRecord> dicBattleShopBuy = user.ViewUser.buyRecord.ToDictionary(dic => dic.gid);
        foreach (KeyValuePair<int, config.PBArenaShopConf> orderDic in dicBattleShop)
        {
            config.PBArenaShopConf arenaShopConf = orderDic.Value;
            view.PBViewUserBuyRecord buyRecord = null;
            // A gid with no record gets null, which the item receives as "never bought".
            if (dicBattleShopBuy.ContainsKey(arenaShopConf.gid))
            {
                buyRecord = dicBattleShopBuy[arenaShopConf.gid];
            }
            GameObject obj = GameObject.Instantiate(BattleShopItemGO) as GameObject;
            obj.SetActive(true);
            obj.transform.parent = GridBattleShop.transform;
            obj.transform.ResetLocalTRS();
            shopObjs.Add(arenaShopConf.gid, obj);
            BattleShopItem battleShopItem = obj.GetComponent<BattleShopItem>();
            battleShopItem.InitBattleShopItem(arenaShopConf, buyRecord);
        }
        // The grid is laid out again and the scroll view reset so the list starts at the top.
        GridBattleShop.repositionNow = true;
        UIScrollView redScrollView = GridBattleShop.transform.parent.gameObject.GetComponent<UIScrollView>();
        redScrollView.ResetPosition();
        // If the player has no arena data, Score keeps the text left from the previous shop.
        if (user.ViewUser.arena != null)
        {
            Score.text = user.ViewUser.arena.score.ToString();
        }
    }

    //联盟积分商店
    private void InitAllianceShopItemList()
    {
        // Builds the alliance shop with the alliance icon.
        Icon.spriteName = "ui_common_icon_lianmeng"; 
        ClearShopList();
        Dictionary<int, config.PBAllianceShopConf> dicAllianceShop = LittleEmpire2.App.Game.ConfigureMgr.GetAllianceShopDic();
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        view.PBViewAllianceSimple viewAliiance = user.ViewUser.alliance.allianceSimple;
        Dictionary<int, view.PBViewUserBuyRecord> dicAllianceShopBuy = user.ViewUser.buyRecord.ToDictionary(dic => dic.gid);
        foreach (KeyValuePair<int, config.PBAllianceShopConf> orderDic in dicAllianceShop)
        {
            config.PBAllianceShopConf allianceShopConf = orderDic.Value;

            view.PBViewUserBuyRecord buyRecord = null;
            if (dicAllianceShopBuy.ContainsKey(allianceShopConf.gid))
            {
                buyRecord = dicAllianceShopBuy[allianceShopConf.gid];
            }

            // Only items whose required alliance level is at or below the alliance's level are
            // built. For example, an alliance at level 3 sees items that need levels 1 to 3.
            if (viewAliiance.level >= allianceShopConf.allianceLevel)
            {
                GameObject obj = GameObject.Instantiate(BattleShopItemGO) as GameObject;
                obj.SetActive(true);
                obj.transform.parent = GridBattleShop.transform;
                obj.transform.ResetLocalTRS();
                shopObjs.Add(allianceShopConf.gid, obj);
                BattleShopItem battleShopItem = obj.GetComponent<BattleShopItem>();
                battleShopItem.InitAllianceShopItem(allianceShopConf, buyRecord);
            }
        }
        GridBattleShop.repositionNow = true;
        UIScrollView redScrollView = GridBattleShop.transform.parent.gameObject.GetComponent<UIScrollView>();
        redScrollView.ResetPosition();
        // Without alliance membership data, Score shows "0".
        if (user.ViewUser.allianceMember != null)
        {
            Score.text = user.ViewUser.allianceMember.allianceCoin.ToString();
        }else
        {
            Score.text = "0";
        }
    }

    //远征商店
    private void InitWarShopItemList()
    {
        // The icon is not changed here, so the icon from the last shop built stays.
        ClearShopList();
        Dictionary<int, config.PBCrusadeShopConf> dicWarShop = LittleEmpire2.App.Game.ConfigureMgr.GetCrusadeShopDic();
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        Dictionary<int, view.PBViewUserBuyRecord> dicWarShopBuy = user.ViewUser.buyRecord.ToDictionary(dic => dic.gid);
        foreach (KeyValuePair<int, config.PBCrusadeShopConf> orderDic in dicWarShop)
        {
            config.PBCrusadeShopConf warShopConf = orderDic.Value;
            view.PBViewUserBuyRecord buyRecord = null;
            if (dicWarShopBuy.ContainsKey(warShopConf.gid))
            {
                buyRecord = dicWarShopBuy[warShopConf.gid];
            }
            GameObject obj = GameObject.Instantiate(BattleShopItemGO) as GameObject;
            obj.SetActive(true);
            obj.transform.parent = GridBattleShop.transform;
            obj.transform.ResetLocalTRS();
            shopObjs.Add(warShopConf.gid, obj);
            BattleShopItem battleShopItem = obj.GetComponent<BattleShopItem>();
            battleShopItem.InitWarShopItem(warShopConf, buyRecord);
        }
        GridBattleShop.repositionNow = true;
        UIScrollView redScrollView = GridBattleShop.transform.parent.gameObject.GetComponent<UIScrollView>();
        redScrollView.ResetPosition();
        // The presence of crusade data decides whether crusadeCoin is shown; otherwise Score shows
        // "0".
        if(user.ViewUser.crusade != null)
        {
            Score.text = user.ViewUser.crusadeCoin.ToString();
        }else
        {
            Score.text = "0";
        }
    }
}
