namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The user's server-side kinds.
    /// </summary>
    public static class UserData
    {
        /// <summary>
        /// The shop kinds, as PBClickRefreshIconMessage's iconType: the loop activity's icon is 1
        /// (MainUIFrame), so the mystery shop takes 0.
        /// </summary>
        public enum ENUMShopType
        {
            eShopStore = 0,
        }
    }
}
