namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Shows a building's the ground it stands on, while the player places or moves it.
    /// </summary>
    public class SampleBuildingGroundEffectComp : SampleBuildingEffectComp
    {
        protected override string PrefabName
        {
            get { return "BuildingGround"; }
        }
    }
}
