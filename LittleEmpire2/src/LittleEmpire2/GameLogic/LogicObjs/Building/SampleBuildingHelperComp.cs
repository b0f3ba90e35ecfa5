namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Shows a building's its helper bubble, while it produces or has something to collect.
    /// </summary>
    public class SampleBuildingHelperComp : SampleBuildingEffectComp
    {
        protected override string PrefabName
        {
            get { return "BuildingHelper"; }
        }
    }
}
