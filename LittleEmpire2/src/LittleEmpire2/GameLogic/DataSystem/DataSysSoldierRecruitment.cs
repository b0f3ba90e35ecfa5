using System.Collections.Generic;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using Assets.Scripts.GameLogic.LogicObjs;
using view;
using config;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The barracks of the city by their server id, each with the soldiers it offers and its
    /// production queue; CurrentId is the one the player has open.
    /// </summary>
    public class DataSysSoldierRecruitment : DataSys
    {
        public Dictionary<long, SoldierRecruitmentUnit> Units = new Dictionary<long, SoldierRecruitmentUnit>();
        public long CurrentId = 0;

        public DataSysSoldierRecruitment(int id)
            : base(id)
        {
        }

        public SoldierRecruitmentUnit GetUnit(long id)
        {
            SoldierRecruitmentUnit unit;
            Units.TryGetValue(id, out unit);
            return unit;
        }

        public void DeleteUnit(long id)
        {
            Units.Remove(id);
        }

        /// <summary>
        /// Lists, for the barracks with this server id, the soldiers whose production level is
        /// the player's current one, unlocked once the building reaches the level they need.
        /// </summary>
        public void AddUnitSoldierInfo(long id)
        {
            SoldierRecruitmentUnit unit = GetUnit(id);
            if (unit == null)
            {
                unit = new SoldierRecruitmentUnit();
                Units[id] = unit;
            }
            unit.SoldierRecruitmentInfos.Clear();

            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(id);
            SampleBuildingDataComp buildingData = obj.GetComp(ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            PBBuildingConf buildingConf = App.Game.ConfigureMgr.GetBuildingConf(buildingData.CreateType);
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;

            foreach (PBBuildingProductionConf conf in buildingConf.productionConf)
            {
                if (dataSysWarrior.GetSoldierProductLevel(conf.productionId) != conf.productionLevel)
                {
                    continue;
                }
                SoldierRecruitmentInfo info = new SoldierRecruitmentInfo();
                info.Type = conf.productionId;
                info.Level = conf.productionLevel;
                info.Name = MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetWarriorConf(conf.productionId).nameId);
                info.CurrnetNum = dataSysWarrior.GetSoldierCount(conf.productionId);
                info.CostGold = App.Game.ConfigureMgr.GetCostGold(conf);
                info.CostPopulation = conf.costPopulation;
                info.SpendTime = conf.useTime;
                info.NeedBuildingLevel = conf.buildingLevel;
                info.IsLock = buildingData.BuildingData.level < conf.buildingLevel;
                unit.SoldierRecruitmentInfos.Add(info);
            }
        }

        /// <summary>
        /// Runs each barracks' queue: the first batch makes one soldier every PerNeedTime
        /// seconds, and is dropped once it made them all.
        /// </summary>
        public void UpdataPerSec(int Delta)
        {
            foreach (SoldierRecruitmentUnit unit in Units.Values)
            {
                if (unit.SoldierProduceInfos.Count == 0) continue;
                SoldierProduceInfo first = unit.SoldierProduceInfos[0];
                first.LeftTime -= Delta;
                first.PerLeftTime -= Delta;
                while (first.PerLeftTime <= 0 && first.ProduceNum > 0)
                {
                    first.ProduceNum--;
                    first.PerLeftTime += first.PerNeedTime;
                    if (first.PerNeedTime <= 0) break;
                }
                if (first.ProduceNum <= 0)
                {
                    unit.SoldierProduceInfos.RemoveAt(0);
                }
            }
        }

        public override void Release()
        {
            Units.Clear();
            CurrentId = 0;
        }
    }
}
