/*
 * Shows the player's story tasks or daily tasks in a modal scrolling list and acts on taps in it.
 * Activation fills the list through Refresh for the current Category, sorting entries with a
 * comparator and padding with blank rows. A detail tap on a completed entry sends one completion
 * request, while a link tap goes through DoTaskLink to the game screen the task's config points at
 * and usually closes this list. The Clked flag, shared by both tap handlers and cleared by
 * Refresh, blocks further detail actions after a link tap or request until the list is rebuilt.
 */
using System;
using System.Collections;
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System.Collections.Generic;
using LittleEmpire2.Base.InfiniteList;

namespace LittleEmpire2.GameLogic.UI
{
    class TaskListFrame : GUIFrame
    {

        /// <summary>
        /// Set by the constructor to the most recently constructed frame, so other code can reach
        /// it directly.
        /// </summary>
        public static TaskListFrame Instance = null;
        /// <summary>
        /// Which task kind Active passes to Refresh; Refresh only acts on TaskInfo.TASK or
        /// TaskInfo.DAILY_TASK, so any other value leaves the list as it was.
        /// </summary>
        public int Category = TaskInfo.TASK;

        /// <summary>
        /// Set by Refresh to the first entry after sorting, or left null when there is none, and
        /// replaced by the tapped entry in HandleTaskDetailMsg.
        /// </summary>
        public TaskInfo CurTaskInfo;

        /// <summary>
        /// True after a link tap or a completion request, and while true HandleTaskDetailMsg
        /// ignores taps. Refresh clears it, as does a link to a locked instance level.
        /// </summary>
        private bool Clked = false;

        InfiniteListPopulator listPopulator;

        public TaskListFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        /// <summary>
        /// Each handler is keyed by SysUtil.StringToHash of a message name, and UnRegisterHandlers
        /// must pass the same names and methods to remove them.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("TaskListCloseMsg"), HandleTaskListCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TaskDetailMsg"), HandleTaskDetailMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("TaskLinkClkMsg"), HandleTaskLinkClkMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TaskListCloseMsg"), HandleTaskListCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TaskDetailMsg"), HandleTaskDetailMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TaskLinkClkMsg"), HandleTaskLinkClkMsg);
        }

        #region Ctrl message handler
        /// <summary>
        /// Handles a tap on a task's link: reads the task's config, derives a difficulty mask from
        /// its condition and hands both to DoTaskLink. Clked is set first so a detail tap arriving
        /// afterwards is ignored.
        /// </summary>
        private void HandleTaskLinkClkMsg(GUIMsg msg)
        {
            Clked = true;
            TaskLinkClkMsg m = msg as TaskLinkClkMsg;
            
            if(m.Info.TaskType==TaskInfo.TASK)
            {
                config.PBTaskConf conf = App.Game.ConfigureMgr.GetTaskConf(m.Info.Task.taskGid);
                // Stays -1 when the config has no condition; otherwise it is one bit shifted by
                // condition2, so condition2 = 2 gives 1 << 2 = 4.
                int dficultMask = -1;
                if(conf!=null && conf.conditionList.Count>0)
                {
                    long temp = 1 << conf.conditionList[0].condition2;
                    dficultMask = (int)temp;
                }
                DoTaskLink(conf.taskLink, dficultMask);
            }
            else if (m.Info.TaskType == TaskInfo.DAILY_TASK)
            {
                config.PBDailyTaskConf conf = App.Game.ConfigureMgr.GetDailyTaskConf(m.Info.DailyTask.taskGid);
                int dficultMask = -1;
                if (conf != null && conf.condition != null)
                {
                    long temp = 1 << conf.condition.condition2;
                    dficultMask = (int)temp;
                }
                DoTaskLink(conf.taskLink, dficultMask);
            }
        }

