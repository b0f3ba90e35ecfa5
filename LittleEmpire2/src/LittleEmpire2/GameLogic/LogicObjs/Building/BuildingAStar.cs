using Assets.Scripts.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.GameState;
using config;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Makes a city building an obstacle for the city's path finding: the path finding waits
    /// for it from its creation until its model is loaded.
    /// </summary>
    public class BuildingAStar : LogicObjComp
    {
        public override int ID { get { return ComponentID.BuildingAStar; } }

        public PBBuildingConf Conf;

        public void Initiate(PBBuildingConf conf)
        {
            Conf = conf;
        }

        protected override void OnResLoaded(GameObject go)
        {
            BuildingState state = App.Game.GameStateMgr.ActiveState as BuildingState;
            if (state != null && state.pathfindingManager != null)
            {
                state.pathfindingManager.WaitBuilding(false);
            }
        }
    }
}
