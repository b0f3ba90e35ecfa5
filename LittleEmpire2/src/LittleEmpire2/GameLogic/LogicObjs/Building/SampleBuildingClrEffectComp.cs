namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Shows a building's its tint, while it is being moved.
    /// </summary>
    public class SampleBuildingClrEffectComp : SampleBuildingEffectComp
    {
        protected override string PrefabName
        {
            get { return "BuildingClrEffect"; }
        }
    }
}
