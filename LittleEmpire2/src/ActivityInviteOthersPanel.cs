/*
 * Runs a two-tab invite-friends panel for activity 1044. One tab lists the rules whose value1 is 1
 * and shows the player's own invite code and invite count. The other lists the rules whose value1
 * is 2 and offers an input box for entering someone else's code. Both tabs read the activity
 * config from the DS_USER data system and pass the filtered rules to an InfiniteListPopulator on
 * the tab's GameObject. Awake may swap in references from an XDataActivityInviteOthersPanel before
 * Start wires events to them, and Refresh redraws whichever tab is toggled on.
 */
using System;
using System.Collections;
using UnityEngine;
using userconfigs;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic;
using rpc;

/// <summary>
/// 活动:邀请好友
/// </summary>
public class ActivityInviteOthersPanel : MonoBehaviour
{
    /// <summary>
    /// Start subscribes to both toggles' onChange, so these must be set before Start runs, whether
    /// from the inspector or from Awake.
    /// </summary>
    public UIToggle ToggleInviteOthers;
    public UIToggle ToggleOthersInvite;

    public GameObject GoInviteOthers;
    public GameObject GoOthersInvite;

    public UILabel LabTitle;
    public UITable Table;
    public UILabel LabContent;
    public UILabel LabCode;
    public UILabel LabCount;

    public UITable TabCtlOthersInvite;
    public GameObject GoInput;
    public UIInput InputCtrl;
    public UIButton BtnConfirm;
    public GameObject GoGot;
    public GameObject GoOnInputEffect;
    public UILabel LabDesc;
    
    /// <summary>
    /// Each populator stays null until its tab is first shown, then is looked up once on that tab's
    /// GameObject and reused.
    /// </summary>
    InfiniteListPopulator listPopulatorInviteOthers;
    InfiniteListPopulator listPopulatorOthersInvite;

    void Awake()
    {
        // When the XDataActivityInviteOthersPanel component is present, it overwrites every
        // reference below and the enabled flag; when it is absent, the inspector values stay.
        XDataActivityInviteOthersPanel UiData = GetComponent<XDataActivityInviteOthersPanel>();
        if (UiData != null)
        {
            // Copying enabled makes Update, and with it the periodic focus-effect cleanup, follow
            // the data component's enabled state.
            this.enabled = UiData.enabled;
            this.ToggleInviteOthers = UiData.ToggleInviteOthers;
            this.ToggleOthersInvite = UiData.ToggleOthersInvite;
            this.GoInviteOthers = UiData.GoInviteOthers;
            this.GoOthersInvite = UiData.GoOthersInvite;
            this.LabTitle = UiData.LabTitle;
            this.Table = UiData.Table;
            this.LabContent = UiData.LabContent;
            this.LabCode = UiData.LabCode;
            this.LabCount = UiData.LabCount;
            this.TabCtlOthersInvite = UiData.TabCtlOthersInvite;
            this.GoInput = UiData.GoInput;
            this.InputCtrl = UiData.InputCtrl;
            this.GoOnInputEffect = UiData.GoOnInputEffect;
            this.BtnConfirm = UiData.BtnConfirm;
            this.GoGot = UiData.GoGot;
            this.LabDesc = UiData.LabDesc;
        }
    }

    // Use this for initialization
    void Start()
    {
        // 邀请好友和我的邀请码
        EventDelegate.Add(ToggleInviteOthers.onChange, delegate
        {
            // onChange fires when the toggle turns off as well as on, so only the tab that has
            // just been selected is rebuilt.
            if (ToggleInviteOthers.value)
            {
                ShowInviteOthers();
            }
        });

        // 被邀请
        EventDelegate.Add(ToggleOthersInvite.onChange, delegate
        {
            if (ToggleOthersInvite.value)
            {
                ShowOthersInvite();
            }
        });

        // Any edit in the input shows the focus effect; Update hides it again once the input loses
        // selection.
        EventDelegate.Add(InputCtrl.onChange, delegate
        {
            if (!GoOnInputEffect.activeSelf)
            {
                GoOnInputEffect.SetActive(true);
            }
        });

        UIEventListener.Get(BtnConfirm.gameObject).onClick = delegate
        {
            // An empty input sends nothing.
            if (!string.IsNullOrEmpty(InputCtrl.value))
            {
                SendInviteCode(InputCtrl.value);
            }
        };
    }
    

    void Update()
    {
        // The focus check runs only on frames divisible by 30 (30, 60, 90, …), so the effect can
        // stay visible for up to 29 frames after the input loses focus.
        if (Time.frameCount % 30 == 0)
        {
            if (InputCtrl != null && !InputCtrl.isSelected)
            {
                CleanInputFocusEffect();
            }
        }
    }

