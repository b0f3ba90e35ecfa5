/*
 * Shows the reward package of one VIP level at a time from activity config 1021, where each rule's
 * value1 names its level. InitVipRewards starts at the user's VIP level plus one and takes the
 * rule count as the last page. The arrow handlers move CurViewVipLv, then call GetRuleConf and
 * RefreshVipRewards, which rebuild the item clones in SignGrid and pick which of the claim button,
 * claimed marker and buy button to show. GetVipReward claims the rule for the user's level plus
 * one, whatever page is being viewed.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Policy;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using rpc;
using LittleEmpire2.GameLogic.UI;
using userconfigs;

public class ActivityVIPRewardFrameWrapper : MonoBehaviour
{

    public GameObject SignGrid;
    public GameObject SignItem;
    public UILabel LabVipLv;
    public UILabel CurVipLv;
    public GameObject GetBtn;
    public GameObject BuyMojoBtn;
    public GameObject GotObj;
    public GameObject LeftBtn;
    public GameObject RightBtn;
    public Dictionary<int, GameObject> SignObjs = new Dictionary<int, GameObject>();
    private int CurViewVipLv = 1;
    private int MaxVipCount;

    /// <summary>
    /// DestroyImmediate removes the clones at once rather than at frame end, before the dictionary
    /// is emptied so keys restart from 0.
    /// </summary>
    private void ClearVipItem()
    {
        if (SignObjs.Count == 0)
            return;

        foreach (var item in SignObjs.Values)
        {
            DestroyImmediate(item);
        }

        SignObjs.Clear();
    }

    private void InitVipRewards()
    {
        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var CurVipLevel = user.ViewUser.vip.vipLevel;

        // The first page shown is one above the stored VIP level; for example, vipLevel 2 opens
        // page 3.
        CurViewVipLv = CurVipLevel + 1;

        var mCurActiviyConf = user.GetActivityConf(1021);
        if (mCurActiviyConf == null)
            return;
        // The number of rules is taken as the last page, and paging right stops there.
        MaxVipCount = mCurActiviyConf.rules.Count;

        PBActivityRuleConf RConf = GetRuleConf(CurViewVipLv);
        RefreshVipRewards(RConf);
    }

    /// <summary>
    /// Returns the first rule whose value1 parses to VipLv, or null when none does; int.Parse
    /// throws if a value1 is not an integer.
    /// </summary>
    private PBActivityRuleConf GetRuleConf(int VipLv)
    {
        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var mCurActiviyConf = user.GetActivityConf(1021);
        PBActivityRuleConf RConf = null;
        foreach (var rule in mCurActiviyConf.rules)
        {
            int index = int.Parse(rule.value1);
            if (index == VipLv)
            {
                RConf = rule;
                break;
            }
        }
        return RConf;
    }

    private void RefreshVipRewards(PBActivityRuleConf RConf)
    {

        // All three state objects start hidden, so only the one chosen below becomes visible.
        GotObj.SetActive(false);
        GetBtn.SetActive(false);
        BuyMojoBtn.SetActive(false);

        // Replaces the literal {0} in the localized text with the viewed level instead of using
        // string.Format.
        LabVipLv.text = MultilanguageMgr.GetMutiText("text_1862").Replace("{0}",CurViewVipLv.ToString());
        int index = 0;
        ClearVipItem();
        foreach (var reward in RConf.packageMessage.rewards)
        {
            var newSingItemObject = GameObject.Instantiate(SignItem) as GameObject;
            newSingItemObject.SetActive(true);
            newSingItemObject.transform.parent = SignGrid.transform;
            newSingItemObject.transform.localPosition = Vector3.zero;
            newSingItemObject.transform.localScale = Vector3.one;
            SignObjs.Add(index, newSingItemObject);
            index++;

            // LotteryItem and ItemFrame are added only when the clone lacks them, then filled from
            // the reward's type, level and count.
            LotteryItem RewardLotteryItem = newSingItemObject.GetComponent<LotteryItem>();
            if (RewardLotteryItem == null)
            {
                RewardLotteryItem = newSingItemObject.AddComponent<LotteryItem>();
            }

            RewardLotteryItem.RefreshItemByGid(reward.type, reward.level, reward.count, -1);
            RewardLotteryItem.SetLvVisible(false);
            RewardLotteryItem.SetNumberVisible(true);

            ItemFrame btn_select = newSingItemObject.GetComponent<ItemFrame>();
            if (btn_select == null)
            {
                btn_select = newSingItemObject.AddComponent<ItemFrame>();
            }

            btn_select.SetItem((int)reward.type, (int)reward.level);
            newSingItemObject.SetActive(true);
        }

        SignGrid.GetComponent<UIGrid>().repositionNow = true;

        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        CurVipLv.text = MultilanguageMgr.GetMutiText("text_1861").Replace("{0}", (user.ViewUser.vip.vipLevel + 1).ToString());

        // Only the page for the user's next level shows a claim state. Activity 1021 with value1
        // of 1 shows GetBtn, any other value shows GotObj, and no record shows neither.
        if (CurViewVipLv == (user.ViewUser.vip.vipLevel + 1))
        {
            var mCurUserActiviy = user.GetActivity(1021);
            if (mCurUserActiviy != null)
            {
                if (mCurUserActiviy.value1 == 1)
                {
                    GetBtn.SetActive(true);
                }
                else
                {
                    GotObj.SetActive(true);
                }
            }

        }

        // Pages above the next level show the buy button; lower pages show none of the three.
        if (CurViewVipLv > (user.ViewUser.vip.vipLevel + 1))
        {
            BuyMojoBtn.SetActive(true);
        }

        LeftBtn.SetActive(true);
        RightBtn.SetActive(true);

        // Both arrows are shown first; then the left arrow is hidden on page 1 and the right arrow
        // on page MaxVipCount.
        if(CurViewVipLv == 1)
        {
            LeftBtn.SetActive(false);
        }

        if (CurViewVipLv == MaxVipCount)
        {
            RightBtn.SetActive(false);
        }
    }

    private void OnVipLeft()
    {
        // Stepping below 1 puts the page back to 1 and returns without redrawing.
        CurViewVipLv--;
        if (CurViewVipLv < 1)
        {
            CurViewVipLv = 1;
            return;
        }
        PBActivityRuleConf RConf = GetRuleConf(CurViewVipLv);
        RefreshVipRewards(RConf);
    }

    private void OnVipRight()
    {
        CurViewVipLv = CurViewVipLv + 1;
        // For example, with MaxVipCount 10 on page 10, the step to 11 is undone, the right arrow
        // is hidden and nothing is redrawn.
        if (CurViewVipLv > MaxVipCount)
        {
            CurViewVipLv = MaxVipCount;
            RightBtn.SetActive(false);
            return;
        }
        PBActivityRuleConf RConf = GetRuleConf(CurViewVipLv);
        RefreshVipRewards(RConf);
    }

    private void GetVipReward()
    {
        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var CurVipLevel = user.ViewUser.vip.vipLevel;
        // Sends the activity id and rule id of the rule for vipLevel plus one.
        PBActivityRuleConf RConf = GetRuleConf(CurVipLevel + 1);
        HttpShopSender.GetActivityRewardRequest(RConf.activityId, (int)RConf.id);
    }

    private void BuyMojo()
    {
        UIUtils.ShowBuyDiamondFrame();
    }

    private void CloseActiviyVipRewardMsg()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ActivityVIPRewardFrame,false);
    }

    void Awake()
    {
        var xobj = GetComponent<XDataActivityVIPRewardFrameWrapper>();
        if (xobj != null)
        {
            enabled = xobj.enabled;
            SignGrid = xobj.SignGrid;
            SignItem = xobj.SignItem;
            LabVipLv = xobj.LabVipLv;
            CurVipLv = xobj.CurVipLv;
            GetBtn = xobj.GetBtn;
            BuyMojoBtn = xobj.BuyMojoBtn;
            GotObj = xobj.GotObj;
            LeftBtn = xobj.LeftBtn;
            RightBtn = xobj.RightBtn;            
        }
    }
}
