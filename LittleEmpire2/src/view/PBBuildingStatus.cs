/*
 * Protobuf enum of four building states numbered 0 to 3. CONSTRUCT is 0 and is therefore the
 * default for a new value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::ProtoBuf.ProtoContract(Name=@"PBBuildingStatus")]
    public enum PBBuildingStatus
    {
        [global::ProtoBuf.ProtoEnum(Name=@"CONSTRUCT", Value=0)] CONSTRUCT = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"IDLE", Value=1)] IDLE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PRODUCE", Value=2)] PRODUCE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"UPGRADE", Value=3)] UPGRADE = 3,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
