/*
 * Integer ids that name data systems, grouped by range: 0 for none, the 10s for basic resource
 * data, the 100s for main-world player data, the 200s for assistant data (with alliance at 250)
 * and the 300s for other data. Callers pass these numbers to DataSysMgr.GetDataSys, as DataSysItem
 * does with DS_USER. The alias constants at the end resolve to the same values as their DS_
 * counterparts.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// Holds only compile-time constants. Because lookups and comparisons see only the number, two
    /// names with one value, such as User and DS_USER, always denote the same data system.
    /// </summary>
    public class DataSysID
    {
        //SystemDatas

        // basic resource data
        public const int DS_NO  = 0;
        public const int DS_BATTLE = 10;
        public const int DS_CHARACTER = 11;
        public const int DS_FORMATION = 12;
        public const int DS_LOCAL_ACCOUNT = 13;
        public const int DS_USER = 14;
        public const int DS_NET = 15;
        public const int DS_TASKLIST = 16;
        public const int DS_TALK = 17;
        public const int DS_ALLIANCEINSTANCEREWARD = 18;

        // GamePlayer Data - main world
        public const int DS_BUILDINGCREATE = 100;
        public const int DS_BUILDINGS = 101;
        public const int DS_SOLDIERRECRUITMENT = 102;
        public const int DS_SOLDIERUPGRADE = 103;
        public const int DS_SCIENCEUPGRADE = 104;
        public const int DS_FRIENDS = 105; //玩家好友系统
        public const int DS_BATTLELIST = 106;
        public const int DS_SHOP = 107;

        // GamePlayer Data - assistant
        public const int DS_WARRIOR = 200;
        public const int DS_ITEM = 201;
        public const int DS_COMMON = 202;
        public const int DS_PLAYBACK = 203;
        public const int DS_EMBATTLE = 204;
        public const int DS_ALLIANCE = 250;

        // "Other" data
        public const int DS_MAIL = 300;
        public const int DS_ADVENTURE = 301;
        public const int DS_EVENT_ADVENTURE = 302; //活动系统
        public const int DS_REVENGE = 303;
        public const int DS_RUNE = 304;
        public const int DS_TOWERRAID = 305;

        // The same ids under the names some callers use.
        public const int User = DS_USER;
        public const int DataID_User = DS_USER;
        public const int DataID_Formation = DS_FORMATION;
        public const int DataID_Friends = DS_FRIENDS;
        public const int Shop = DS_SHOP;
        public const int Item = DS_ITEM;
        public const int Adventure = DS_ADVENTURE;
        public const int ADVENTURE = DS_ADVENTURE;

    }
}
