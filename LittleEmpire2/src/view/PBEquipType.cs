#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBEquipType
    {
        public const int EquipTypeWeapon = 1;
        public const int EquipTypeArmor = 2;
        public const int EquipTypeHeadwear = 3;
        public const int EquipTypeDecoration = 4;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
