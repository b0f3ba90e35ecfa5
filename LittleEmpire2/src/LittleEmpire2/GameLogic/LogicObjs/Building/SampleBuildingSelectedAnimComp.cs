namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Shows a building's its bounce, while it is selected.
    /// </summary>
    public class SampleBuildingSelectedAnimComp : SampleBuildingEffectComp
    {
        protected override string PrefabName
        {
            get { return "BuildingSelectedAnim"; }
        }
    }
}
