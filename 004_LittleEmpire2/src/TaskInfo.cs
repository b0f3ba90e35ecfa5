using view;

/// <summary>
/// One row of the task lists: an adventure task (Task), a daily task (DailyTask) or a blank row.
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
