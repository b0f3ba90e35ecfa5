#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::ProtoBuf.ProtoContract(Name=@"PBAbilityType")]
    public enum PBAbilityType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"AP", Value=0)] AP = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_AP", Value=1)] AT_AP = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_ATTACK", Value=2)] AT_ATTACK = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_HP", Value=3)] AT_HP = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_MAGIC_ARMOR", Value=4)] AT_MAGIC_ARMOR = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_PHYSICAL_ARMOR", Value=5)] AT_PHYSICAL_ARMOR = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"ATT", Value=6)] ATT = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"ATTACK", Value=7)] ATTACK = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"DEF", Value=8)] DEF = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"HP", Value=9)] HP = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"MAG", Value=10)] MAG = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"MAGIC_ARMOR", Value=11)] MAGIC_ARMOR = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"MDEF", Value=12)] MDEF = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"PHYSICAL_ARMOR", Value=13)] PHYSICAL_ARMOR = 13,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
