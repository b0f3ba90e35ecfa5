/*
 * Shows one VIP level's gift: an icon for each reward in a rule config, a title with the VIP
 * level, and a button whose role depends on the player's VIP level. Assigning ActivityRuleConf
 * rebuilds everything through Refresh. Refresh only turns the button and status objects on, so
 * Clean must run before it to reset them.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using userconfigs;
using view;

public class ActivityVipGiftItem : MonoBehaviour
{
    public GameObject GoPrefabGiftItem;
    public UITable TableRewards;
    public UILabel LabTitle;
    public GameObject GoBtn;
    public GameObject GoStatus;

    private PBActivityRuleConf mActivityRuleConf;
    public PBActivityRuleConf ActivityRuleConf
    {
        get { return mActivityRuleConf; }
        // The setter calls Refresh, so assigning a config rebuilds the rewards and the button
        // straight away.
        set { mActivityRuleConf = value; Refresh(); }
    }

    void Awake() 
	{
		XDataActivityVipGiftItem baseType = GetComponent<XDataActivityVipGiftItem>();
        if(baseType != null)
        {
			this.enabled = baseType.enabled;			
			GoPrefabGiftItem = baseType.GoPrefabGiftItem;			
			TableRewards = baseType.TableRewards;			
			LabTitle = baseType.LabTitle;			
			GoBtn = baseType.GoBtn;			
			GoStatus = baseType.GoStatus;			
		}
	}

    public void Refresh()
    {
        // Old reward icons are removed first, so a repeated Refresh does not add to the icons
        // already in the table.
        TableRewards.gameObject.RemoveAllChildren();

        for (int i = 0; i < ActivityRuleConf.packageMessage.rewards.Count; i++)
        {
            GameObject GoItem = GameObject.Instantiate(GoPrefabGiftItem);
            XDataLotteryItem lottery = GoItem.GetComponent<XDataLotteryItem>();
            lottery.gameObject.SetActive(true);
            // The LotteryItem and ItemFrame components are expected on the prefab instance and are
            // not added here.
            lottery.GetComponent<LotteryItem>().RefreshItemByGid(ActivityRuleConf.packageMessage.rewards[i].type, ActivityRuleConf.packageMessage.rewards[i].level, ActivityRuleConf.packageMessage.rewards[i].count);
            // ItemFrame gets the reward level in this place, as the shop row does.
            lottery.GetComponent<ItemFrame>().SetItem(ActivityRuleConf.packageMessage.rewards[i].type, ActivityRuleConf.packageMessage.rewards[i].level);
            lottery.gameObject.AddToParent(TableRewards.gameObject);
        }

        // This asks the table to lay out the new children again.
        TableRewards.repositionNow = true;

        DataSysUser user = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        // value1 holds the VIP level this gift belongs to. For example, with value1 "3" and the
        // player at VIP 2, the first branch applies; with value1 "5" the second applies. Levels at
        // or below the player's own show neither the button nor the status.
        int vipLevel = int.Parse(ActivityRuleConf.value1);
        LabTitle.text = MultilanguageMgr.GetMutiText("text_1368").Replace("{0}", vipLevel.ToString());

        if (vipLevel == user.ViewUser.vip.vipLevel + 1)//当前等级
        {
            PBViewUserActivity activity = user.GetActivity(1021);//根据条件判断领取按钮显示
            if (activity != null)
            {
                // An activity value1 of 1 means the gift can be claimed now, and the button sends
                // the reward request. Otherwise the status object is shown.
                if (activity.value1 == 1)
                {
                    GoBtn.SetActive(true);
                    GoBtn.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_494");
                    // The handler is assigned with =, not +=, so each Refresh replaces the
                    // previous click action.
                    UIEventListener.Get(GoBtn).onClick = go =>
                    {
                        HttpShopSender.GetActivityRewardRequest(ActivityRuleConf.activityId, (int)ActivityRuleConf.id);
                    };
                }
                else
                {
                    GoStatus.SetActive(true);
                }
            }
        }
        if (vipLevel > user.ViewUser.vip.vipLevel + 1)//未来等级
        {
            GoBtn.SetActive(true);
            GoBtn.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_127");
            // For a level above the next one, the button opens the diamond purchase frame instead.
            UIEventListener.Get(GoBtn).onClick = go =>
            {
                UIUtils.ShowBuyDiamondFrame();
            };
        }
    }

    /// <summary>
    /// Clean runs before the assignment because the setter refreshes at once, and Refresh never
    /// hides the button or the status itself.
    /// </summary>
    void InitiateByData(object data)
    {
        Clean();
        ActivityRuleConf = (PBActivityRuleConf)data;
    }

    public void Clean()
    {
        GoBtn.SetActive(false);
        GoStatus.SetActive(false);
    }
}
