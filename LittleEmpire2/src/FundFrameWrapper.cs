/*
 * Shows the fund activity with id 1010, which has up to eight reward buttons keyed by level and a
 * buy button. InitFundFrame reads the activity's rules and the user's activity record. It gives
 * each button state 0 (shown but not clickable), 1 (claimable) or 2 (hidden), and hides the buy
 * button once the record's value1 is above zero. JoinInFund checks VIP level and mojo before
 * sending a buy request. Fund1 to Fund8 each send a claim for a fixed level through SentFund.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2;

using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;

using userconfigs;
using view;

public class FundFrameWrapper : MonoBehaviour {
    public GameObject[] Btn;
    public GameObject BuyBtn;













    private void Start() {
	
    }

	private void Update()
	{

	}

    private void InitFundFrame()
	{
        var dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        PBActivityConf config = dataSysUser.GetActivityConf(1010);
	    // Without a config the buttons are left as they were.
	    if (config == null)
	    {
	        return;
	    }
        PBViewUserActivity viewUserActivity = dataSysUser.GetActivity(1010);

        int i = 0;
        foreach (PBActivityRuleConf ruleConfig in config.rules)
	    {
            // value2 must be a numeric string, because int.Parse throws otherwise.
            int level = int.Parse(ruleConfig.value2);
            int State = HasGotRewardNewLevel(level, viewUserActivity);
            SetBtnState(Btn[i], State);
            i++;
            // Stops after the eighth rule, so at most Btn[0] to Btn[7] are set and any further
            // rules are ignored.
            if (i>7)
            {
                break;
            }
	    }
        if (viewUserActivity != null && viewUserActivity.value1 > 0)//已经充值了
        {
            BuyBtn.SetActive(false);
        }
        else
        {
            BuyBtn.SetActive(true);
        }
	}

    void SetBtnState(GameObject Btn,int State) 
    {
        if (State == 0)
        {
            Btn.SetActive(true);
            Btn.GetComponent<BoxCollider>().enabled = false;
            Btn.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_1015");
        }
        else if (State == 1)
        {
            Btn.SetActive(true);
            Btn.GetComponent<BoxCollider>().enabled = true;
            Btn.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_581");//领取
        }
        else
        {
            Btn.SetActive(false);
        }
    }

	/// <summary>
	/// 获取已经领取的奖励
	/// </summary>
	private int HasGotRewardNewLevel(int Level,PBViewUserActivity Activity)
	{
		int State = 0;
		// With no activity record, every button stays in state 0.
		if (Activity == null)
		{
			return State;
		}

        var dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        // A level counts as reached one level early, so a user at level 24 meets a rule of 25. The
        // claimed list stores Level - 1, so that rule counts as claimed when 24 is present.
        if (dataSysUser.ViewUser.level + 1 >= Level)//达到等级
		{
			State = 1;
			if (Activity.data != null
				&& Activity.data.entry.Count > 0
				&& Activity.data.entry[0] != null)
			{
				foreach (int gettedLevel in Activity.data.entry[0].valueIntArray)
				{
					if (gettedLevel == Level - 1)
					{
						State = 2;
						break;
					}
				}
			}
		}

		return State;
	}

    void JoinInFund() 
    {
        var dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        // vipLevel + 1 >= 3 means a vipLevel of at least 2, and mojo must be at least 1000.
        if (dataSysUser.ViewUser.vip.vipLevel + 1 >= 3)//VIP条件已满足
        {
            if (dataSysUser.ViewUser.mojo>999)
            {
                HttpItemSender.SendBuyItemRequset(50000046, 0, 1, 0);
            }
            else
            {
                ShopFrame.Instance.DealInsufficientMojo();
            }
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1014"));
        }
        // The click sound plays whatever the outcome.
        App.SoundMgr.Play(AudioResources.clickbutton, false);
    }

    void SentFund(int Lv) 
    {
        var dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBViewUserActivity viewUserActivity = dataSysUser.GetActivity(1010);
        // Nothing is sent when the user has no activity record, but the click sound still plays.
        if (viewUserActivity != null)
        {
			HttpShopSender.GetActivityRewardRequest(viewUserActivity.activityId, Lv);
        }
        App.SoundMgr.Play(AudioResources.clickbutton, false);
    }

    void Fund1() 
    {
        // The handlers pass 24 to 59 in steps of 5, the same Level - 1 form that
        // HasGotRewardNewLevel looks for in the claimed list.
        SentFund(24);
    }

    void Fund2()
    {
        SentFund(29);
    }

    void Fund3()
    {
        SentFund(34);
    }

    void Fund4()
    {
        SentFund(39);
    }

    void Fund5()
    {
        SentFund(44);
    }

    void Fund6()
    {
        SentFund(49);
    }

    void Fund7()
    {
        SentFund(54);
    }

    void Fund8()
    {
        SentFund(59);
    }
    private void Awake()
    {
        var u = this.GetComponent<XDataFundFrameWrapper>();
        if (u != null)
        {
            this.enabled = u.enabled;
 			// Btn becomes the same array instance as the data component's, not a copy of it.
 			this.Btn = u.Btn;
 			this.BuyBtn = u.BuyBtn;
        }
    }
}
