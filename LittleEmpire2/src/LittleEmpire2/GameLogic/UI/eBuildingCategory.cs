namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// The tabs of the building list, by the category a building's configuration gives it.
    /// </summary>
    public enum eBuildingCategory
    {
        Resource = 1,
        Mill = 2,
        Ornament = 3,
    }
}
