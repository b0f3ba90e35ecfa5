namespace view
{
    /// <summary>
    /// The values of PBViewUserDailyTask.status that the task screens compare it with.
    /// </summary>
    public static class PBViewDailyTask
    {
        public static class Status
        {
            public const int IN_PROGRESS = 0;
            public const int COMPLETE = 1;
            public const int REWARDED = 2;
        }
    }
}
