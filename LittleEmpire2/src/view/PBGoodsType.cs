#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    /// <summary>The goods types, as a gid's millions give them (GlobalType's ranges: the main hero is HERO * 1000000).</summary>
    public static class PBGoodsType
    {
        public const int ARTIFACT = 31;
        public const int ARTIFACTfRAGMENT = 32;
        public const int BUILDING = 10;
        public const int DECORATION = 10;
        public const int EQUIP = 13;
        public const int EQUIPfRAGMENT = 13;
        public const int GEM = 14;
        public const int GEMfRAGMENT = 14;
        public const int GUIDETASK = 19;
        public const int HERO = 20;
        public const int ITEM = 18;
        public const int SCROLL = 33;
        public const int SKILL = 40;
        public const int SOUL = 28;
        public const int WARRIOR = 22;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
