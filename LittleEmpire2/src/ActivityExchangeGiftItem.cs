/*
 * Shows one exchange-gift rule: the cost items with owned versus required counts, a gift icon that
 * previews the rewards, and the number of exchanges used out of the limit. Assigning
 * ActivityRuleConf, directly or through InitiateByData, runs Refresh, which rebuilds the cost
 * rows, reads the used count from the user's exchange-gift activity data and then shows either the
 * exchange button or the claimed marker. The button's handler checks stock again through
 * IsExchangeable before sending the reward request. Clicking the gift icon opens
 * ReceiveRewardFrame with the rewards parsed from value5.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using userconfigs;
using view;

public class ActivityExchangeGiftItem : MonoBehaviour
{
    PBActivityRuleConf mActivityRuleConf;

    public GameObject GoPrefabExchangeItems;
    public GameObject GoGiftItem;
    public GameObject GoBtn;
    public GameObject GoGot;
    public UITable TableItems;
    public UILabel LabTitle;

    void Awake()
    {
        var customData = GetComponent<XDataActivityExchangeGiftItem>();
        if (customData != null)
        {
            enabled = customData.enabled;
            GoPrefabExchangeItems = customData.GoPrefabExchangeItems;
            GoGiftItem = customData.GoGiftItem;
            GoBtn = customData.GoBtn;
            GoGot = customData.GoGot;
            TableItems = customData.TableItems;
            LabTitle = customData.LabTitle;
        }
    }

    /// <summary>
    /// Takes an untyped rule and routes it through the ActivityRuleConf setter, so the item
    /// refreshes at once.
    /// </summary>
    void InitiateByData(object data)
    {
        ActivityRuleConf = (PBActivityRuleConf)data;
    }

    /// <summary>
    /// The setter calls Refresh on every assignment, even when the same rule is assigned again, so
    /// the cost rows are rebuilt each time.
    /// </summary>
    public PBActivityRuleConf ActivityRuleConf
    {
        get
        {
            return mActivityRuleConf;
        }
        set
        {
            mActivityRuleConf = value;
            Refresh();
        }
    }

    /// <summary>
    /// Rebuilds the whole view from ActivityRuleConf. The value1 and value5 strings are parsed as
    /// flat integer lists that are read three values at a time.
    /// </summary>
    void Refresh()
    {
        //receive
        TableItems.gameObject.RemoveAllChildren();
        var itemDS = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)GlobalType.ModItem);
        List<int> items = SysUtil.StringToIntList(ActivityRuleConf.value1);
        List<int> rewards = SysUtil.StringToIntList(ActivityRuleConf.value5);

        // The gift icon and its click handler are only set up when both lists are non-empty;
        // otherwise the cleared table stays empty.
        if (items.Count != 0 && rewards.Count != 0)
        {
            // Steps through value1 three values at a time: the first is the item type passed to
            // GetItemCount and the third is the required count. For example, [5,0,10,7,1,2] makes
            // two rows, one needing 10 of type 5 and one needing 2 of type 7.
            for (int i = 0; i < items.Count; i += 3)
            {
                //expense items
                var item = (GameObject)GameObject.Instantiate(GoPrefabExchangeItems);
                var itemData = item.GetComponent<XDataLotteryItem>();
                itemData.gameObject.SetActive(true);
                itemData.GetComponent<LotteryItem>()
                    .RefreshItemByGid(items[i], items[i + 1], items[i + 2], -1);
                itemData.GetComponent<ItemFrame>().SetItem(items[i], items[i + 1]);
                itemData.gameObject.AddToParent(TableItems.gameObject);

                // When the player owns fewer than required, the icon sprites turn gray and the
                // owned count is wrapped in an NGUI color tag. Owning 4 of 10 shows the tagged 4
                // followed by "/10".
                if (GameLogicUtil.GetItemCount((GlobalType)items[i]) < items[i + 2])
                {
                    itemData.GetComponent<LotteryItem>().Icon.SetSpriteInGray();
                    itemData.GetComponent<LotteryItem>().IconBackGoundTex.SetSpriteInGray();
                    itemData.GetComponent<LotteryItem>().IconBackGound.SetSpriteInGray();
                    string itemcount = "[1ED714]" + GameLogicUtil.GetItemCount((GlobalType)items[i]).ToString() + "[-]";
                    itemData.GetComponent<LotteryItem>().NumText.text = string.Format("{0}/{1}", itemcount, items[i + 2]);
                }
                else
                {
                    itemData.GetComponent<LotteryItem>().NumText.text = string.Format("{0}/{1}",
                        GameLogicUtil.GetItemCount((GlobalType)items[i]), items[i + 2]);
                }
            }

            // Asks the table to lay out the new rows on its next update rather than right away.
            TableItems.repositionNow = true;

            GoGiftItem.GetComponent<LotteryItem>().Icon.spriteName = ActivityRuleConf.value6;
            UIEventListener.Get(GoGiftItem).onClick = (GameObject go) =>
            {
                ShowRewards();
            };
        }

        //batch
        var dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)GlobalType.ModUser);
        var BatchActivity = dataSysUser.GetActivity((int)GlobalType.ActivityExchangeGift);
        int batchCount = 0;
        // value2 holds the exchange limit, and int.Parse throws if it is not a number.
        int maxTimes = int.Parse(ActivityRuleConf.value2);
        // Finds the activity entry whose key parses to this rule's id and takes the first element
        // of its valueIntArray as the used count. If several entries match, the last one wins; if
        // none match, the count stays 0.
        if (BatchActivity != null && BatchActivity.data != null && BatchActivity.data.entry.Count != 0)
        {
            for (int i = 0; i < BatchActivity.data.entry.Count; i++)
            {
                if (int.Parse(BatchActivity.data.entry[i].key) == ActivityRuleConf.id)
                {
                    batchCount = BatchActivity.data.entry[i].valueIntArray[0];
                }
            }
        }

        // With 1 used and a limit of 3, the title shows "1/3" and the button is active. At 3 of 3,
        // the button and title are hidden and the claimed marker is shown.
        if (batchCount < maxTimes)
        {
            GoBtn.SetActive(true);
            GoGot.SetActive(false);
            LabTitle.gameObject.SetActive(true);
            LabTitle.text = string.Format("{0}/{1}", batchCount, maxTimes);
            // Assigning onClick replaces any handler set by an earlier Refresh instead of adding
            // another one.
            UIEventListener.Get(GoBtn).onClick = (GameObject go) =>
            {
                // Stock is checked when the button is clicked, not taken from the graying done in
                // Refresh. If any item is short, a localized toast is shown and no request is
                // sent.
                if (IsExchangeable())
                {
                    HttpShopSender.GetActivityRewardRequest(ActivityRuleConf.activityId, (int)ActivityRuleConf.id);
                    App.SoundMgr.Play(AudioResources.reward);
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_638"));
                }
            };
        }
        else
        {
            GoBtn.SetActive(false);
            GoGot.SetActive(true);
            LabTitle.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns true only when the owned count of every cost item in value1 is at least its required
    /// count. An empty list returns true.
    /// </summary>
    bool IsExchangeable()
    {
        bool inStock = true;

        List<int> items = SysUtil.StringToIntList(ActivityRuleConf.value1);
        var itemDS = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)GlobalType.ModItem);
        for (int i = 0; i < items.Count; i += 3)
        {
            if (GameLogicUtil.GetItemCount((GlobalType)items[i]) < items[i + 2])
            {
                inStock = false;
                break;
            }
        }

        return inStock;
    }

    /// <summary>
    /// Turns each triple in value5 into a PBViewReward (type, level, count) and opens
    /// ReceiveRewardFrame with that list.
    /// </summary>
    void ShowRewards()
    {

        var rewards = new List<PBViewReward>();

        var Stringreward = ActivityRuleConf.value5;

        List<int> reward_IntList = SysUtil.StringToIntList(Stringreward);
        for (int i = 0; i < reward_IntList.Count; i += 3)
        {
            PBViewReward reward = new PBViewReward();
            reward.type = reward_IntList[i];
            reward.level = reward_IntList[i + 1];
            reward.count = reward_IntList[i + 2];
            rewards.Add(reward);
        }


        var frame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame);
        frame.Rewards = rewards;
        // More than one reward selects the multi-gift view, and otherwise the single-gift view is
        // used.
        frame.ViewType = rewards.Count > 1 ?
                ReceiveRewardFrame.ViewTypeForExchangeMultiGift :
                ReceiveRewardFrame.ViewTypeForExchangeGift;
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
    }
}
