namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The ids that GetDataSys takes, by the names the screens use; the values are DataSysID's.
    /// </summary>
    public static class GameDataSysType
    {
        public const int LocalAccount = DataSysID.DS_LOCAL_ACCOUNT;
        public const int User = DataSysID.DS_USER;
        public const int TaskList = DataSysID.DS_TASKLIST;
        public const int SoldierRecruitment = DataSysID.DS_SOLDIERRECRUITMENT;
        public const int Friends = DataSysID.DS_FRIENDS;
        public const int ADVENTURE = DataSysID.DS_ADVENTURE;
    }
}
