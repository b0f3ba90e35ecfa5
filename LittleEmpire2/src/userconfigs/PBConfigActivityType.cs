#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBConfigActivityType
    {
        public const int NEWBIE_CHEST_PREVIEW = 0;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
