/*
 * Protobuf enum whose one named member, EBattleState_FBHall, is 0 and is therefore also the
 * default.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::ProtoBuf.ProtoContract(Name=@"EBattleState")]
    public enum EBattleState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"EBattleState_FBHall", Value=0)] EBattleState_FBHall = 0,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
