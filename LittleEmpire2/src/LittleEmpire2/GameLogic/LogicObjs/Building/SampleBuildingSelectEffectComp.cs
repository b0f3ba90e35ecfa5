namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Shows a building's its selection ring, while it is selected.
    /// </summary>
    public class SampleBuildingSelectEffectComp : SampleBuildingEffectComp
    {
        protected override string PrefabName
        {
            get { return "BuildingSelectEffect"; }
        }
    }
}
