namespace Guide
{
    /// <summary>
    /// The built-in kinds of guide step, as the guide JSON numbers them.
    /// </summary>
    public enum GuideItemType
    {
        Click = 0,
        Drag = 1,
        Scenario = 2,
    }
}
