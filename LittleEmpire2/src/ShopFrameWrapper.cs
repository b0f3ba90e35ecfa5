/*
 * Fills an infinite list with shop entries for either the store or the VIP category, and toggles
 * the VIP gift indicator. Awake copies UI references from the XData component, and OnEnable finds
 * the list populator that RefreshCategory later feeds.
 */
using UnityEngine;
using System.Collections;
using config;
using userconfigs;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.Base.InfiniteList;

public class ShopFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject ShopItemObj;            // 列表项目
    public GameObject Name;                   // 名称
    public GameObject UseTime;                   // 持续时间
    public GameObject Desc;                   // 描述
    public GameObject Icon;                   // 图片
    public GameObject Cost;                   // 花费
    public GameObject BuyNum;                 // 购买数量
    public GameObject GoVipGiftIndictor;


    private ShopItemInfo Info;
    private InfiniteListPopulator listPopulator;

    void Awake()
    {


        XDataShopFrameWrapper wrapper = this.GetComponent<XDataShopFrameWrapper>() as XDataShopFrameWrapper;
        if (wrapper != null)
        {
            base.enabled = wrapper.enabled;


            this.Grid = wrapper.Grid;
            this.ShopItemObj = wrapper.ShopItemObj;
            this.Name = wrapper.Name;
            this.UseTime = wrapper.UseTime;
            this.Desc = wrapper.Desc;
            this.Icon = wrapper.Icon;
            this.Cost = wrapper.Cost;
            this.BuyNum = wrapper.BuyNum;
            this.GoVipGiftIndictor = wrapper.GoVipGiftIndictor;

        }
    }

    /// <summary>
    /// The populator is looked up again on each enable. RefreshCategory needs it already set.
    /// </summary>
    void OnEnable()
    {
        listPopulator = this.gameObject.GetComponentInChildren<InfiniteListPopulator>();
    }

    /// <summary>
    /// For the store, `index` is also matched against item gids: when a displayed item's gid equals
    /// it, the list opens at that item's position instead. For example, if the third displayed item
    /// matches, the list opens at 2. For other categories, the raw index is used. An unknown
    /// category yields an empty list.
    /// </summary>
    public void RefreshCategory(int category, int index = 0)
    {
        ArrayList arrList = new ArrayList();
        int list_index = index;
        RefreshIndictor();
        if (category == (int)ShopCategory.Store)
        {

            DataSysShop shop = (DataSysShop)App.Game.DataSysMgr.GetDataSys(107);
            List<ShopItemInfo> storeItemInfoList = shop.ShopItemInfos;
            int renew_index = 0;
            foreach (ShopItemInfo storeItem in storeItemInfoList)
            {
                if (storeItem.ConfStore.display)
                {
                    // Index and ConfVip are written on the entries of shop.ShopItemInfos. Index
                    // counts only displayed items, so hidden items leave no gaps.
                    storeItem.Index = renew_index;
                    storeItem.ConfVip = null;

                    arrList.Add(storeItem);
                    if (storeItem.ConfStore.itemGid == index)
                        list_index = renew_index;
                    renew_index++;
                }
            }

        }
        else if (category == (int)ShopCategory.Vip)
        {
            int vip_index = 0;
            // One entry per VIP config, in the dictionary's enumeration order. ConfStore is null
            // for these entries.
            foreach (System.Collections.Generic.KeyValuePair<int, PBVipConf> vipObject in App.Game.ConfigureMgr.GetVipDic())
            {
                ShopItemInfo itemInfo = new ShopItemInfo();
                itemInfo.Index = vip_index;
                itemInfo.ConfStore = null;
                itemInfo.ConfVip = vipObject.Value;
                arrList.Add(itemInfo);
                vip_index++;
            }

        }
        listPopulator.InitTableView(arrList, list_index);
    }

    /// <summary>
    /// Returns the first non-zero count among the converted buy costs, or 0 when every count is
    /// zero or there are none.
    /// </summary>
    int GetCost()
    {
        List<PBViewReward> arrCostList = App.Game.ConfigureMgr.ConvertToViewReward(Info.ConfStore.buyCosts);

        foreach (PBViewReward viewReward in arrCostList)
        {
            if (viewReward.count != 0)
            {
                return viewReward.count;
            }
        }

        return 0;
    }

    /// <summary>
    /// When the user data or its view is missing, it returns early and leaves the indicator as it
    /// was.
    /// </summary>
    void RefreshIndictor()
    {
        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        if (user == null || user.ViewUser == null)
        {
            return;
        }
        GoVipGiftIndictor.gameObject.SetActive(user.IsVipGiftAvailable());
    }
}
