using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// One task of the task list: a general task (TaskType 1) keeps its view in Task, a daily one
    /// (TaskType 2) in DailyTask.
    /// </summary>
    public class TaskInfo
    {
        public const int BLANK = 0;
        public const int TASK = 1;
        public const int DAILY_TASK = 2;

        public int TaskType;
        public PBViewUserTask Task;
        public PBViewUserDailyTask DailyTask;
    }
}
