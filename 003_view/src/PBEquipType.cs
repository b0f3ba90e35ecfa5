#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBEquipType
    {
        public const int EquipTypeArmor = 0;
        public const int EquipTypeDecoration = 1;
        public const int EquipTypeHeadwear = 2;
        public const int EquipTypeWeapon = 3;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
