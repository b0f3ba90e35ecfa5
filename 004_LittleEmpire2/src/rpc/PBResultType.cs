#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::ProtoBuf.ProtoContract(Name=@"PBResultType")]
    public enum PBResultType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"Left", Value=0)] Left = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"Right", Value=1)] Right = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"eLeftWin", Value=2)] eLeftWin = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"eRightWin", Value=3)] eRightWin = 3,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
