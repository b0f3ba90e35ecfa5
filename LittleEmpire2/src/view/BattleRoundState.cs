/*
 * Protobuf enum with no named members, so each value, even the default 0, is unnamed.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::ProtoBuf.ProtoContract(Name=@"BattleRoundState")]
    public enum BattleRoundState
    {
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
