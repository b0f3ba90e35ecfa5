#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    /// <summary>The values that the game compares its int fields with.</summary>
    public static class PBAlliance_MemberTitle
    {
        public const int ALLIANCE_MEMBER_TITLE_R5 = 0;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
