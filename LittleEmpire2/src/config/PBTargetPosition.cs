/*
 * Protobuf enum contract with no named members, so every value needs an integer cast.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::ProtoBuf.ProtoContract(Name=@"PBTargetPosition")]
    public enum PBTargetPosition
    {
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
