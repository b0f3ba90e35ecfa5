/*
 * Builds the tech-upgrade choices shown for one building. For each production option in the
 * building's configuration, it keeps only those whose production level equals the user's current
 * level for that tech, records whether the tech is learned, and locks the option while the
 * building's level is below what it needs. InitScienceUpgradeInfo must run before
 * ScienceUpgradeInfos is read, because each call clears and refills that shared list.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using view;
using config;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class ScienceUpgradeInfo
    {
        public int Type = 0;
        public int Level = 0;
        public float SpendTime = 0;
        public long OwnerId = 0;
        public string Desc = string.Empty;
        public string Name = string.Empty;
        public bool IsLock = true;

        public ScienceUpgradeInfo()
        {
        }
    }

    public class DataSysScienceUpgrade : DataSys
    {
        public ScienceUpgradeInfo UpgradeInfo = null;
        public bool BeginUpgrade = false;
        public List<ScienceUpgradeInfo> ScienceUpgradeInfos = new List<ScienceUpgradeInfo>();

        public DataSysScienceUpgrade(int id)
            : base(id)
        {
        }

        /// <summary>
        /// Lists, for the building with this server id, the tech options whose production level
        /// matches the user's current level for that tech.
        /// </summary>
        public void InitScienceUpgradeInfo(long Id)
        {
            // Clearing first means a call for another building replaces the earlier list instead
            // of appending to it.
            ScienceUpgradeInfos.Clear();
            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(Id);
            // The `as` cast gives null if the component is not a SampleBuildingDataComp, and the
            // next line would then throw.
            SampleBuildingDataComp buildingData = obj.GetComp(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;

            PBBuildingConf buildingConf = App.Game.ConfigureMgr.GetBuildingConf(buildingData.CreateType);
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;
            DataSysUser userData = App.Game.DataSysMgr.GetDataSys(DataSysType.User) as DataSysUser;

            foreach (PBBuildingProductionConf conf in buildingConf.productionConf)
            {
                // Only options at the user's current level of the tech pass; with that tech at
                // level 2, entries with productionLevel 1 or 3 are skipped.
                if (userData.GetTechProductLevel(conf.productionId) == conf.productionLevel)
                {
                    PBTechConf techConf = App.Game.ConfigureMgr.GetTechConf(conf.productionId);

                    // Name and OwnerId are never set here, so they keep their defaults.
                    ScienceUpgradeInfo info = new ScienceUpgradeInfo();
                    info.Type = conf.productionId;

                    if (userData.HasLearnedTech(conf.productionId))
                    {
                        info.Level = conf.productionLevel;
                    }
                    else
                    {
                        // -1 marks a tech not yet learned.
                        info.Level = -1;
                    }

                    info.Desc = techConf.desc;
                    info.SpendTime = conf.useTime;

                    // Unlocked once the building's level reaches the level the option needs.
                    if (buildingData.BuildingData.level >= conf.buildingLevel)
                    {
                        info.IsLock = false;
                    }
                    else
                    {
                        info.IsLock = true;
                    }

                    ScienceUpgradeInfos.Add(info);
                }
            }
        }

        public override void Update()
        {
            base.Update();


        }

    }
}