    void ShowInviteOthers()
    {
        DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        PBActivityConf cfgActivityInviteOthers = dataUser.GetActivityConf(1044);
        PBViewUserActivity inviteOthers = dataUser.GetActivity(1044);
        // Without a config this returns before touching the list or labels, so whatever they
        // showed before stays on screen.
        if (cfgActivityInviteOthers == null)
        {
            return;
        }
        ArrayList giveArr = new ArrayList();
        for (int i = 0; i < cfgActivityInviteOthers.rules.Count; i++)
        {
            // value1 picks the tab: rules with 1 are rewards for inviting others and appear here.
            if (Convert.ToInt32(cfgActivityInviteOthers.rules[i].value1) == 1)
            {
                giveArr.Add(cfgActivityInviteOthers.rules[i]);
            }
        }

        if (listPopulatorInviteOthers == null)
        {
            listPopulatorInviteOthers = GoInviteOthers.GetComponent<InfiniteListPopulator>();
        }
        // The list is rebuilt from the freshly filtered rules each time the tab is shown.
        listPopulatorInviteOthers.InitTableView(giveArr, 0);

        LabTitle.text = GameLogicUtil.GetRewardTitle(cfgActivityInviteOthers);
        LabContent.text = MultilanguageMgr.GetMutiText("text_2356");
        // The code and the count both come from the user's view data, not from the activity
        // config.
        LabCode.text = dataUser.ViewUser.inviteCode.inviteCode;
        LabCount.text = dataUser.ViewUser.inviteCode.inviteCount.ToString();
    }

    void ShowOthersInvite()
    {
        DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        PBActivityConf cfgActivityInviteOthers = dataUser.GetActivityConf(1044);
        if (cfgActivityInviteOthers == null)
        {
            return;
        }
        ArrayList giveArr = new ArrayList();
        for (int i = 0; i < cfgActivityInviteOthers.rules.Count; i++)
        {
            if (Convert.ToInt32(cfgActivityInviteOthers.rules[i].value1) == 2)
            {
                giveArr.Add(cfgActivityInviteOthers.rules[i]);
            }
        }

        if (listPopulatorOthersInvite == null)
        {
            listPopulatorOthersInvite = GoOthersInvite.GetComponent<InfiniteListPopulator>();
        }
        listPopulatorOthersInvite.InitTableView(giveArr, 0);

        LabDesc.text = MultilanguageMgr.GetMutiText("text_2357");
        // The input is hidden once GetStatus reports that a code-entry rule already has a recorded
        // state.
        GoInput.SetActive(!GetStatus());
        // Toggling GoInput changes the table's content, so the table is repositioned afterwards to
        // close or open the gap.
        TabCtlOthersInvite.Reposition();
    }

    void SendInviteCode(string code)
    {
        rpc.ActivityParams ActivityParams = new rpc.ActivityParams();
        ActivityParams.valueInt = 1;
        ActivityParams.valueString = code;

        DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        PBActivityConf cfgActivityInviteOthers = dataUser.GetActivityConf(1044);
        PBActivityRuleConf cfgReward = null;
        // Takes the first rule whose value1 is 2; that rule's activityId and id address the reward
        // request.
        for (int i = 0; i < cfgActivityInviteOthers.rules.Count; i++)
        {
            if (Convert.ToInt32(cfgActivityInviteOthers.rules[i].value1) == 2)
            {
                cfgReward = cfgActivityInviteOthers.rules[i];
                break;
            }
        }

        HttpShopSender.SendGetActivityRewardRequest(ActivityParams, cfgReward.activityId, (int)cfgReward.id, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
        {
            // The input is cleared and ActivityFrame refreshed whether or not the server accepted
            // the code; only the success toast depends on the response.
            this.InputCtrl.value = string.Empty;
            ActivityFrame.Instance.Refresh();
            if (msgRsp.getActivityReward.commonResponse.success)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1524"), 0f);
            }
        });
    }

    void CleanInputFocusEffect()
    {
        // The effect is switched off only when it is currently active.
        if(InputCtrl != null && GoOnInputEffect != null && GoOnInputEffect.activeSelf)
        {
            GoOnInputEffect.SetActive(false);
        }
    }

    /// <summary>
    /// Returns true when any value1 == 2 rule has an entry in the activity data whose key equals
    /// the rule id as a string and whose valueInt is 0 or 1. For example, rule id 7 with an entry
    /// "7" = 1 gives true, while "7" = 2 leaves status unchanged. With no activity data, a null
    /// data field or no entries, it returns false and the input stays visible.
    /// </summary>
    bool GetStatus()
    {
        bool status = false;
        DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBViewUserActivity viewActivity = dataUser.GetActivity(1044);
        PBActivityConf cfgActivityInviteOthers = dataUser.GetActivityConf(1044);
        foreach (var cfgActivityRule in cfgActivityInviteOthers.rules)
        {
            if (Convert.ToInt32(cfgActivityRule.value1) == 2)
            {
                //活动数据为空或者没有兑换过礼品码，开放兑换
                if (viewActivity != null && viewActivity.data != null && viewActivity.data.entry.Count != 0)
                {
                    foreach (var entry in viewActivity.data.entry)
                    {
                        if (entry.key == cfgActivityRule.id.ToString())
                        {
                            if (entry.valueInt == 0 || entry.valueInt == 1)
                            {
                                status = true;
                            }
                            // Only the first entry whose key matches is examined; later entries
                            // with the same key are ignored.
                            break;
                        }
                    }
                }
            }
        }
        return status;
    }

    /// <summary>
    /// The two toggles are checked independently, so each tab that is on gets redrawn.
    /// </summary>
    public void Refresh()
    {
        if (ToggleInviteOthers.value)
        {
            ShowInviteOthers();
        }
        if (ToggleOthersInvite.value)
        {
            ShowOthersInvite();
        }
    }
}
