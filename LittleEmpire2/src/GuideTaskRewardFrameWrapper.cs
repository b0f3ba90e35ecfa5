/*
 * Shows one guide task with its name, goal, progress and reward icons, and either claims the
 * reward or jumps to the task. Assigning GuideTaskConf refreshes the panel right away. Start wires
 * the button: a completed task sends the claim request and opens the receive-reward frame, and an
 * unfinished one closes this frame and follows a task link on the next frame. Completion and
 * progress come from the user data system each time they are needed.
 */
using UnityEngine;
using LittleEmpire2.UnityEx;
using System.Collections.Generic;
using rpc;
using view;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class GuideTaskRewardFrameWrapper : MonoBehaviour
{
    public UILabel LabGuideTitle;
    public UITable TabCtlContent;
    public UITable TabCtlRewards;
    public GameObject GoGuideTaskReward;     // prefab 
    public UILabel LabGuideTip;
    public UILabel LabGuideDesc;
    public UIButton BtnGo;
    public UILabel LabTaskStatus;

    /// <summary>
    /// This holds the config the reward icons were last built for, which lets RefreshRewards skip
    /// rebuilding them for the same config.
    /// </summary>
    private config.PBGuideTaskConf mGuideTaskConf;
    private config.PBGuideTaskConf mRewardsConf;
    public config.PBGuideTaskConf GuideTaskConf
    {
        get { return mGuideTaskConf; }
        // The setter calls Refresh at once, so the UI references copied in Awake must already be
        // set when the config is assigned.
        set { mGuideTaskConf = value; Refresh(); }
    }

    void Awake()
    {
        // Wired references from the sibling XData component replace the inspector fields.
        XDataGuideTaskRewardFrameWrapper xdata = GetComponent<XDataGuideTaskRewardFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.LabGuideTitle = xdata.LabGuideTitle;
            this.TabCtlContent = xdata.TabCtlContent;
            this.TabCtlRewards = xdata.TabCtlRewards;
            this.GoGuideTaskReward = xdata.GoGuideTaskReward;
            this.LabGuideTip = xdata.LabGuideTip;
            this.LabGuideDesc = xdata.LabGuideDesc;
            this.BtnGo = xdata.BtnGo;
            this.LabTaskStatus = xdata.LabTaskStatus;
        }
    }

    void Start()
    {
        UIEventListener.Get(BtnGo.gameObject).onClick = (GameObject go) =>
            {
                DataSysUser app_data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                // Completion is read at click time, not when the handler is set up.
                if (app_data.ViewUser.guideTask.isComplete)
                {
                    HttpActivitySender.SendGetGuideTaskRewardMessage(app_data.ViewUser.guideTask.taskGid,
                        (PBBaseMessage msgReq, PBBaseMessage msgRsp) =>
                        {
                            // The rewards shown come from the config's reward list, not from the
                            // response. The shared reward list is reused: it is created if null
                            // and otherwise cleared, so rewards from an earlier frame don't pile
                            // up.
                            if (msgRsp.getGuideTaskReward.commonResponse.success)
                            {
                                ReceiveRewardFrame rewardFrame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
                                if (rewardFrame.Rewards == null)
                                {
                                    rewardFrame.Rewards = new List<PBViewReward>();
                                }
                                else
                                {
                                    rewardFrame.Rewards.Clear();
                                }

                                foreach (PBConfReward pbReward in GuideTaskConf.rewards)
                                {
                                    PBViewReward viewReward = new PBViewReward();
                                    viewReward.type = pbReward.type;
                                    viewReward.count = pbReward.count;
                                    viewReward.level = pbReward.level;
                                    rewardFrame.Rewards.Add(viewReward);
                                }
                                App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
                                App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.reward);
                                App.Game.GUIFrameMgr.DeActive(GUIFrameID.GuideTaskRewardFrame);
                            }
                        },
                        (PBBaseMessage errReq, PBBaseMessage errRsp) =>
                        {
                            // On an error the frame just closes.
                            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GuideTaskRewardFrame);
                        });
                }
                else
                {
                    // The default is -1, which has every bit set. With a condition, the mask has a
                    // single bit at the condition2 index; for example, condition2 = 2 gives 1<<2 =
                    // 4.
                    int difficultMask = -1;
                    if(GuideTaskConf != null && GuideTaskConf.condition != null){
                        difficultMask = 1 << GuideTaskConf.condition.condition2;
                    }

                    // The frame is closed first, and the link is followed on a later frame through
                    // ExecuteNextFrame.
                    App.Game.GUIFrameMgr.DeActive(GUIFrameID.GuideTaskRewardFrame);
                    this.ExecuteNextFrame(()=>{
                        // Both sides add 1, so this is just level < unlockLevel. For example, a
                        // level 4 user (shown as 5) with unlockLevel 5 follows otherTaskLink. From
                        // level 5 up, taskLink is used.
                        if(app_data.ViewUser.level + 1 < GuideTaskConf.unlockLevel + 1){
                            UIUtils.HandleTaskLink(GuideTaskConf.otherTaskLink, difficultMask);
                        }else{
                            UIUtils.HandleTaskLink(GuideTaskConf.taskLink, difficultMask);
                        }
                    });
                }
            };
    }

    private void Refresh()
    {
        DataSysUser app_data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // With no link to follow and nothing to claim, the button is hidden. Otherwise it shows
        // the localized claim label or go label, depending on completion.
        if (GuideTaskConf.taskLink == 0
            && !app_data.ViewUser.guideTask.isComplete)
        {
            BtnGo.gameObject.SetActive(false);
        }
        else
        {
            BtnGo.gameObject.SetActive(true);
            if(app_data.ViewUser.guideTask.isComplete)
                BtnGo.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_1673");//领取
            else
                BtnGo.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_571");//前往
        }

        // 教程名称
        LabGuideTip.text = MultilanguageMgr.GetMutiText(GuideTaskConf.nameId);
        // 任务目标
        LabGuideDesc.text = MultilanguageMgr.GetMutiText(GuideTaskConf.targetDescId);

        int curCount = app_data.ViewUser.guideTask.finishCount;
        int totCount = GuideTaskConf.condition.targetCount;
        // Progress is capped at the target, so 7 of 5 shows as "5/5".
        if (curCount > totCount)
            curCount = totCount;
        LabTaskStatus.text = string.Format("{0}/{1}", curCount, totCount);
        
        RefreshRewards();

        TabCtlContent.Reposition();
    }

    private void RefreshRewards()
    {
        // Reward icons are built once per config; later refreshes of the same config keep the
        // existing children.
        if (mRewardsConf != GuideTaskConf)
        {
            // Only children that carry a LotteryItem are removed when the config changes.
            TabCtlRewards.gameObject.RemoveChildrenWithComponent<LotteryItem>(false);
            mRewardsConf = GuideTaskConf;
        }
        // Icons are built only when the table has no children, one per config reward, each set up
        // from its reward's type, level and count.
        if (TabCtlRewards.GetChildList().Count == 0)
        {
            for (int i = 0; i < GuideTaskConf.rewards.Count; i++)
            {
                GameObject go = GameObject.Instantiate(GoGuideTaskReward);
                XDataLotteryItem itemXData = go.GetComponent<XDataLotteryItem>();
                itemXData.gameObject.SetActive(true);
                LotteryItem item = itemXData.GetComponent<LotteryItem>();
                item.RefreshItemByGid(GuideTaskConf.rewards[i].type, GuideTaskConf.rewards[i].level, GuideTaskConf.rewards[i].count, -1);
                // Clicking an icon shows tips for the reward the icon holds, read back from its
                // LotteryItem.
                UIEventListener.Get(itemXData.gameObject).onClick = (GameObject clickedGo) =>
                {
                    LotteryItem clickedItem = clickedGo.GetComponent<LotteryItem>();
                    PBViewUserReward reward = clickedItem.Reward;
                    UIUtils.OnIconClickShowTips(reward.type, reward.level);
                };
                itemXData.gameObject.AddToParent(TabCtlRewards.gameObject, true);
            }
        }
        TabCtlRewards.Reposition();
    }
}
