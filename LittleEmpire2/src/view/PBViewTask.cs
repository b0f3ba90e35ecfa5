namespace view
{
    /// <summary>
    /// The values of PBViewUserTask.status that the task screens compare it with.
    /// </summary>
    public static class PBViewTask
    {
        public static class Status
        {
            public const int IN_PROGRESS = 0;
            public const int COMPLETE = 1;
            public const int REWARDED = 2;
        }
    }
}
