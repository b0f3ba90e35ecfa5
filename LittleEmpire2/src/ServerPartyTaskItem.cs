/*
 * Shows one task of a server-party task list. RefreshUI fills the description, a progress line,
 * the action button and one reward icon per configured reward from a PBNewerTaskConf and the
 * matching entry in the task-list data system. ClickOnButton acts on the same taskView status: it
 * jumps to the game screen that the task's taskLink selects, requests the reward over HTTP, or
 * reports. OnClick sends the task gid upward through ChooseTask. RefreshUI must run first, since
 * taskConf and taskView are only set there.
 */
using System;
using System.Linq;
using UnityEngine;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class ServerPartyTaskItem : MonoBehaviour
{
    public UIGrid RewardGrid;

    public GameObject RewardItem;

    /// <summary>
    /// Set by RefreshUI and read by OnClick and ClickOnButton; it is null until the first refresh.
    /// </summary>
    private PBNewerTaskConf taskConf;

    public UILabel Desc;

    public UILabel Progress;

    public UILabel ButtonText;

    /// <summary>
    /// 选中mask
    /// </summary>
    public GameObject SelectedMask;

    /// <summary>
    /// 按钮
    /// </summary>
    public GameObject ButtonObject;

    /// <summary>
    /// 完成的mask
    /// </summary>
    public GameObject FinishMask;

    /// <summary>
    /// Entry from ServerPartyTaskViewDic for taskConf.gid, or null when the dictionary has none.
    /// Its status drives both the button's look in RefreshUI and what ClickOnButton does.
    /// </summary>
    private PBViewUserNewerTask taskView = null;

    void Start()
    {
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="gid"></param>
    public void SetSelectedMask(int gid)
    {
        
    }

    void OnClick()
    {
        // Throws if clicked before RefreshUI has set taskConf. SendMessageUpwards calls ChooseTask
        // on this object and on each ancestor that defines it.
        SendMessageUpwards("ChooseTask", taskConf.gid);
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    /// <param name="conf"></param>
    public void RefreshUI(PBNewerTaskConf conf)
    {
        taskConf = conf;

        DataSysTaskList taskListData = App.Game.DataSysMgr.GetDataSys(GameDataSysType.TaskList) as DataSysTaskList;

        Desc.text = MultilanguageMgr.GetMutiText(taskConf.target);

        int viewCount = 0;
        // taskView is cleared first, so a task with no entry for its gid shows as having no view.
        taskView = null;
        // viewCount stays 0 when no view exists, so the progress line then reads 0 against the
        // target.
        if (taskListData.ServerPartyTaskViewDic.ContainsKey(taskConf.gid))
        {
            taskView = taskListData.ServerPartyTaskViewDic[taskConf.gid];
            viewCount = taskView.count;
        }

        // Tasks whose taskLink is 4 never show a progress line, and neither do views with status 2
        // or 3.
        if (taskConf.taskLink == 4)
        {
            Progress.text = string.Empty;
        }
        else
        {
            if (taskView != null && (taskView.status == 2 || taskView.status == 3))
            {
                Progress.text = string.Empty;
            }
            else
            {
                // Progress is capped at the target: count 7 with targetCount 5 gives "5 / 5", and
                // count 2 gives "2 / 5". The result is inserted into the text_1975 format string.
                int completeCount = Mathf.Min(viewCount, taskConf.conditionList.targetCount);
                Progress.text = string.Format(MultilanguageMgr.GetMutiText("text_1975"), completeCount.ToString() + " / " + taskConf.conditionList.targetCount.ToString());
            }
        }
        // Reset to the default look before the status branches: finish mask hidden, button shown,
        // and the first child sprite of ButtonText hidden. Only status 1 turns that sprite back
        // on, and only status 2 or 3 swaps the mask and button.
        FinishMask.SetActive(false);
        ButtonObject.SetActive(true);
        UISprite packSprite = ButtonText.transform.GetChild(0).GetComponent<UISprite>();
        packSprite.enabled = false;

        // With no view, the label depends on the activity end time when userServerAttr exists.
        // NewerTaskActiveEndTime is multiplied by 1000 before the comparison, so an end time of
        // 1,700 against a current time of 1,700,001 picks text_2001, and any current time at or
        // below 1,700,000 picks text_571. Without userServerAttr the label is text_571.
        if (taskView == null)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
            PBViewUserOpenServerAttr attr = user.ViewUser.userServerAttr;
            if (attr != null)
            {
                long currentTime = SysUtil.currentTimeMillis();
                if (taskListData.NewerTaskActiveEndTime * 1000 < currentTime)
                {
                    ButtonText.text = MultilanguageMgr.GetMutiText("text_2001");
                }
                else
                {
                    ButtonText.text = MultilanguageMgr.GetMutiText("text_571");
                }
            }
            else
            {
                ButtonText.text = MultilanguageMgr.GetMutiText("text_571");
            }
        }
        else if (taskView.status == 0)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
            PBViewUserOpenServerAttr attr = user.ViewUser.userServerAttr;
            if (attr != null)
            {
                long currentTime = SysUtil.currentTimeMillis();
                if (taskListData.NewerTaskActiveEndTime * 1000 < currentTime)
                {
                    ButtonText.text = MultilanguageMgr.GetMutiText("text_2001");
                }
                else
                {
                    ButtonText.text = MultilanguageMgr.GetMutiText("text_571");
                }
            }
            else
            {
                ButtonText.text = MultilanguageMgr.GetMutiText("text_571");
            }
        }
        else if (taskView.status == 1)
        {
            ButtonText.text = MultilanguageMgr.GetMutiText("text_494");
            packSprite.enabled = true;
        }
        else if (taskView.status == 2)
        {
            FinishMask.SetActive(true);
            ButtonObject.SetActive(false);
        }
        else if (taskView.status == 3)
        {
            FinishMask.SetActive(true);
            ButtonObject.SetActive(false);
        }

        // Each reward clones the RewardItem template under RewardGrid. Setting transform.parent
        // keeps the world transform, so scale and local position are reset afterwards.
        // SetActive(true) is needed because the clone copies the template's active state.
        foreach (PBConfReward r in taskConf.rewards)
        {
            GameObject GO = GameObject.Instantiate(RewardItem) as GameObject;
            GO.SetActive(true);

            GO.transform.parent = RewardGrid.transform;
            GO.transform.localScale = Vector3.one;
            GO.transform.localPosition = Vector3.zero; 

            // LotteryItem is added when the clone lacks one; ItemFrame, in contrast, must already
            // be on the clone or the SetItem call throws.
            var variety = GO.GetComponent<LotteryItem>();
            if (variety == null)
            {
                variety = GO.AddComponent<LotteryItem>();
            }
            variety.RefreshItemByGid(r.type, r.level, r.count);
            variety.SetLvVisible(false);
            variety.SetNumberVisible(true);

            GO.GetComponent<ItemFrame>().SetItem(r.type, r.level);
        }
        // Reposition lays out all of RewardGrid's children once the clones are added.
        RewardGrid.Reposition();
    }

    /// <summary>
    /// 点击按钮
    /// </summary>
    public void ClickOnButton()
    {
        // The difficulty mask is a single bit chosen by the second condition entry: condition[1] =
        // 2 gives 1 << 2 = 4. With fewer than two entries it stays -1. Only links above 1000 use
        // it, where it becomes the adventure frame's DefaultDifficultMask.
        int difficultMask = -1;
        if (taskConf != null && taskConf.conditionList.condition.Count > 1)
        {
            difficultMask = 1 << taskConf.conditionList.condition[1];
        }
        // With no view or status 0, the link is followed only while NewerTaskActiveEndTime * 1000
        // is still above the current time; after that the click does nothing.
        if (taskView == null)
        {
            DataSysTaskList taskListData = App.Game.DataSysMgr.GetDataSys(GameDataSysType.TaskList) as DataSysTaskList;
            long currentTime = SysUtil.currentTimeMillis();
            if (taskListData.NewerTaskActiveEndTime * 1000 > currentTime)
                DoTaskLink(taskConf.taskLink, difficultMask);
        }
        else if (taskView.status == 0)
        {
            DataSysTaskList taskListData = App.Game.DataSysMgr.GetDataSys(GameDataSysType.TaskList) as DataSysTaskList;
            long currentTime = SysUtil.currentTimeMillis();
            if (taskListData.NewerTaskActiveEndTime * 1000 > currentTime)
                DoTaskLink(taskConf.taskLink, difficultMask);
        }
        else if (taskView.status == 1)//领取奖励
        {
            // Status 1 requests the reward by gid; this item keeps its current look until
            // RefreshUI runs again.
            HttpActivitySender.GetServerPartyTaskReward(taskConf.gid);
        }
        else if (taskView.status == 2)
        {
            // Status 2 only logs an error and status 3 shows a toast; any other status value does
            // nothing.
            Debug.LogError("already get reward");
        }
        else if (taskView.status == 3)
        {
            UICommon.ShowToast("past activity time");
        }
    }

    /// <summary>
    /// 完成任务
    /// </summary>
    private void DoTaskLink(int Link, int difficultMask = -1)
    {
        // When this is true after the switch, ServerPartyFrame is deactivated.
        bool hideFrame = false;//完成成功后是否关掉该面板

        // Links above 1000 are used directly as the adventure level id for the config lookup. The
        // level opens only when the user's level reaches MinUserLevel and IsLevelLocked is false;
        // otherwise the text_666 toast is shown. A missing config does nothing. This branch
        // returns, so these links never reach the switch.
        if (Link > 1000)
        {
            // 广义冒险任务
            InstanceLevelConfig instance = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(Link);
            if (instance != null)
            {
                DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
                DataSysAdventure adventureData = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys(GameDataSysType.ADVENTURE);
                if (userdata.ViewUser.level >= instance.MinUserLevel && !adventureData.IsLevelLocked(Link))
                {
                    // Config and DefaultDifficultMask are set on the frame before it is activated,
                    // so the activation sees this level and mask.
                    AdventureLevelInfoFrame info = (AdventureLevelInfoFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.AdventureLevelInfoFrame);
                    info.Config = instance;
                    info.DefaultDifficultMask = difficultMask;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.AdventureLevelInfoFrame);
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_666"));
                    hideFrame = true;
                }
            }
            return;
        }

        // Each case opens a frame or state for one link value; cases 1, 2, 3, 14, 21, 27, 101 and
        // any value not listed do nothing. Level gates compare the user's level with a globalConf
        // field. When the user is below it, they show a toast with that field plus one, so a
        // required level of 9 is shown as 10.
        switch (Link)
        {
            case 1:
                {
                    break;
                }
            case 2:
                {
                    break;
                }
            case 3:
                {
                    break;
                }
            case 4:
                {
                    DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
                    int requiredLv = App.Game.ConfigureMgr.Cfg.globalConf.pvpLevel;
                    if (userdata.ViewUser.level >= requiredLv)
                    {
                        // From the home state, frame 163 opens at once. From any other state, it
                        // is first queued with PushOneAdditionFrameToRestoreStack, and then
                        // ST_HOME is switched to with a new HomeStateParam.
                        HomeState state = App.Game.GameStateMgr.ActiveState as HomeState;
                        if (state != null)
                        {
                            App.Game.GUIFrameMgr.Active(163);
                        }
                        else
                        {
                            App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(163);
                            App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam());
                        }
                    }
                    else
                    {
                        string toast = MultilanguageMgr.GetMutiText("text_192");
                        toast = toast.Replace("{0}", (requiredLv + 1).ToString());
                        UICommon.ShowToast(toast);
                        hideFrame = false;
                    }
                }
                break;
            case 5:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                }
                break;
            case 7:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                }
            case 11:
                {
                    UIUtils.ShowBuyDiamondFrame();
                    break;
                }

            case 12:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BistroFrame);
                    break;
                }
            case 14:
                {
                    break;
                }
            case 15:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                    break;
                }
            case 16:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.EquipFrame);
                    break;
                }
            case 18:
                {
                    App.Game.GameStateMgr.SwitchTo(GameStateID.ST_LOGIN, new LoginStateParam());
                    break;
                }
            case 19:
                {
                    // Mode and GotoLast are set on the shared InstanceMapFrame instance before
                    // activation; case 33 does the same with Elite mode after its lock check.
                    InstanceMapFrame.Instance.Mode = InstanceMode.Normal;
                    InstanceMapFrame.Instance.GotoLast = false;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.InstanceMapFrame);
                    break;
                }
            case 20:
                {
                    DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
                    int requiredLv = App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel;
                    if (userdata.ViewUser.level >= requiredLv)
                    {
                        App.Game.GUIFrameMgr.Active(GUIFrameID.LootFrame);
                    }
                    else
                    {
                        string toast = MultilanguageMgr.GetMutiText("text_1911");
                        toast = toast.Replace("{0}", (requiredLv + 1).ToString());
                        UICommon.ShowToast(toast);
                        hideFrame = false;
                    }
                    break;
                }
            case 21:
                {
                    break;
                }
            case 22:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                }
            case 23:
                {
                    DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
                    if (userdata.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel)
                    {
                        UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1475"), App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel + 1));
                        hideFrame = false;
                    }
                    else
                    {
                        App.Game.GUIFrameMgr.Active(GUIFrameID.ExpeditionMainFrame);
                    }
                    break;
                }
            case 24:
                {
                    UIUtils.ShowBuyDiamondFrame();
                    break;
                }
            case 25:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    break;
                }
            case 26:
                {
                    MysteryShopFrame.Instance.IsGemShop = false;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.MysteryShopFrame);
                    break;
                }
            case 27:
                {
                    break;
                }
            case 28:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    // The tab is selected after Active, through the HeroAltarFrame.Instance
                    // static; case 29 does the same with SetTab3.
                    HeroAltarFrame.Instance.SetTab2();
                    break;
                }
            case 29:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    HeroAltarFrame.Instance.SetTab3();
                    break;
                }
            case 30:
                {
                    // The hero returned by GetMaiCharHero is put into HeroInformationFrame's
                    // static fields, with ShowState 1, before the frame is activated.
                    var evolutionHero = App.Game.DataSysMgr.DataSysUser.GetMaiCharHero();
                    HeroInformationFrame.HeroID = evolutionHero.id;
                    HeroInformationFrame.Hero = evolutionHero;
                    HeroInformationFrame.ShowState = 1;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroInformationFrame);
                    break;
                }
            case 31:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.RuneFrame);
                    break;
                }
            case 32:
                {
                    // 无尽之塔
                    config.PBGlobalConf globalConf = App.Game.ConfigureMgr.Cfg.globalConf;
                    var userLv = App.Game.DataSysMgr.DataSysUser.ViewUser.level;
                    if (userLv >= globalConf.towerOpenLevel)
                    {
                        App.Game.GUIFrameMgr.Active(GUIFrameID.TowerRaidUIFrame);
                    }
                    else
                    {
                        // Unlike the other gates, the tower toast appends " Lv." and the level to
                        // the text_901 string instead of filling a placeholder.
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_901") + " Lv." + (globalConf.towerOpenLevel + 1));
                        hideFrame = false;
                    }
                    break;
                }
            case 33:
                {
                    // The elite instance map opens only when IsEliteInstanceLocked is false.
                    if (((DataSysAdventure)App.Game.DataSysMgr.GetDataSys(GameDataSysType.ADVENTURE)).IsEliteInstanceLocked())
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1643"));
                        hideFrame = false;
                    }
                    else
                    {
                        InstanceMapFrame.Instance.Mode = InstanceMode.Elite;
                        InstanceMapFrame.Instance.GotoLast = false;
                        App.Game.GUIFrameMgr.Active(GUIFrameID.InstanceMapFrame);
                    }
                    break;
                }
            case 101:
                {
                    break;
                }
            case 102:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                    break;
                }
            case 103:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                    break;
                }
            case 104:
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                    break;
                }

            // Case 106 has no braces, so masterUser is scoped to the whole switch block. Its gate
            // uses masteryLevel.
            case 106:
                DataSysUser masterUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(GameDataSysType.User);
                if (masterUser.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.masteryLevel)
                {
                    string toast = MultilanguageMgr.GetMutiText("text_1407").Replace("{0}", (App.Game.ConfigureMgr.Cfg.globalConf.masteryLevel + 1).ToString());
                    UICommon.ShowToast(toast);
                    hideFrame = false;
                }
                else
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                }
                break;
            case 107:
                {
                    DataSysUser userdata = App.Game.DataSysMgr.GetDataSys(GameDataSysType.User) as DataSysUser;
                    int requiredLv = App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel;
                    // Uses the same grabOpenLevel gate and text_1911 toast as case 20, but opens
                    // HeroListFrame.
                    if (userdata.ViewUser.level >= requiredLv)
                    {
                        App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                    }
                    else
                    {
                        string toast = MultilanguageMgr.GetMutiText("text_1911");
                        toast = toast.Replace("{0}", (requiredLv + 1).ToString());
                        UICommon.ShowToast(toast);
                        hideFrame = false;
                    }
                    break;
                }

            default:
                break;
        }

        if (hideFrame)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.ServerPartyFrame, true);
        }
    }

    void Awake()
    {
        // Awake runs before Start and before any refresh, so the XData references replace the
        // serialized ones for every later call.
        XDataServerPartyTaskItem xData = GetComponent<XDataServerPartyTaskItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            RewardGrid = xData.RewardGrid;

            RewardItem = xData.RewardItem;

            Desc = xData.Desc;

            Progress = xData.Progress;

            ButtonText = xData.ButtonText;

            SelectedMask = xData.SelectedMask;

            ButtonObject = xData.ButtonObject;

            FinishMask = xData.FinishMask;
        }
    }
}
