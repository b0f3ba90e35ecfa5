namespace Guide
{
    /// <summary>
    /// What a GuideEventListener waits for on its object.
    /// </summary>
    public enum ListenType
    {
        DragListener = 1,
    }
}
