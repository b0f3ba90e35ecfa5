#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBCrusadeStatus
    {
        public const int CS_Moving = 0;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
