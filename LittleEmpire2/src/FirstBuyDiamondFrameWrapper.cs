/*
 * Builds the first-purchase diamond screen from user data: one cell per mojo price that has a
 * first-time bonus, and one reward cell for each reward in the first rule of activity 1009. It
 * then picks the claim or buy button from the user's charge count. Each list is rebuilt from
 * scratch: its created objects are destroyed and its integer-keyed dictionary cleared before new
 * copies are instantiated under their grid. Awake takes the scene references and both dictionaries
 * from an XData component on the same object. Buying opens the shared diamond purchase frame.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

/// <summary>
/// First-purchase offer: price items with a first-time bonus, the reward list and the claim or buy
/// button.
/// </summary>
public class FirstBuyDiamondFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject ItemObj;
    public GameObject RewardGrid;
    public GameObject RewardItem;
    public GameObject GetRewardBtn;
    public GameObject ToBuyBtn;

    /// <summary>
    /// Keys are insertion counters taken from Objs.Count, so after three items the keys are 0, 1
    /// and 2 and the next gets 3. They stay unique only because the dictionary is always cleared
    /// whole, never in part.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> RewardObjs = new Dictionary<int, GameObject>();

    #region Internal function

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void ClearItemList()
    {
        if (Objs.Count == 0)
            return;
        // Each object is destroyed before the dictionary is cleared, so no stale references remain
        // for the next rebuild.
        foreach (var item in Objs.Values)
        {
            Destroy(item);
        }
        Objs.Clear();
    }

    private void ClearRewardItemList()
    {
        if (RewardObjs.Count == 0)
            return;
        foreach (var item in RewardObjs.Values)
        {
            Destroy(item);
        }
        RewardObjs.Clear();
    }
    private void SetFirstBuyBaseInfo()
    {
    }

    private void InitFirstBuyDiamondItemList()
    {
        // Clearing first keeps repeated calls from stacking duplicate price cells in the grid.
        ClearItemList();
        var userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        // Only the first mojo config is read, and prices with a zero first-time bonus are skipped.
        foreach (userconfigs.PBMojoPriceConf confItem in userData.MojoConfs[0].prices)
        {
            if (confItem.firstTimeMojo != 0)
            {
                AddItem(confItem);
            }
        }
    }

    private void AddItem(userconfigs.PBMojoPriceConf Conf)
    {
        GameObject gameOb = Instantiate(ItemObj) as GameObject;
        Objs.Add(Objs.Count, gameOb);
        gameOb.SetActive(true);
        // The copy is parented first and its local position and scale are then reset, so it sits
        // at the grid origin at unit scale.
        gameOb.transform.parent = Grid.transform;
        gameOb.transform.localPosition = Vector3.zero;
        gameOb.transform.localScale = Vector3.one;
        gameOb.GetComponent<FirstBuyDiamondItem>().InitFirstBuyDiamondItem(Conf);
    }

    void ToBuyMojo()
    {
        UIUtils.ShowBuyDiamondFrame();
    }

    private void InitRewardsList()
    {
        ClearRewardItemList();
        var userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        userconfigs.PBActivityConf conf = userData.GetActivityConf(1009);
        // No activity config leaves the reward list and buttons unchanged.
        if (conf == null)
            return;
        int counter = 0;
        // Only the first rule's package rewards are listed.
        foreach (view.PBViewReward reward in conf.rules[0].packageMessage.rewards)
        {
            GameObject item = Instantiate(RewardItem) as GameObject;
            item.SetActive(true);
            item.transform.parent = RewardGrid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            // Counter mirrors RewardObjs.Count because the dictionary was cleared at the start of
            // this method.
            RewardObjs.Add(counter, item);
            counter += 1;
            LotteryItem scriptItem = item.GetComponent<LotteryItem>();
            // LotteryItem and ItemFrame are added when the prefab copy lacks them, so every reward
            // cell can be filled the same way.
            if (scriptItem == null)
                scriptItem = item.AddComponent<LotteryItem>();
            scriptItem.RefreshItemByGid(reward.type, reward.level, reward.count);
            scriptItem.SetLvVisible(false);
            scriptItem.SetNumberVisible(true);
            ItemFrame itemFrame = item.GetComponent<ItemFrame>();
            if (itemFrame == null)
                itemFrame = item.AddComponent<ItemFrame>();
            itemFrame.SetItem(reward.type, reward.level);
            item.SetActive(true);
        }
        UIGrid grid = RewardGrid.GetComponent<UIGrid>();
        // The flag makes UIGrid lay out its children on its next update, after all reward cells
        // have been added.
        grid.repositionNow = true;
        var userData1 = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        // Any earlier charge shows the claim button; otherwise the buy button.
        if (userData1.ViewUser.vip.chargeCount > 0)
        {
            GetRewardBtn.SetActive(true);
            ToBuyBtn.SetActive(false);
        }
        else
        {
            GetRewardBtn.SetActive(false);
            ToBuyBtn.SetActive(true);
        }
    }

    #endregion
    #region Class Built-in control

    protected void Awake()
    {
        var wrapper = GetComponent<XDataFirstBuyDiamondFrameWrapper>();
        if (wrapper != null)
        {
            this.enabled = wrapper.enabled;
            this.Grid = wrapper.Grid;
            this.ItemObj = wrapper.ItemObj;
            // Shares the XData dictionaries, so clearing here clears them there too.
            this.Objs = wrapper.Objs;
            this.RewardObjs = wrapper.RewardObjs;
            this.RewardGrid = wrapper.RewardGrid;
            this.RewardItem = wrapper.RewardItem;
            this.GetRewardBtn = wrapper.GetRewardBtn;
            this.ToBuyBtn = wrapper.ToBuyBtn;
        }
    }
    #endregion
}
