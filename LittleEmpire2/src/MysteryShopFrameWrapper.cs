/*
 * Drives one shop frame that serves two shops, picked by MysteryShopFrame.Instance.IsGemShop: the
 * mystery shop, paid with altar sacrifice points, and the crusade shop, paid with crusade coins.
 * InitMysteryShop picks the mode and sets the cost icon. It schedules the matching list rebuild a
 * tenth of a second later and shows the next refresh hour. Each rebuild joins the user's shop item
 * ids with the config entries by gid and spawns one MysteryShopItem copy per matched id into
 * GridMysteryShop. It then binds each child, by index, to its config and bought flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using config;
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using System;
using UnityEngine;

public class MysteryShopFrameWrapper : MonoBehaviour
{
    //add ui--begin 
    public UILabel LabelNumValue;
    public UILabel LabelItemValue;
    public UILabel LabelRefreshTime;
    public UILabel LabelRefreshCount;
    public GameObject BtnRefresh;
    public GameObject MysteryShopItem;
    public UILabel Title;
    public UIGrid GridMysteryShop;

    public InfiniteListPopulator listPopulator;

    public UISprite CostIcon;
    public GameObject GoTicket;

    public List<GameObject> CrusadeItemObjs = new List<GameObject>();
    
    //add ui--end
    private float mysteryShopRefreshRemains = 0.0f;

    /// <summary>
    /// Takes widget references from the XDataMysteryShopFrameWrapper on the same object when one
    /// exists. Fields it does not copy, such as LabelItemValue, Title and LabelRefreshCount, keep
    /// whatever they already held.
    /// </summary>
    void Awake()
    {
        XDataMysteryShopFrameWrapper wrapper = GetComponent<XDataMysteryShopFrameWrapper>();
        if (wrapper != null)
        {
            enabled = wrapper.enabled;
            LabelNumValue = wrapper.LabelNumValue;
            LabelRefreshTime = wrapper.LabelRefreshTime;
            BtnRefresh = wrapper.BtnRefresh;
            MysteryShopItem = wrapper.MysteryShopItem;
            GridMysteryShop = wrapper.GridMysteryShop;
            // Reuses an InfiniteListPopulator already on the referenced object and adds one only
            // when none is there, so the object never ends up with two.
            if (wrapper.listPopulator != null)
            {
                listPopulator = wrapper.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (listPopulator == null)
                {
                    listPopulator = wrapper.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            } 
            CostIcon = wrapper.CostIcon;
            GoTicket = wrapper.GoTicket;
        }
    }

    /// <summary>
    /// In both modes the server's next refresh time, in milliseconds, is cut to whole seconds,
    /// turned into local time and shown as an hour.
    /// </summary>
    public void SetRefreshTime()
    {
        var dataShop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
        var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        if (!MysteryShopFrame.Instance.IsGemShop)
        {
            var remainTime = (dataShop.MysteryShopRefreshTime > 0.0f) ? dataShop
                .MysteryShopRefreshTime : 0.0f;
            var UpdateTime = StampToDateTime((userData.ViewUser.mysteryItem.nextRefreshTime / 1000).ToString());
            SetRefreshTimer(UpdateTime);
        }
        else
        {
            var remainTime = (dataShop.GemShopRefreshTime > 0.0f) ? dataShop.GemShopRefreshTime : 0.0f;           
            var UpdateTime = StampToDateTime((userData.ViewUser.crusadeShop.nextRefreshTime / 1000).ToString());
            SetRefreshTimer(UpdateTime);
        }
    }

    /// <summary>
    /// Treats the string as whole seconds since the Unix epoch, taken in local time. Appending
    /// seven zeros multiplies by 10,000,000, which turns seconds into TimeSpan ticks of 100 ns. For
    /// example, "5400" becomes 54,000,000,000 ticks, which is 1.5 hours after the epoch. long.Parse
    /// throws on a non-numeric string.
    /// </summary>
    System.DateTime StampToDateTime(string timeStamp)
    {
        System.DateTime dateTimeStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); //当地时区
        long lTime = long.Parse(timeStamp + "0000000");
        System.TimeSpan toNow = new System.TimeSpan(lTime); //直接使用里面的刻度
        return dateTimeStart.Add(toNow);
    }      

    /// <summary>
    /// Shows only the hour and drops the minutes, so a refresh at 14:45 displays as "14:00".
    /// </summary>
    void SetRefreshTimer(System.DateTime UpdateTime)
    {
            var hour = UpdateTime.Hour;
            LabelRefreshTime.text = string.Format("{0}:00", hour);
        
    }

    /// <summary>
    /// Stores the item's index in the current mode's shop list. IndexOf gives -1 when the id is not
    /// in the list.
    /// </summary>
    void RememberPosition(int ItemId)
    {
        if(!MysteryShopFrame.Instance.IsGemShop)
        {
            var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            List<int> totalItemList = userData.ViewUser.mysteryItem.mysteryShopItem;
            rememberPos = totalItemList.IndexOf(ItemId);
        }
        else
        {
            var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            List<int> totalItemList = userData.ViewUser.crusadeShop.shopItem;
            rememberPos = totalItemList.IndexOf(ItemId);

        }
    }

    /// <summary>
    /// The position is recorded before the request is sent, so it already matches the item being
    /// exchanged.
    /// </summary>
    void MysteryShopExchangeRequest(int mysteryItemId)
    {
        RememberPosition(mysteryItemId);
        HttpShopSender.MysteryShopExchangeRequest(mysteryItemId);

    }
    void GemShopExchangeRequest(int gemItemId)
    {
        RememberPosition(gemItemId);
        HttpShopSender.CrusadeShopExchangeRequest(gemItemId);
    }

    int rememberPos = -1;

    /// <summary>
    /// Rebuilds the mystery shop grid. Ids without a config entry are skipped in the same loop that
    /// creates children, so dataList index i always lines up with the i-th spawned child.
    /// ToDictionary throws if two configs share a gid.
    /// </summary>
    public void RefreshTotal()
    {
        GameObjectExtension.RemoveAllChildren(GridMysteryShop.gameObject);
        ShowRefreshTips();
        var mysteryShopConfs = App.Game.ConfigureMgr.Cfg.mysteryShopConfs;
        Dictionary<int, PBMysteryShopConf> dicMysteryConfs = mysteryShopConfs.ToDictionary(conf => conf.gid);
        var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        LabelNumValue.text = userData.ViewUser.altar.sacrificePoint.ToString();

        List<int> totalItemList = userData.ViewUser.mysteryItem.mysteryShopItem;
        List<int> buyedItemList = userData.ViewUser.mysteryItem.mysteryBuyItem;

        ArrayList dataList = new ArrayList();

        for (int i = 0; i < totalItemList.Count; ++i)
        {
            int itemId = totalItemList[i];
            if (!dicMysteryConfs.ContainsKey(itemId))
            {
                continue;
            }
            PBMysteryShopConf conf = dicMysteryConfs[itemId];

            bool isBuyed = buyedItemList.Contains(itemId);
            object[] args = new object[] { conf, isBuyed };
            dataList.Add(args);
            //add ui--begin
            GameObject go = Instantiate(MysteryShopItem);

            var xdMyStery = go.GetComponent<XDataMysteryShopItem>();
            xdMyStery.gameObject.SetActive(true);
            xdMyStery.gameObject.AddToParent(GridMysteryShop.gameObject);
            //add ui--end
        }
         

        for (int i = 0; i < dataList.Count; i++)
        {
            // Binding uses GetChild(i), so it relies on the grid holding only the children spawned
            // above, in that order.
            GridMysteryShop.GetChild(i).gameObject.GetComponent<MysteryShopItem>().InitiateByData(dataList[i]);
        }
        GridMysteryShop.Reposition();

    }

    /// <summary>
    /// Destroys every tracked crusade item object and empties the list. An empty list returns
    /// early.
    /// </summary>
    void ClearCrusadeItemObjs()
    {
        if (CrusadeItemObjs.Count == 0)
        {
            return;
        }

        foreach (GameObject itemObj in CrusadeItemObjs)
        {
            Destroy(itemObj);
        }

        CrusadeItemObjs.Clear();
    }

    /// <summary>
    /// Same flow as RefreshTotal, but for the crusade shop, with crusadeCoin as the balance.
    /// </summary>
    public void RefreshTotalGem()
    {
        ClearCrusadeItemObjs();
        ShowRefreshTips();
        
        GameObjectExtension.RemoveAllChildren(GridMysteryShop.gameObject);       
        var GemShopConfs = App.Game.ConfigureMgr.Cfg.crusadeShopConf;
        Dictionary<int, PBCrusadeShopConf> dicGemConfs = GemShopConfs.ToDictionary(conf => conf.gid);
        var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        LabelNumValue.text = userData.ViewUser.crusadeCoin.ToString();

        List<int> totalItemList = userData.ViewUser.crusadeShop.shopItem;
        List<int> buyedItemList = userData.ViewUser.crusadeShop.buyItem;

        ArrayList list = new ArrayList();
        for (int i = 0; i < totalItemList.Count; ++i)
        {
            int itemId = totalItemList[i];
            if (!dicGemConfs.ContainsKey(itemId))
            {
                continue;
            }
            PBCrusadeShopConf conf = dicGemConfs[itemId];

            bool isBuyed = buyedItemList.Contains(itemId);
            object[] args = new object[] { conf, isBuyed };
            list.Add(args);
            //show ui
            GameObject go = Instantiate(MysteryShopItem);
            var xdMyStery = go.GetComponent<XDataMysteryShopItem>();
            xdMyStery.gameObject.SetActive(true);
            xdMyStery.gameObject.AddToParent(GridMysteryShop.gameObject);
        }

        // Binding is deferred by one frame, so it runs after the Reposition call below has already
        // happened in this frame.
        this.ExecuteNextFrame(() => {     
            for (int i = 0; i < list.Count; ++i)
            {
                GridMysteryShop.GetChild(i).gameObject.GetComponent<MysteryShopItem>().InitiateByData(list[i]);
            }
        });

        GridMysteryShop.Reposition();

    }

    /// <summary>
    /// Both rebuilds are started through Invoke by method name, so renaming RefreshTotal or
    /// RefreshTotalGem breaks them without a compile error. SetRefreshTime runs at once, before
    /// either delayed rebuild.
    /// </summary>
    public void InitMysteryShop()
    {
        if (!MysteryShopFrame.Instance.IsGemShop)
        {
            
            Invoke("RefreshTotal",0.1f);
            CostIcon.spriteName = "ui_common_icon_hero_medal";
            CostIcon.gameObject.SetActive(true);
            RefreshMysteriousShopTicket();
        }
        else
        {
            // The need-item lists are built before the crusade rebuild is scheduled.
            GameLogicUtil.BuildNeedItemLists();
            Invoke("RefreshTotalGem",0.1f);            
            CostIcon.gameObject.SetActive(true);
            CostIcon.spriteName = "ui_common_icon_expedition";
        }
        SetRefreshTime();
    }

    void ShowRefreshTips()
    {
        if (!MysteryShopFrame.Instance.IsGemShop)
        {
        }
        else
        {
            return;       
        }
    }

    public void RefreshMystershopFreeCount(DataSysUser user)
    {
        ShowRefreshTips();      
    }

    /// <summary>
    /// SetDirty on the UIPanel runs through Invoke after a 0.001 s delay, so it happens on a later
    /// frame rather than inside the current call.
    /// </summary>
    void InvalidatePanel()
    {
        Invoke("InvalidatePanelImpl", 0.001f);
    }

    void InvalidatePanelImpl()
    {
        GetComponent<UIPanel>().SetDirty();
    }

    /// <summary>
    /// Shows GoTicket only when the user owns a non-zero count of item 50000047, and writes that
    /// count into its first child label.
    /// </summary>
    public void RefreshMysteriousShopTicket()
    {
        var values = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);
        int ticketCount = values.GetItemCount(50000047);

        GoTicket.gameObject.SetActive(ticketCount != 0);

        if(GoTicket.activeSelf)
        {
        GoTicket.GetComponentInChildren<UILabel>().text = ticketCount.ToString();
        GoTicket.GetComponentInChildren<UILabel>().SetDirty();
        }
    }
}
