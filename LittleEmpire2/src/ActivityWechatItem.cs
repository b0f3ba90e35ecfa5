/*
 * Reward row for a share activity that reuses ActivityRewardItem and changes what its button does.
 * InitiateByData lets the base fill the row, then saves the reward state and changes the button
 * label. GetReward reads that saved state to either open the share frame or request the reward.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Sound;
using LittleEmpire2;

public class ActivityWechatItem : ActivityRewardItem
{
    int gotRewardState;

    void Start ()
    {

    }
	
	void Update ()
    {
       
    }

    void InitiateByData(object data)
    {
        // The base fills the row first; the code below only changes the button and the sign.
        base.InitiateByData(data);

        ActivityRewardInfo rewardInfo = (ActivityRewardInfo)data;

        gotRewardState = rewardInfo.GotRewardState;

        // In state 3 the button is shown, the already-claimed sign is hidden, and the button gets
        // the share label.
        if (rewardInfo.GotRewardState == 3)
        {
            GetRewardBtn.SetActive(true);
            HasGetRewardSign.SetActive(false);
            GetRewardBtn.gameObject.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_2303");
        }

        else if (rewardInfo.GotRewardState == 1)//未领取
        {
            GetRewardBtn.gameObject.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_1673");
        }
    }

    public override void GetReward()
    {
        // The activity id and the rule value are set on the share frame before it is opened, so it
        // has them when it becomes active.
        if(gotRewardState == 3)//分享有礼，完成状态显示分享按钮
        {
            WeixinShareFrame.Instance.ActivityId = ActivityId;
            WeixinShareFrame.Instance.RuleId = Value;
            App.Game.GUIFrameMgr.Active(366);//打开微信弹出画面
        }
        else
        {
            HttpShopSender.GetActivityRewardRequest(ActivityId, Value);
            // Any state other than 3 sends the normal reward request and plays the reward sound.
            App.SoundMgr.Play(AudioResources.reward, false, false, 1);
        }
    }
}
