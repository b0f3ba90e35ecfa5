/*
 * A protobuf enum with a single member, which has the value 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::ProtoBuf.ProtoContract(Name=@"SoulShowType")]
    public enum SoulShowType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"SoulShowType_Reference", Value=0)] SoulShowType_Reference = 0,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
