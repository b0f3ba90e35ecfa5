#pragma warning disable CS1591, CS0612, CS3021, IDE1006
// The user's sex as userInfo.sex holds it: 0 is male, as HeroModuleUIItem reads it.
[global::ProtoBuf.ProtoContract(Name=@"PBGender")]
public enum PBGender
{
    [global::ProtoBuf.ProtoEnum(Name=@"GENDER_MALE", Value=0)] GENDER_MALE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"GENDER_FEMALE", Value=1)] GENDER_FEMALE = 1,
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
