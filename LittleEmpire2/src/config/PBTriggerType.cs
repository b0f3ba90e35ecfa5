/*
 * Lists the trigger kinds as a protobuf enum whose wire values run from 0 to 8.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::ProtoBuf.ProtoContract(Name=@"PBTriggerType")]
    public enum PBTriggerType
    {
        /// <summary>
        /// Each ProtoEnum Value matches its C# value, and that number is what gets encoded, so
        /// renumbering breaks stored data. ACTIVE, being 0, is what an unset field of this type
        /// holds.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVE", Value=0)] ACTIVE = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"ActiveOnHit", Value=1)] ActiveOnHit = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PASSIVE", Value=2)] PASSIVE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"PBTRIGGER_TYPE_ENERGY", Value=3)] PBTRIGGER_TYPE_ENERGY = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"PBTRIGGER_TYPE_ONLY_CD", Value=4)] PBTRIGGER_TYPE_ONLY_CD = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"PBTRIGGER_TYPE_PASSIVE", Value=5)] PBTRIGGER_TYPE_PASSIVE = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"tapToLaunch", Value=6)] tapToLaunch = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"attackToLaunch", Value=7)] attackToLaunch = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"Buff", Value=8)] Buff = 8,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
