using view;

/// <summary>
/// One task of the task lists: TaskType 1 is an adventure task (Task), 2 a daily task (DailyTask).
/// </summary>
public class TaskInfo
{
    public int TaskType;
    public PBViewUserTask Task;
    public PBViewUserDailyTask DailyTask;
}