        /// <summary>
        /// Treats Link values above 1000 as instance level IDs and smaller values as codes for
        /// screens or actions. After the switch the task list is deactivated unless IsNeedDeActive
        /// was cleared, so codes without a case, and cases with only a break, still close the list
        /// without opening anything.
        /// </summary>
        private void DoTaskLink(int Link, int difficultMask = -1)
        {
            bool IsNeedDeActive = true;

            // This branch returns before the deactivate step at the end, so the task list stays
            // open whether the level frame opens or a toast is shown.
            if (Link > 1000)//go to instance level
            {

                LittleEmpire2.GameLogic.Conf.InstanceLevelConfig conf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(Link);
                if (conf != null)
                {
                    DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                    DataSysAdventure instance = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
                    // The level opens only when the user's level reaches the config's MinUserLevel
                    // and the adventure data reports it unlocked; otherwise a toast is shown and
                    // Clked is cleared so the list accepts taps again.
                    if(user.ViewUser.level>= conf.MinUserLevel && !instance.IsLevelLocked(Link))
                    {
                        AdventureLevelInfoFrame frame = (AdventureLevelInfoFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.AdventureLevelInfoFrame);
                        frame.Config = conf;
                        frame.DefaultDifficultMask = difficultMask;
                        App.Game.GUIFrameMgr.Active(GUIFrameID.AdventureLevelInfoFrame);
                    }
                    else
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_666"), 0);
                        Clked = false;
                        IsNeedDeActive = false;
                    }
                }

                return;
            }
            switch (Link)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    // The battle list is activated directly only in the home state; from any other
                    // state it is pushed onto the frame manager's restore stack before the switch
                    // to the home state.
                    if (App.Game.GameStateMgr.ActiveState is HomeState)
                    {
                        App.Game.GUIFrameMgr.Active(GUIFrameID.BattleListFrame);
                    }
                    else
                    {
                        App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.BattleListFrame);
                        App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam());
                    }
                    
                    break;
                case 5:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                case 7:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                case 11:
                    UIUtils.ShowBuyDiamondFrame();
                    break;
                case 12:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BistroFrame);
                    break;
                case 14:
                    break;
                case 15:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                    break;
                case 16:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.EquipFrame);
                    break;
                case 18:
                    App.Game.GameStateMgr.SwitchTo(3, new LoginStateParam());
                    break;
                case 19:
                    // Mode and GotoLast are assigned on the map frame's static Instance before
                    // activation; case 33 repeats these steps with the elite mode.
                    InstanceMapFrame.Instance.Mode = InstanceMode.Normal;
                    InstanceMapFrame.Instance.GotoLast = false;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.InstanceMapFrame);
                    break;
                case 20:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.LootFrame);
                    break;
                case 21:
                    break;
                case 22:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                case 23:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ExpeditionMainFrame);
                    break;
                case 24:
                    UIUtils.ShowBuyDiamondFrame();
                    break;
                case 25:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    break;
                case 26:
                    MysteryShopFrame.Instance.IsGemShop = false;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.MysteryShopFrame);
                    break;
                case 27:
                    break;
                case 28:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    HeroAltarFrame.Instance.SetTab2();
                    break;
                case 29:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    HeroAltarFrame.Instance.SetTab3();
                    break;
                case 30:
                    // Opens the information frame on the hero from GetMaiCharHero, passing its id,
                    // the hero itself and ShowState 1 through static fields before activation.
                    view.PBViewHero MaiMon = App.Game.DataSysMgr.DataSysUser.GetMaiCharHero();
                    HeroInformationFrame.HeroID = MaiMon.id;
                    HeroInformationFrame.Hero = MaiMon;
                    HeroInformationFrame.ShowState = 1;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroInformationFrame);
                    break;
                case 31:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.RuneFrame);
                    break;
                case 32:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.TowerRaidUIFrame);
                    break;                    
                
                case 33: //精英副本
                    {
                        DataSysAdventure adventure = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE);
                        // When elite instances are locked, the toast shows the configured open
                        // level plus one, so an eliteInstanceOpenLevel of 9 is displayed as 10;
                        // the task list is still deactivated afterwards.
                        if (adventure.IsEliteInstanceLocked())
                        {
                            UICommon.ShowToast(String.Format(MultilanguageMgr.GetMutiText("text_1018"), (App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel + 1)));
                        
                        }
                        else
                        {
                            InstanceMapFrame.Instance.Mode = InstanceMode.Elite;
                            InstanceMapFrame.Instance.GotoLast = false;
                            App.Game.GUIFrameMgr.Active(GUIFrameID.InstanceMapFrame);
                        }
                        break;
                    }
                default:
                    break;
            }

            if (IsNeedDeActive)
            {
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.TaskListFrame);
            }

            
            
        }

        /// <summary>
        /// The list populator is looked up under the frame root on each activation, before Refresh
        /// uses it, so Refresh must not run before the first Active.
        /// </summary>
        public override void Active()
        {
            base.Active();

            CallWapperFunction("SetTitle", null);
            listPopulator = root.GetComponentInChildren<InfiniteListPopulator>();
            Refresh(Category);
        }

        /// <summary>
        /// Orders story tasks by config type with the greater type first, returning 1 when the left
        /// task should come after the right one.
        /// </summary>
        private int TaskTypeComparator(TaskInfo lts, TaskInfo rts)
        {
            config.PBTaskConf l = App.Game.ConfigureMgr.GetTaskConf(lts.Task.taskGid);
            config.PBTaskConf r = App.Game.ConfigureMgr.GetTaskConf(rts.Task.taskGid);
            if (l.type == r.type)
            {
                return (0);
            }

            return (l.type < r.type) ? 1 : -1;

        }

        /// <summary>
        /// Sort order for story tasks: greater status value first, then later completeTime, then
        /// lower config type. Returning 1 places the left task after the right, and 0 is returned
        /// only when all three keys match. With equal status, a task with completeTime 50 sorts
        /// before one with 20.
        /// </summary>
        private int TaskComparator(TaskInfo lts, TaskInfo rts)
        {
            config.PBTaskConf l = App.Game.ConfigureMgr.GetTaskConf(lts.Task.taskGid);
            config.PBTaskConf r = App.Game.ConfigureMgr.GetTaskConf(rts.Task.taskGid);
            if (lts.Task.status == rts.Task.status && lts.Task.completeTime == rts.Task.completeTime && l.type == r.type)
            {
                return (0);
            }

            return ((lts.Task.status < rts.Task.status)
                    || ((lts.Task.status == rts.Task.status) && (lts.Task.completeTime < rts.Task.completeTime))
                    || ((lts.Task.status == rts.Task.status) && (lts.Task.completeTime == rts.Task.completeTime) &&  l.type > r.type)) ? 1 : -1;
                    
            
        }

        /// <summary>
        /// Sort order for daily tasks: greater status value first, then lower showId, then lower
        /// gid; 0 is returned only when status, showId and gid all match.
        /// </summary>
        private int DailyTaskComparator(TaskInfo lts, TaskInfo rts)
        {
            config.PBDailyTaskConf l = App.Game.ConfigureMgr.GetDailyTaskConf(lts.DailyTask.taskGid);
            config.PBDailyTaskConf r = App.Game.ConfigureMgr.GetDailyTaskConf(rts.DailyTask.taskGid);
            if (lts.DailyTask.status == rts.DailyTask.status && l.showId == r.showId && l.gid == r.gid)
            {
                return (0);
            }

            return ((lts.DailyTask.status < rts.DailyTask.status) 
                    || ((lts.DailyTask.status == rts.DailyTask.status) && (l.showId > r.showId))
                    || ((lts.DailyTask.status == rts.DailyTask.status) && (l.showId == r.showId) && (l.gid > r.gid))) ? 1 : -1;

        }

        /// <summary>
        /// Rebuilds the list for the given category, which shadows the Category field, and clears
        /// Clked so taps are accepted again. Both branches clear the view, collect matching tasks
        /// from the task-list data system, sort them, set CurTaskInfo to the first one and pad the
        /// list before handing it to the populator.
        /// </summary>
        public void Refresh(int Category)
        {
            Clked = false;
            if (Category == TaskInfo.TASK)
            {
                CurTaskInfo = null;
                CallWapperFunction("TaskListClear",null);
                DataSysTaskList dataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
                List<TaskInfo> templist = new List<TaskInfo>();
                foreach (TaskInfo info in dataSys.TaskDic.Values)
                {                   
                    if(info.TaskType == TaskInfo.TASK)
                    {
                        templist.Add(info);
                    }
                }

                templist.Sort(TaskComparator);

                ArrayList temp = new ArrayList();
                foreach (TaskInfo info in templist)
                {
                    if (info.TaskType == TaskInfo.TASK)
                    {
                        if (CurTaskInfo == null)
                            CurTaskInfo = info;
                        temp.Add(info);
                    }
                }

                // Pads with blank rows so the list holds at least five entries: with 2 tasks i
                // runs from 1 to 3 and adds 3 blanks, with 0 tasks it adds 5, and with 5 or more
                // it adds none.
                for (int i = temp.Count - 1; i < 4; i++)
                {
                    TaskInfo info = new TaskInfo();
                    info.TaskType = TaskInfo.BLANK;
                    temp.Add(info);
                }
                
                listPopulator.InitTableView(temp);
            }

            if (Category == TaskInfo.DAILY_TASK)
            {
                CurTaskInfo = null;
                CallWapperFunction("TaskListClear",null);
                DataSysTaskList dataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;

                List<TaskInfo> templist = new List<TaskInfo>();
                foreach (TaskInfo info in dataSys.DailyTaskDic.Values)
                {
                    // Daily tasks whose status is REWARDED are dropped here, so they never appear
                    // in the list or become CurTaskInfo.
                    if (info.TaskType == TaskInfo.DAILY_TASK && info.DailyTask.status != view.PBViewDailyTask.Status.REWARDED)
                    {
                        templist.Add(info);
                    }
                }

                templist.Sort(DailyTaskComparator);

                ArrayList temp = new ArrayList();
                foreach (TaskInfo info in templist)
                {
                    if (info.TaskType == TaskInfo.DAILY_TASK)
                    {
                        if (CurTaskInfo == null)
                            CurTaskInfo = info;
                        temp.Add(info);
                    }
                }

                for (int i = temp.Count - 1; i < 4; i++)
                {
                    TaskInfo info = new TaskInfo();
                    info.TaskType = TaskInfo.BLANK;
                    temp.Add(info);
                }

                listPopulator.InitTableView(temp);

            }

        }

        private void HandleTaskListCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.TaskListFrame, false);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        /// <summary>
        /// Ignored while Clked is true, so a completed task triggers at most one completion request
        /// until Refresh runs again; a tap on any other entry only makes it CurTaskInfo.
        /// </summary>
        private void HandleTaskDetailMsg(GUIMsg msg)
        {
            if (Clked)
                return;
            TaskDetailMsg m = msg as TaskDetailMsg;
            CurTaskInfo = m.Info;
            if (CurTaskInfo.TaskType == TaskInfo.TASK && CurTaskInfo.Task.status == view.PBViewTask.Status.COMPLETE)
            {
                //完成
                Http_Building_Sender.CompleteTaskRequest(CurTaskInfo.Task.taskId);
                Clked = true;
            }

            //完成每日任务
            if (CurTaskInfo.TaskType == TaskInfo.DAILY_TASK && CurTaskInfo.DailyTask.status == view.PBViewDailyTask.Status.COMPLETE)
            {
                TaskCompleteFrame.Instance.TaskId = CurTaskInfo.DailyTask.taskGid;
                Http_Building_Sender.CompleteDailyTaskRequest(CurTaskInfo.DailyTask.taskGid);
                Clked = true;
            }
        }

        #endregion

    }
}
