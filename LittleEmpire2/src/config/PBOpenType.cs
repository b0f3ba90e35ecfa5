#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBOpenType
    {
        public const int PBOpenType_Constant = 0;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
