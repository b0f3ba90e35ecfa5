/*
 * Creates the game's data systems and registers each with a DataSysMgr under its DataSysType id,
 * and removes them again by id. Build activates some systems right after registering them
 * (Buildings, User, BattleList, NetSys, SoldierRecruitData, Shop and Item); the rest are only
 * registered. Clear unregisters by type id, so it pairs with Build when the data systems are
 * rebuilt.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysFact
    {
        public static bool NeedReBuildDataSys = false;

        public DataSysFact()
        {
        }

        /// <summary>
        /// Callers elsewhere fetch systems by these ids and cast the result, as in GetDataSys(User)
        /// as DataSysUser, so each class must stay paired with its id. Note that DataSysFormantion
        /// is paired with Player and DataSysWarrior with Soldier.
        /// </summary>
        public static void Build(DataSysMgr mgr)
        {
            mgr.Register(new DataSysTaskList((int)DataSysType.Task));
            mgr.Register(new DataSysBattleGrid((int)DataSysType.Battle));
            mgr.Register(new DataSysCharacter((int)DataSysType.Character));
            mgr.Register(new DataSysFormantion((int)DataSysType.Player));
            mgr.Register(new DataSysBuildings((int)DataSysType.Buildings));
            // Each Active call directly follows the Register call for the same type id.
            mgr.Active((int)DataSysType.Buildings);
            mgr.Register(new DataSysLocalAccount((int)DataSysType.Account));
            mgr.Register(new DataSysWarrior((int)DataSysType.Soldier));
            mgr.Register(new DataSysUser((int)DataSysType.User));
            mgr.Active((int)DataSysType.User);
            mgr.Register(new DataSysFriends((int)DataSysType.Friends));
            mgr.Register(new DataSysBattleList((int)DataSysType.BattleList));
            mgr.Active((int)DataSysType.BattleList);

            mgr.Register(new DataSysNet((int)DataSysType.NetSys));
            mgr.Active((int)DataSysType.NetSys);
            mgr.Register(new DataSysSoldierRecruitment((int)DataSysType.SoldierRecruitData));
            mgr.Active((int)DataSysType.SoldierRecruitData);
            mgr.Register(new DataSysSoldierUpgrade((int)DataSysType.SoldierUpgradeData));
            mgr.Register(new DataSysScienceUpgrade((int)DataSysType.ScienceUpgradeData));
            // BuildingCreate, like EventAdventure below, is registered here but not activated.
            mgr.Register(new DataSysBuildingCreate((int)DataSysType.BuildingCreate));
            mgr.Register(new DataSysShop((int)DataSysType.Shop));
            mgr.Active((int)DataSysType.Shop);
            mgr.Register(new DataSysItem((int)DataSysType.Item));
            mgr.Active((int)DataSysType.Item);
            mgr.Register(new DataSysCommon((int)DataSysType.Common));

            mgr.Register(new DataSysMail((int)DataSysType.Mail));

            mgr.Register(new DataSysPlayBackData((int)DataSysType.PlayBack));
            mgr.Register(new DataSysAlliance((int)DataSysType.Alliance));
            mgr.Register(new DataSysAdventure((int)DataSysType.Adventure));
            mgr.Register(new DataSysEventAdventure((int)DataSysType.EventAdventure));

            mgr.Register(new DataSysEmbattle((int)DataSysType.Embattle));

            mgr.Register(new DataSysRevenge((int)DataSysType.Revenge));
            mgr.Register(new DataSysTalk((int)DataSysType.Talk));
            mgr.Register(new DataSysAllianceInstanceReward((int)DataSysType.AllianceInstanceReward));
            mgr.Register(new DataSysRune((int)DataSysType.Rune));
            mgr.Register(new DataSysTowerRaid((int)DataSysType.TowerRaid));

        }


        /// <summary>
        /// Unregisters by type id in roughly Build's order. Account, which Build registers, is not
        /// among the ids unregistered here.
        /// </summary>
        public static void Clear(DataSysMgr mgr)
        {
            mgr.UnRegister((int)DataSysType.Task);
            mgr.UnRegister((int)DataSysType.Battle);
            mgr.UnRegister((int)DataSysType.Character);
            mgr.UnRegister((int)DataSysType.Player);
            mgr.UnRegister((int)DataSysType.Buildings);
            mgr.UnRegister((int)DataSysType.Soldier);
            mgr.UnRegister((int)DataSysType.User);
            mgr.UnRegister((int)DataSysType.Friends);
            mgr.UnRegister((int)DataSysType.BattleList);
            mgr.UnRegister((int)DataSysType.NetSys);
            mgr.UnRegister((int)DataSysType.SoldierRecruitData);
            mgr.UnRegister((int)DataSysType.SoldierUpgradeData);
            mgr.UnRegister((int)DataSysType.ScienceUpgradeData);
            mgr.UnRegister((int)DataSysType.BuildingCreate);
            mgr.UnRegister((int)DataSysType.Shop);
            mgr.UnRegister((int)DataSysType.Item);
            mgr.UnRegister((int)DataSysType.Common);
            mgr.UnRegister((int)DataSysType.Mail);
            mgr.UnRegister((int)DataSysType.PlayBack);
            mgr.UnRegister((int)DataSysType.Alliance);
            mgr.UnRegister((int)DataSysType.Adventure);
            mgr.UnRegister((int)DataSysType.EventAdventure);
            mgr.UnRegister((int)DataSysType.Embattle);
            mgr.UnRegister((int)DataSysType.Revenge);

            mgr.UnRegister((int)DataSysType.Talk);
            mgr.UnRegister((int)DataSysType.AllianceInstanceReward);
            mgr.UnRegister((int)DataSysType.Rune);
            mgr.UnRegister((int)DataSysType.TowerRaid);
        }
    }
}
