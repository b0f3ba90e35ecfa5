/*
 * Gives each data system id several names, so callers written with different names all reach the
 * same system, as DataSysMgr.GetDataSys(DataSysType.Warrior) does. Every value is copied from a
 * DataSysID constant, so equal ids mean the same registered system whatever the name. Because
 * these are const fields, the values are compiled into the code that uses them, so changing a
 * DataSysID value reaches callers only when they are rebuilt.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The ids that DataSysFact registers the data systems under, by the names their callers use;
    /// the values are DataSysID's.
    /// </summary>
    public static class DataSysType
    {
        public const int Battle = DataSysID.DS_BATTLE;
        public const int Character = DataSysID.DS_CHARACTER;
        /// <summary>
        /// Player is DS_FORMATION's id, not DS_USER's; its lookups reach the formation system.
        /// </summary>
        public const int Player = DataSysID.DS_FORMATION;
        /// <summary>
        /// Account and eDST_LocalAccount are both DS_LOCAL_ACCOUNT, the system LocalAccountInfoItem
        /// casts to DataSysLocalAccount.
        /// </summary>
        public const int Account = DataSysID.DS_LOCAL_ACCOUNT;
        public const int eDST_LocalAccount = DataSysID.DS_LOCAL_ACCOUNT;
        /// <summary>
        /// Seven names here share DS_USER. A switch that uses two of them as case labels will not
        /// compile, since C# rejects duplicate constant cases.
        /// </summary>
        public const int User = DataSysID.DS_USER;
        public const int USER = DataSysID.DS_USER;
        public const int DATA_USER = DataSysID.DS_USER;
        public const int DATA_USER_INFO = DataSysID.DS_USER;
        public const int DataSysUser = DataSysID.DS_USER;
        public const int DataSys_User = DataSysID.DS_USER;
        public const int eDataSysUser = DataSysID.DS_USER;
        public const int NetSys = DataSysID.DS_NET;
        public const int Task = DataSysID.DS_TASKLIST;
        public const int TaskList = DataSysID.DS_TASKLIST;
        public const int Talk = DataSysID.DS_TALK;
        public const int AllianceInstanceReward = DataSysID.DS_ALLIANCEINSTANCEREWARD;
        public const int BuildingCreate = DataSysID.DS_BUILDINGCREATE;
        public const int Buildings = DataSysID.DS_BUILDINGS;
        public const int Building = DataSysID.DS_BUILDINGS;
        public const int eDSTBuilding = DataSysID.DS_BUILDINGS;
        /// <summary>
        /// The three recruitment names and DataSysSoldierRecruitment's registration all meet at
        /// DS_SOLDIERRECRUITMENT.
        /// </summary>
        public const int SoldierRecruitData = DataSysID.DS_SOLDIERRECRUITMENT;
        public const int SoldierRecruitment = DataSysID.DS_SOLDIERRECRUITMENT;
        public const int Recruitment = DataSysID.DS_SOLDIERRECRUITMENT;
        public const int SoldierUpgradeData = DataSysID.DS_SOLDIERUPGRADE;
        public const int SoldierUpgrade = DataSysID.DS_SOLDIERUPGRADE;
        public const int ScienceUpgradeData = DataSysID.DS_SCIENCEUPGRADE;
        public const int Friends = DataSysID.DS_FRIENDS;
        public const int DATA_FRIENDS = DataSysID.DS_FRIENDS;
        public const int BattleList = DataSysID.DS_BATTLELIST;
        public const int Shop = DataSysID.DS_SHOP;
        /// <summary>
        /// Soldier through PlayerHeroData, seven names, all reach the warrior system that
        /// DataSysSoldierRecruitment and DataSysSoldierUpgrade cast to DataSysWarrior.
        /// </summary>
        public const int Soldier = DataSysID.DS_WARRIOR;
        public const int Warrior = DataSysID.DS_WARRIOR;
        public const int WARRIOR = DataSysID.DS_WARRIOR;
        public const int DST_WARRIOR = DataSysID.DS_WARRIOR;
        public const int DataSysWarrior = DataSysID.DS_WARRIOR;
        public const int DataSys_Warrior = DataSysID.DS_WARRIOR;
        public const int PlayerHeroData = DataSysID.DS_WARRIOR;
        /// <summary>
        /// DST_WAREHOUSE shares DS_ITEM with Item and DataSysItem.
        /// </summary>
        public const int Item = DataSysID.DS_ITEM;
        public const int DataSysItem = DataSysID.DS_ITEM;
        public const int DST_WAREHOUSE = DataSysID.DS_ITEM;
        public const int Common = DataSysID.DS_COMMON;
        public const int PlayBack = DataSysID.DS_PLAYBACK;
        public const int Embattle = DataSysID.DS_EMBATTLE;
        public const int Alliance = DataSysID.DS_ALLIANCE;
        public const int Mail = DataSysID.DS_MAIL;
        public const int Adventure = DataSysID.DS_ADVENTURE;
        public const int ADVENTURE = DataSysID.DS_ADVENTURE;
        public const int eDST_Adventure = DataSysID.DS_ADVENTURE;
        public const int EventAdventure = DataSysID.DS_EVENT_ADVENTURE;
        public const int Revenge = DataSysID.DS_REVENGE;
        public const int Rune = DataSysID.DS_RUNE;
        public const int RUNE = DataSysID.DS_RUNE;
        public const int eDataSysRune = DataSysID.DS_RUNE;
        /// <summary>
        /// TowerRaid has no second name.
        /// </summary>
        public const int TowerRaid = DataSysID.DS_TOWERRAID;
    }
}
