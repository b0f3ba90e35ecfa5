#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBHighLightMarkFlag
    {
        public const int MIST_INST_ICON_MARK = 0;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
