namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Shows a building's its count down, while it is being built or upgraded.
    /// </summary>
    public class SampleBuildingCountDownComp : SampleBuildingEffectComp
    {
        protected override string PrefabName
        {
            get { return "BuildingCountDown"; }
        }
    }
}
