namespace view
{
    /// <summary>
    /// The values of PBViewAllianceSimple.warStatus that the alliance war screens compare it with.
    /// PBAllianceWarStatus.PBAW_HOLDING is WAR_PK and PBAW_END is FINISHED.
    /// </summary>
    public static class PBAllianceWarStatusType
    {
        public const int NOT_HAPPENING = 0;
        public const int CHOOSING = 1;
        public const int NOT_STARTED = 2;
        public const int WAR_PK = 3;
        public const int FINISHED = 4;
    }
}
