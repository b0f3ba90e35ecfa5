#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::ProtoBuf.ProtoContract(Name=@"BattleState")]
    public enum BattleState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"BattleState", Value=0)] BattleState = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"PauseBattle", Value=1)] PauseBattle = 1,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
