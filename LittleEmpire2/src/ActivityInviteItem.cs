/*
 * Shows one invite-activity reward rule: a row of reward items, a description and either a claim
 * button or a claimed marker. InitiateByData assigns the rule, whose setter runs Refresh, and then
 * chooses Type from value1. The click handler wired in Start reads Type and ActivityRuleConf when
 * it is clicked. InviteOthers rules send a plain reward request. OthersInvite rules send a request
 * with default parameters and, on response, refresh ActivityFrame and open ReceiveRewardFrame with
 * the granted rewards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.UnityEx;
using rpc;
using userconfigs;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Sound;

public class ActivityInviteItem : MonoBehaviour
{
    PBActivityRuleConf mActivityRuleConf;

    /// <summary>
    /// 奖励的预设。
    /// </summary>
    public GameObject GoPrefabRewardItems;
    public GameObject GoBtn;
    public GameObject GoGot;
    public UITable TableCtl;
    public UILabel LabTitle;

    public ActivityInviteItemType Type
    {
        get;
        set;
    }

    void Awake()
    {
        var customData = GetComponent<XDataActivityInviteItem>();
        if (customData != null)
        {
            enabled = customData.enabled;
            GoPrefabRewardItems = customData.GoPrefabRewardItems;
            GoBtn = customData.GoBtn;
            GoGot = customData.GoGot;
            TableCtl = customData.TableCtl;
            LabTitle = customData.LabTitle;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Wired once in Start; the handler reads Type and ActivityRuleConf when clicked, so
        // changes made after Start are used.
        UIEventListener.Get(GoBtn.gameObject).onClick = (go) =>
        {
            if (Type == ActivityInviteItemType.InviteOthers)
            {
                HttpShopSender.GetActivityRewardRequest(ActivityRuleConf.activityId, (int)ActivityRuleConf.id);
            }
            else if (Type == ActivityInviteItemType.OthersInvite)
            {
                // OthersInvite claims pass a zero integer and an empty string as the request
                // parameters.
                ActivityParams requestParam = new ActivityParams() { valueInt = 0, valueString = String.Empty };                
                HttpShopSender.SendGetActivityRewardRequest(requestParam, ActivityRuleConf.activityId, (int)ActivityRuleConf.id,
                    (msgReq, msgRsp) =>
                    {
                        //刷新邀请面板
                        ActivityFrame.Instance.Refresh();
                        //显示奖励
                        if (msgRsp.getActivityReward.response.reward != null)
                        {
                            // Runs only when the response carries a reward list. The VIP extra
                            // rewards are appended to that same list, which the frame now holds,
                            // and the title is set before the frame is activated.
                            var FrameReceiveReward = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame);
                            FrameReceiveReward.Rewards = msgRsp.getActivityReward.response.reward;
                            FrameReceiveReward.Rewards.AddRange(msgRsp.getActivityReward.response.vipExtraReward);
                            ReceiveRewardFrame.Instance.SetTitle(MultilanguageMgr.GetMutiText("text_570"));
                            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
                        }
                    }
                );
            }
            // The sound plays on every click, right after sending, for either type and whatever
            // the response.
            App.SoundMgr.Play(AudioResources.reward);            
        };
    }

    void InitiateByData(object data)
    {
        ActivityRuleConf = (PBActivityRuleConf)data;
        // A value1 of 1 marks an InviteOthers rule, and any other number marks OthersInvite.
        // Convert.ToInt32 turns null into 0 and throws on non-numeric text. Refresh has already
        // run from the setter by this point, and it does not depend on Type.
        if (Convert.ToInt32(ActivityRuleConf.value1) == 1)
        {
            Type = ActivityInviteItemType.InviteOthers;
        }
        else
        {
            Type = ActivityInviteItemType.OthersInvite;
        }
    }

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

    void Refresh()
    {
        //receive
        TableCtl.gameObject.RemoveAllChildren();
        // Makes one prefab copy for each reward in the rule's package, filled from that reward's
        // type, level and count.
        for (int i = 0; i < ActivityRuleConf.packageMessage.rewards.Count; i++)
        {
            var goItem = (GameObject)GameObject.Instantiate(GoPrefabRewardItems);
            var itemData = goItem.GetComponent<XDataLotteryItem>();
            itemData.gameObject.SetActive(true);
            itemData.GetComponent<LotteryItem>()
                .RefreshItemByGid(ActivityRuleConf.packageMessage.rewards[i].type,
                                    ActivityRuleConf.packageMessage.rewards[i].level,
                                    ActivityRuleConf.packageMessage.rewards[i].count, -1);
            itemData.GetComponent<ItemFrame>().SetItem(
                ActivityRuleConf.packageMessage.rewards[i].type,
                ActivityRuleConf.packageMessage.rewards[i].level);
            itemData.gameObject.AddToParent(TableCtl.gameObject);
        }
        // Lays out the table immediately, not on the next update.
        TableCtl.Reposition();

        //name desp
        LabTitle.text = GameLogicUtil.GetRewardRuleDesc(ActivityRuleConf);

        //item give hero
        var dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)GlobalType.ModUser);

        //get data
        view.PBViewUserActivity ActivityInvite = dataSysUser.GetActivity((int)GlobalType.ActivityInviteGiveHero);
        // The button and marker are only changed when the give-hero activity has an entry keyed by
        // this rule's id. A valueInt of 0 shows the button and 1 shows the claimed marker. Any
        // other value, or no matching entry, leaves both as they were.
        if (ActivityInvite != null && ActivityInvite.data != null && ActivityInvite.data.entry.Count != 0)
        {
            foreach (PBViewUserActivity.PBUserExtendData.PBUserActivityEntry item in ActivityInvite.data.entry)
            {
                if (item.key == ActivityRuleConf.id.ToString())
                {
                    if (item.valueInt == 0)
                    {
                        GoBtn.SetActive(true);
                        GoGot.SetActive(false);
                    }
                    else if (item.valueInt == 1)
                    {
                        GoBtn.SetActive(false);
                        GoGot.SetActive(true);
                    }
                    // Stops at the first entry whose key matches the rule id.
                    break;
                }
            }
        }
    }
}
