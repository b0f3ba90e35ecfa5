/*
 * Shows the daily welfare of the player's alliance and lets the member claim it. Start sets the
 * description with the alliance level and wires the claim and preview buttons. Refresh rebuilds
 * the reward icons for the current alliance level. RefreshBtn enables claiming from the member's
 * hasDailyReward flag, and it runs again after every claim reply so the button follows the
 * server's answer.
 */
using UnityEngine;
using System.Collections.Generic;
using rpc;
using view;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;

public class GuildWelfareFrameWrapper : MonoBehaviour
{
    public UIButton BtnPreview;             // 预览联盟福利
    public UIButton BtnGetReward;           // 领取
    public UITable TabRewards;
    public GameObject GoPrefabReward;       // prefab 
    public UILabel LabDesc;                 // desc

    void Awake()
    {
        // Wired references from the sibling XData component replace the inspector fields.
        XDataGuildWelfareFrameWrapper xdata = GetComponent<XDataGuildWelfareFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.BtnPreview = xdata.BtnPreview;
            this.BtnGetReward = xdata.BtnGetReward;
            this.TabRewards = xdata.TabRewards;
            this.GoPrefabReward = xdata.GoPrefabReward;
            this.LabDesc = xdata.LabDesc;
        }
    }

    void Start()
    {
        DataSysUser app_data = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // The alliance summary is captured once here, so both the description and the key in the
        // claim request come from the alliance held at Start.
        PBViewAllianceSimple allianceSimple = app_data.ViewUser.alliance.allianceSimple;

        // The level is stored from zero and shown from one, so level 2 puts "3" in place of {0}.
        LabDesc.text = MultilanguageMgr.GetMutiText("text_2365").Replace("{0}", (allianceSimple.level + 1).ToString());

        UIEventListener.Get(BtnGetReward.gameObject).onClick = (go) =>
            {
                // The handler stays attached while the button is disabled, and then it shows a
                // toast in place of the request.
                if (BtnGetReward.isEnabled)
                {
                    LittleEmpire2.GameLogic.HttpMsgSender.HttpAllianceSender
                        .SendPBAllianceAllianceGetDailyReward(allianceSimple.key,
                        (PBBaseMessage msgReq, PBBaseMessage msgRsp) =>
                        {
                            //恭喜获得奖励
                            ReceiveRewardFrame rewardFrame = (App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame);
                            // The rewards come from the response. With more than one reward, the
                            // multi-reward layout ReceiveReward2 is used.
                            rewardFrame.Rewards = msgRsp.allianceGetDailyReward.response.rewards;
                            rewardFrame.ViewType = msgRsp.allianceGetDailyReward.response.rewards.Count > 1 ? (int)UIType.ReceiveReward2 : (int)UIType.ReceiveReward;

                            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
                            RefreshBtn();
                        },
                        (PBBaseMessage errReq, PBBaseMessage errRsp) =>
                        {
                            // The button is refreshed on failure too, so its state comes from the
                            // current flag.
                            RefreshBtn();
                        });
                }else{
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1804"));//联盟福利可领取时方可领取
                }
            };
        UIEventListener.Get(BtnPreview.gameObject).onClick = (go) =>
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.GuildBonusPreviewFrame);
            };

    }

    public void Refresh()
    {
        var allianceLevelConfs = App.Game.ConfigureMgr.GetAllianceLvConfs() as List<PBAllianceLevelConf>;

        DataSysUser app_data = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        // The table is emptied first, so calling Refresh again does not duplicate icons.
        TabRewards.gameObject.RemoveAllChildren();
        RefreshBtn();

        for (int i = 0; i < allianceLevelConfs.Count; i++)
        {
            PBAllianceLevelConf allianceLevelConf = null;
            // Only configs whose level equals the alliance's level add icons. Every match in the
            // list is used, one icon per daily reward.
            if (app_data.ViewUser.alliance.allianceSimple.level == allianceLevelConfs[i].level)
            {
                allianceLevelConf = allianceLevelConfs[i];

                for (int j = 0; j < allianceLevelConf.dailyRewards.Count; j++)
                {
                    GameObject go = GameObject.Instantiate(GoPrefabReward);
                    XDataTowerRaidRewardItem itemXData = go.GetComponent<XDataTowerRaidRewardItem>();
                    itemXData.gameObject.SetActive(true);
                    TowerRaidRewardItem item = itemXData.GetComponent<TowerRaidRewardItem>();
                    item.RaidReward = allianceLevelConf.dailyRewards[j];
                    UIUtils.SetIconFrame(App.Game.ConfigureMgr.ConvertToViewReward(allianceLevelConf.dailyRewards[j]),
                            itemXData.ICONFrame, itemXData.ICONTexture, itemXData.ICON, itemXData.LabelName, itemXData.LabelCount);
                    itemXData.gameObject.AddToParent(TabRewards.gameObject, true);
                }
            }
        }
        // The layout is only flagged here, and the table repositions later rather than at once.
        TabRewards.repositionNow = true;
    }

    /// <summary>
    /// 刷新领取按钮
    /// </summary>
    private void RefreshBtn()
    {
        DataSysUser app_data = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        BtnGetReward.isEnabled = app_data.ViewUser.allianceMember.hasDailyReward;

    }

}
