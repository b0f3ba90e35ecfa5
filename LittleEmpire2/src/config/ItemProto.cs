namespace config
{
    /// <summary>
    /// Item gids that the client names: the skill book that skill level-ups cost.
    /// </summary>
    public enum ItemProto
    {
        ITEM_SKILL = 50000002,
    }
}
