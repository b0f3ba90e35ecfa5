#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBGoodsType
    {
        public const int ARTIFACT = 0;
        public const int ARTIFACTfRAGMENT = 1;
        public const int BUILDING = 2;
        public const int DECORATION = 3;
        public const int EQUIP = 4;
        public const int EQUIPfRAGMENT = 5;
        public const int GEM = 6;
        public const int GEMfRAGMENT = 7;
        public const int GUIDETASK = 8;
        public const int HERO = 9;
        public const int ITEM = 10;
        public const int SCROLL = 11;
        public const int SKILL = 12;
        public const int SOUL = 13;
        public const int WARRIOR = 14;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
