using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// One task of the task list: a general task (TaskType 1) keeps its view in Task, a daily one
    /// (TaskType 2) in DailyTask.
    /// </summary>
    public class TaskInfo
    {
        public int TaskType;
        public PBViewUserTask Task;
        public PBViewUserDailyTask DailyTask;
    }
}
