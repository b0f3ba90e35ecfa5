namespace config
{
    public static class ItemConfig
    {
        /// <summary>
        /// Item gids that the client names. Extra PvP tries are the shop item that the loot and
        /// artifact screens buy as stamina.
        /// </summary>
        public enum ESpecialGID
        {
            BuyPvpTimesGid = 50000063,
        }
    }
}
