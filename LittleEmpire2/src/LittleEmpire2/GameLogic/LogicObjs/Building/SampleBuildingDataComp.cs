using Assets.Scripts.GameLogic.LogicObjs;
using config;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// A city building's data: its config, the type it was created as, its level, the server's
    /// view of it, and the last place it could stand while being moved; its ground shows on
    /// demand.
    /// </summary>
    public class SampleBuildingDataComp : LogicObjComp
    {
        public override int ID { get { return ComponentID.SampleBuildingDataComp; } }

        public PBBuildingConf Conf;
        public int CreateType;
        public int Level;
        public PBViewBuilding BuildingData;
        public Vector3 LastValidPos;

        public void Initiate(PBBuildingConf conf, int level)
        {
            Conf = conf;
            CreateType = conf.gId;
            Level = level;
        }

        public void ShowGround(int colorType)
        {
            LogicObjComp ground = Owner.GetComp(ComponentID.SampleBuildingGroundEffectComp);
            if (ground != null) ground.enabled = true;
        }

        public void HideGround()
        {
            LogicObjComp ground = Owner.GetComp(ComponentID.SampleBuildingGroundEffectComp);
            if (ground != null) ground.enabled = false;
        }
    }
}
