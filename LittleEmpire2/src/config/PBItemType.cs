/*
 * Declares PBItemType, a shared protobuf-net enum whose two members go on the wire as 0 and 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::ProtoBuf.ProtoContract(Name=@"PBItemType")]
    public enum PBItemType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"WARAVOID", Value=0)] WARAVOID = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"TelephoneCardType", Value=1)] TelephoneCardType = 1,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
