using System.Collections.Generic;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using Assets.Scripts.GameLogic.LogicObjs;
using view;
using config;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The soldiers that the open upgrade building can take to their next level; UpgradeInfo is
    /// the one the player picked.
    /// </summary>
    public class DataSysSoldierUpgrade : DataSys
    {
        public SoldierUpgradeInfo UpgradeInfo = null;
        public List<SoldierUpgradeInfo> SoldierUpgradeInfos = new List<SoldierUpgradeInfo>();

        public DataSysSoldierUpgrade(int id)
            : base(id)
        {
        }

        /// <summary>
        /// Lists, for the building with this server id, the soldier upgrades whose level follows
        /// the player's current level of that soldier.
        /// </summary>
        public void InitSoldierUpgradeInfo(long Id)
        {
            SoldierUpgradeInfos.Clear();
            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(Id);
            SampleBuildingDataComp buildingData = obj.GetComp(ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            PBBuildingConf buildingConf = App.Game.ConfigureMgr.GetBuildingConf(buildingData.CreateType);
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;

            foreach (PBBuildingProductionConf conf in buildingConf.productionConf)
            {
                if (dataSysWarrior.GetSoldierProductLevel(conf.productionId) + 1 != conf.productionLevel)
                {
                    continue;
                }
                SoldierUpgradeInfo info = new SoldierUpgradeInfo();
                info.Type = conf.productionId;
                info.Level = conf.productionLevel;
                info.Name = MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetWarriorConf(conf.productionId).nameId);
                info.CostGold = App.Game.ConfigureMgr.GetCostGold(conf);
                info.SpendTime = conf.useTime;
                info.OwnerId = Id;
                info.NeedBuildingLevel = conf.buildingLevel;
                info.IsLock = buildingData.BuildingData.level < conf.buildingLevel;
                SoldierUpgradeInfos.Add(info);
            }
        }
    }
}
