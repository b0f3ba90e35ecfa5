/*
 * Runs the arena battle list screen. Update refreshes the reward countdown, score and rank every
 * tenth frame. The Add and Init methods instantiate prefabs into the opponent, top-list and shop
 * grids and record each copy in a dictionary, so the matching Clear method can destroy them all
 * later. Ranks are stored zero-based and shown one-based. Awake can replace every reference with
 * the one held by an XData component.
 */
using config;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BattleListFrameWrapper : MonoBehaviour
{
    public UILabel RewardTime;

    public UILabel Score;

    public UILabel No;

    public UILabel Cost;

    public GameObject Grid;

    public GameObject BattleItemObj;

    public GameObject TopGrid;

    public GameObject TopItem;

    /// <summary>
    /// Maps each opponent entry to its row so ClearBattleList can destroy every row; adding the
    /// same info twice makes Add throw.
    /// </summary>
    public Dictionary<BattleItemInfo, GameObject> Objs = new Dictionary<BattleItemInfo, GameObject>();

    public Dictionary<TopListItemInfo, GameObject> TopObjs = new Dictionary<TopListItemInfo, GameObject>();

    public UIGrid GridBattleShop;

    public GameObject BattleShopItemGO;

    /// <summary>
    /// Shop rows keyed by shop config gid; a repeated gid makes Add throw in InitShopItemList.
    /// </summary>
    public Dictionary<int, GameObject> shopObjs = new Dictionary<int, GameObject>();

    public UILabel RefreshNeedGem;

    public UILabel Power;

    public GameObject RefreshBtn;

    public GameObject MysteriousShop;

    /// <summary>
    /// Power rank of the player's own entry, taken in AddBattleItem.
    /// </summary>
    private int SelfPower;

    private void Update()
    {
        // Refreshes only on every tenth frame. rank 0 is shown as "1". Score and rank are skipped
        // while the arena view is null.
        if (Time.frameCount % 10 == 0)
        {
            DataSysBattleList dataSysBattleList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_BATTLELIST) as DataSysBattleList;
            RewardTime.text = SysUtil.SecToStr(dataSysBattleList.RewardLeftTime);
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            if (dataSysUser.ViewUser.arena != null)
            {
                Score.text = dataSysUser.ViewUser.arena.score.ToString();
                No.text = (dataSysUser.ViewUser.arena.rank + 1).ToString();
            }
        }
    }

    private void SetSelfInfo()
    {
    }

    /// <summary>
    /// Destroys every row and then empties the map, so a rebuild starts from nothing.
    /// </summary>
    private void ClearBattleList()
    {
        if (Objs.Count == 0)
        {
            return;
        }
        foreach (GameObject value in Objs.Values)
        {
            UnityEngine.Object.Destroy(value);
        }
        Objs.Clear();
    }

    private void ClearShopList()
    {
        if (shopObjs.Count == 0)
        {
            return;
        }
        foreach (GameObject value in shopObjs.Values)
        {
            UnityEngine.Object.Destroy(value);
        }
        shopObjs.Clear();
    }

    private void ClearTopList()
    {
        if (TopObjs.Count == 0)
        {
            return;
        }
        foreach (GameObject value in TopObjs.Values)
        {
            UnityEngine.Object.Destroy(value);
        }
        TopObjs.Clear();
    }

    private void ArenaShopExchangeReq(int gid)
    {
        HttpShopSender.BattleShopExchangeRequest(gid);
    }

    private void ShowRefreshBtn(bool Show)
    {
        if (Show)
        {
            RefreshBtn.SetActive(value: true);
        }
        else
        {
            RefreshBtn.SetActive(value: false);
        }
    }

    /// <summary>
    /// Rebuilds the shop with one item per shop config. Each item is paired with the user's buy
    /// record of the same gid, or with null if the user has none. ToDictionary throws if two buy
    /// records share a gid.
    /// </summary>
    private void InitShopItemList()
    {
        ClearShopList();
        Dictionary<int, config.PBArenaShopConf> battleShopDic = App.Game.ConfigureMgr.GetBattleShopDic();
        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        Dictionary<int, view.PBViewUserBuyRecord> buyRecords = dataSysUser.ViewUser.buyRecord.ToDictionary((view.PBViewUserBuyRecord dic) => dic.gid);
        foreach (KeyValuePair<int, PBArenaShopConf> item in battleShopDic)
        {
            PBArenaShopConf shopConf = item.Value;
            view.PBViewUserBuyRecord buyRecord = null;
            if (buyRecords.ContainsKey(shopConf.gid))
            {
                buyRecord = buyRecords[shopConf.gid];
            }
            GameObject shopItemObj = UnityEngine.Object.Instantiate<GameObject>(BattleShopItemGO);
            shopItemObj.SetActive(value: true);
            shopItemObj.transform.parent = GridBattleShop.transform;
            shopItemObj.transform.ResetLocalTRS();
            shopObjs.Add(shopConf.gid, shopItemObj);
            BattleShopItem shopItem = shopItemObj.GetComponent<BattleShopItem>();
            shopItem.InitBattleShopItem(shopConf, buyRecord);
        }
        // Repositions the grid and resets the scroll view, which is the grid's parent, after all
        // items are added.
        GridBattleShop.repositionNow = true;
        UIScrollView scrollView = GridBattleShop.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

    private void AddTopItem(TopListItemInfo Info)
    {
        GameObject topItem = UnityEngine.Object.Instantiate<GameObject>(TopItem);
        topItem.SetActive(value: true);
        topItem.transform.parent = TopGrid.transform;
        topItem.transform.localPosition = Vector3.zero;
        topItem.transform.localScale = Vector3.one;
        // RequireReceiver makes Unity log an error if no component on the row handles
        // InitTopItemInfo.
        topItem.SendMessage("InitTopItemInfo", Info, SendMessageOptions.RequireReceiver);
        TopObjs.Add(Info, topItem);
    }

    /// <summary>
    /// Call this after adding top items so the grid lays them out and the scroll view returns to
    /// its start.
    /// </summary>
    private void ResetTopItem()
    {
        UIGrid grid = TopGrid.GetComponent<UIGrid>();
        grid.repositionNow = true;
        UIScrollView scrollView = TopGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// Adds one opponent row. The row marked Self also fills the score and rank labels, SelfPower
    /// and the frame's MyIndex.
    /// </summary>
    private void AddBattleItem(BattleItemInfo Info)
    {
        GameObject battleItem = UnityEngine.Object.Instantiate<GameObject>(BattleItemObj);
        battleItem.SetActive(value: true);
        battleItem.transform.parent = Grid.transform;
        battleItem.transform.localPosition = Vector3.zero;
        battleItem.transform.localScale = Vector3.one;
        battleItem.SendMessage("InitBattleItemInfo", Info, SendMessageOptions.RequireReceiver);
        Objs.Add(Info, battleItem);
        if (Info.Self)
        {
            Score.text = Info.Opponent.pvpRank.score.ToString();
            No.text = (Info.Opponent.pvpRank.rank + 1).ToString();
            SelfPower = Info.Opponent.powerRank;
            BattleListFrame.Instance.MyIndex = Info.Index;
        }
    }

    /// <summary>
    /// Call this after adding battle items so the grid lays them out and the scroll view returns to
    /// its start.
    /// </summary>
    private void ResetBattleItem()
    {
        UIGrid grid = Grid.GetComponent<UIGrid>();
        grid.repositionNow = true;
        UIScrollView scrollView = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

    private void SetCost()
    {
        string mutiText = MultilanguageMgr.GetMutiText("text_688");
        // Fills the "{0}" placeholder in the text with 2.
        mutiText = mutiText.Replace("{0}", 2.ToString());
        Cost.text = mutiText;
        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // Today's refresh cost, as the refresh's dialog reads it: the entry for today's refresh
        // count, or the last one once the count passes the end of the list.
        List<int> refreshMojo = App.Game.ConfigureMgr.Cfg.globalConf.arenaRefreshMojo;
        // For example, with costs [10, 20, 50] and a count of 5, min(5, 2) picks 50, while a count
        // of 0 picks 10. The list needs at least one entry.
        RefreshNeedGem.text = refreshMojo[Mathf.Min(dataSysUser.ViewUser.arena.dailyRefreshCount, refreshMojo.Count - 1)].ToString();
        Power.text = string.Empty;
        // A bestRank of -1 leaves the label empty; otherwise it shows bestRank + 1.
        if (dataSysUser.ViewUser.arena.bestRank != -1)
        {
            Power.text = (dataSysUser.ViewUser.arena.bestRank + 1).ToString();
        }
    }

    private void Awake()
    {
        // When an XData component is present, its references and enabled flag replace the
        // inspector values.
        XDataBattleListFrameWrapper xData = GetComponent<XDataBattleListFrameWrapper>();
        if (xData != null)
        {
            this.enabled = xData.enabled;
            RewardTime = xData.RewardTime;
            Score = xData.Score;
            No = xData.No;
            Cost = xData.Cost;
            Grid = xData.Grid;
            BattleItemObj = xData.BattleItemObj;
            TopGrid = xData.TopGrid;
            TopItem = xData.TopItem;
            // Takes over the XData xData's shop dictionary as well, so both share the same
            // instance.
            shopObjs = xData.shopObjs;
            GridBattleShop = xData.GridBattleShop;
            BattleShopItemGO = xData.BattleShopItemGO;
            RefreshNeedGem = xData.RefreshNeedGem;
            Power = xData.Power;
            RefreshBtn = xData.RefreshBtn;
            MysteriousShop = xData.MysteriousShop;
        }
    }
}
