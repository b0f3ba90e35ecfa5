/*
 * Shows a preview of a newbie gift package and its claim button. Assigning RConf stores the rule
 * config and rebuilds the view. The rebuild clears the reward table and, one frame later, spawns
 * one reward icon per package reward. It then sets the tip text and shows either the claim button
 * or the tip, depending on whether the newbie gift is active. Clicking the claim button sends an
 * activity reward request for the stored rule.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;
using config;
using userconfigs;
using view;

public class NewbieGiftPreviewFrameWrapper : MonoBehaviour
{
    public UILabel LabTitle;
    public UITable TableRewards;
    public GameObject GoReward;

    public UILabel LabTip;
    public UIButton BtnGot;

    private PBActivityRuleConf mRuleConf = null;

    /// <summary>
    /// The setter always calls Refresh, so assigning the same config again still rebuilds the
    /// table.
    /// </summary>
    public PBActivityRuleConf RConf
    {
        get { return mRuleConf; }
        set
        {
            mRuleConf = value;
            Refresh();
        }
    }

    void Awake()
    {
        XDataNewbieGiftPreviewFrameWrapper wrapper = GetComponent<XDataNewbieGiftPreviewFrameWrapper>();
        if (wrapper != null)
        {
            enabled = wrapper.enabled;
            LabTitle = wrapper.LabTitle;
            LabTip = wrapper.LabTip;
            TableRewards = wrapper.TableRewards;
            GoReward = wrapper.GoReward;
            BtnGot = wrapper.BtnGot;
        }
    }

    void Start()
    {
        UIEventListener.Get(BtnGot.gameObject).onClick = gameObj =>
        {
            // Reads mRuleConf at click time, not at Start, so it uses whichever config RConf last
            // received. value1 must hold an integer, or int.Parse throws.
            HttpShopSender.GetActivityRewardRequest(mRuleConf.activityId, int.Parse(mRuleConf.value1));
        };      
    }

    private void Refresh()
    {
        TableRewards.gameObject.RemoveAllChildren();

        // The closure reads mRuleConf when it runs on the next frame, so a reassignment within the
        // same frame is the one that gets rendered.
        this.ExecuteNextFrame(() =>
        {
            for (int i = 0; i < mRuleConf.packageMessage.rewards.Count; ++i)
            {
                GameObject go = Instantiate(GoReward);
                var xdLotteryItem = go.GetComponent<XDataLotteryItem>();
                xdLotteryItem.gameObject.SetActive(true);
                xdLotteryItem.GetComponent<LotteryItem>().RefreshItemByGid(mRuleConf.packageMessage.rewards[i].type, mRuleConf.packageMessage.rewards[i].level, mRuleConf.packageMessage.rewards[i].count);
                // Each icon's click shows a tip for the reward read back from its LotteryItem, not
                // from the loop variable.
                UIEventListener.Get(xdLotteryItem.gameObject).onClick = gameObj =>
                {
                    PBViewUserReward rewardInfo = gameObj.GetComponent<LotteryItem>().Reward;
                    UIUtils.OnIconClickShowTips(rewardInfo.type, rewardInfo.level, false);
                };
                xdLotteryItem.gameObject.AddToParent(TableRewards.gameObject);
            }
            TableRewards.repositionNow = true;
            LabTip.text = string.Format(MultilanguageMgr.GetMutiText("text_981"), int.Parse(mRuleConf.value1));
            // The claim button and the tip are mutually exclusive: exactly one of them is visible.
            var isActive = GameLogicUtil.GetActiveNewbieGift();
            BtnGot.gameObject.SetActive(isActive);
            LabTip.gameObject.SetActive(!isActive);
            
            
            if (!isActive)
            {
                LabTitle.text = MultilanguageMgr.GetMutiText("text_1408");
            }
            else
            {
                LabTitle.text = MultilanguageMgr.GetMutiText("text_1408");
            }
        });
    }

}
