/*
 * Keeps the player's task state in memory: general and daily task views keyed by long ids, a stack
 * of just-finished task views, and the server party task views keyed by config gid, plus two
 * end-time fields and the open-server attributes. BuildServerPartyTaskHelperData groups the
 * configured server party tasks into day and type buckets and then calls RebuildIndicatorData.
 * RebuildIndicatorData needs both that grouping and ServerPartyTaskViewDic to be filled first, and
 * GetTaskDayTypeName reads the same buckets. Clear, which Release also runs, empties every
 * collection and zeroes the end times.
 */
using System.Collections.Generic;
using config;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The player's tasks as the server sends them: the general and daily tasks by gid, the
    /// tasks just finished, and the server party's tasks with their progress, grouped by day and
    /// type from configuration, with the day and type pairs that hold a reward to take.
    /// </summary>
    public class DataSysTaskList : DataSys
    {
        public Dictionary<long, TaskInfo> TaskDic = new Dictionary<long, TaskInfo>();
        public Dictionary<long, TaskInfo> DailyTaskDic = new Dictionary<long, TaskInfo>();
        /// <summary>
        /// A stack, so the task view pushed last is the first one popped.
        /// </summary>
        public Stack<PBViewUserTask> FinishedTasks = new Stack<PBViewUserTask>();
        public Dictionary<int, PBViewUserNewerTask> ServerPartyTaskViewDic = new Dictionary<int, PBViewUserNewerTask>();
        /// <summary>
        /// Day, then type, then the configs of that pair, in the order the configured task
        /// dictionary yields them; BuildServerPartyTaskHelperData is the only place that fills it.
        /// </summary>
        public Dictionary<int, Dictionary<int, List<PBNewerTaskConf>>> ServerPartyDayToTasksDic = new Dictionary<int, Dictionary<int, List<PBNewerTaskConf>>>();
        /// <summary>
        /// Day mapped to the types that hold at least one task with status 1; the inner break keeps
        /// each type to a single entry per day.
        /// </summary>
        public Dictionary<int, List<int>> IndicatorForDayTypeDic = new Dictionary<int, List<int>>();
        public PBViewUserOpenServerAttr OpenServerAtt;
        public long NewerTaskActiveEndTime;
        public long NewerTaskGotRewardEndTime;

        public DataSysTaskList(int id) : base(id)
        {
        }

        public void Clear()
        {
            TaskDic.Clear();
            DailyTaskDic.Clear();
            FinishedTasks.Clear();
            ServerPartyTaskViewDic.Clear();
            ServerPartyDayToTasksDic.Clear();
            IndicatorForDayTypeDic.Clear();
            // The open-server attributes are dropped rather than cleared, so readers see null
            // until they are set again.
            OpenServerAtt = null;
            NewerTaskActiveEndTime = 0;
            NewerTaskGotRewardEndTime = 0;
        }

        public override void Release()
        {
            Clear();
        }

        /// <summary>
        /// Groups the configured server party tasks by day, then by type.
        /// </summary>
        public void BuildServerPartyTaskHelperData()
        {
            // The grouping is rebuilt from scratch, so calling this again after the config changes
            // does not duplicate entries.
            ServerPartyDayToTasksDic.Clear();
            foreach (PBNewerTaskConf conf in App.Game.ConfigureMgr.GetServerPartyTaskDic().Values)
            {
                Dictionary<int, List<PBNewerTaskConf>> types;
                if (!ServerPartyDayToTasksDic.TryGetValue(conf.day, out types))
                {
                    types = new Dictionary<int, List<PBNewerTaskConf>>();
                    ServerPartyDayToTasksDic[conf.day] = types;
                }
                List<PBNewerTaskConf> tasks;
                if (!types.TryGetValue(conf.type, out tasks))
                {
                    tasks = new List<PBNewerTaskConf>();
                    types[conf.type] = tasks;
                }
                tasks.Add(conf);
            }
            // The indicator depends on the new grouping, so it is rebuilt right after it.
            RebuildIndicatorData();
        }

        /// <summary>
        /// Marks each day and type that holds a finished task whose reward is not taken yet
        /// (status 1).
        /// </summary>
        public void RebuildIndicatorData()
        {
            // Rebuilt from scratch, so a task whose status moved off 1 no longer marks its day and
            // type.
            IndicatorForDayTypeDic.Clear();
            foreach (KeyValuePair<int, Dictionary<int, List<PBNewerTaskConf>>> day in ServerPartyDayToTasksDic)
            {
                foreach (KeyValuePair<int, List<PBNewerTaskConf>> type in day.Value)
                {
                    foreach (PBNewerTaskConf conf in type.Value)
                    {
                        PBViewUserNewerTask view;
                        // A task with no view entry counts as not ready; for example, day 2 type 3
                        // with tasks A (status 1) and B (no view) marks type 3 on day 2.
                        if (ServerPartyTaskViewDic.TryGetValue(conf.gid, out view) && view.status == 1)
                        {
                            List<int> types;
                            if (!IndicatorForDayTypeDic.TryGetValue(day.Key, out types))
                            {
                                types = new List<int>();
                                IndicatorForDayTypeDic[day.Key] = types;
                            }
                            types.Add(type.Key);
                            // One status 1 task is enough to mark the type, so the remaining tasks
                            // of that type are not checked.
                            break;
                        }
                    }
                }
            }
        }

        public string GetTaskDayTypeName(int day, int type)
        {
            Dictionary<int, List<PBNewerTaskConf>> types;
            List<PBNewerTaskConf> tasks;
            // Gives an empty string when the day or type is unknown or its list is empty.
            if (ServerPartyDayToTasksDic.TryGetValue(day, out types) && types.TryGetValue(type, out tasks) && tasks.Count > 0)
            {
                // The name is taken from the first config of the bucket, so every task of a type
                // is expected to share its typeName.
                return MultilanguageMgr.GetMutiText(tasks[0].typeName);
            }
            return string.Empty;
        }
    }
}
