#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::ProtoBuf.ProtoContract(Name=@"PBAbilityType")]
    public enum PBAbilityType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"AT_HP", Value=0)] AT_HP = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_ATTACK", Value=1)] AT_ATTACK = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_AP", Value=2)] AT_AP = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_PHYSICAL_ARMOR", Value=3)] AT_PHYSICAL_ARMOR = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_MAGIC_ARMOR", Value=4)] AT_MAGIC_ARMOR = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"HP", Value=5)] HP = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"ATTACK", Value=6)] ATTACK = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"AP", Value=7)] AP = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"PHYSICAL_ARMOR", Value=8)] PHYSICAL_ARMOR = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"MAGIC_ARMOR", Value=9)] MAGIC_ARMOR = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"ATT", Value=10)] ATT = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"DEF", Value=11)] DEF = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"MAG", Value=12)] MAG = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"MDEF", Value=13)] MDEF = 13,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
