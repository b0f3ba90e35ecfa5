/*
 * Protobuf enum with three named values: Hero 0, Monster 1 and Soldier 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::ProtoBuf.ProtoContract(Name=@"PBWarriorCategory")]
    public enum PBWarriorCategory
    {
        /// <summary>
        /// Hero is 0, so an unset field of this type, such as an absent category, reads as Hero.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Hero", Value=0)] Hero = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"Monster", Value=1)] Monster = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"Soldier", Value=2)] Soldier = 2,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
