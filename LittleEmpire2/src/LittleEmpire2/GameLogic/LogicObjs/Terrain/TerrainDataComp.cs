/*
 * Logic-object component with id 4 whose only data is a public terrain Level field.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.UI;
using config;

namespace LittleEmpire2.GameLogic.LogicObjs.Terrain
{
    public class TerrainDataComp : LogicObjComp
    {
        public override int ID { get { return 4; } }

        public int Level;
    }
}
