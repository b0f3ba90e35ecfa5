namespace Guide
{
    /// <summary>
    /// The kinds of guide step that the extensions register, after the built-in GuideItemType
    /// ones; a step's "type" in the guide JSON is one of these numbers.
    /// </summary>
    public static class GuideType
    {
        public const int TYPE_BEGIN = 100;
        public const int BeautyClick = TYPE_BEGIN + 1;
        public const int NetWait = TYPE_BEGIN + 2;
    }
}
