/*
 * Declares a protobuf enum with no named values, so its default 0 is unnamed.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::ProtoBuf.ProtoContract(Name=@"PBMailDataTypeConf")]
    public enum PBMailDataTypeConf
    {
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
