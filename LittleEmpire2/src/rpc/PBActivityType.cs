/*
 * Declares protobuf-net enum names and, through each ProtoEnum Value, the number written to the
 * stream for that name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::ProtoBuf.ProtoContract(Name=@"PBActivityType")]
    public enum PBActivityType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_TYPE_CHARGE_INVITE", Value=0)] ACTIVITY_TYPE_CHARGE_INVITE = 0,
        /// <summary>
        /// 1042 is the number on the wire; changing it breaks decoding of data encoded earlier.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MOBILE_BUND", Value=1042)] MOBILE_BUND = 1042,
        [global::ProtoBuf.ProtoEnum(Name=@"PHONE_CHARGE_RECRUIT_FRIEND", Value=0)] PHONE_CHARGE_RECRUIT_FRIEND = 0,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
