/*
 * Declares PBResultType, a protobuf enum whose four members are fixed on the wire by their
 * ProtoEnum Value numbers 0 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::ProtoBuf.ProtoContract(Name=@"PBResultType")]
    public enum PBResultType
    {
        /// <summary>
        /// As value 0, eLeftWin is what an unset PBResultType field holds by C# default.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"eLeftWin", Value=0)] eLeftWin = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"eRightWin", Value=1)] eRightWin = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"Left", Value=2)] Left = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"Right", Value=3)] Right = 3,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
