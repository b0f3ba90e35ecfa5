/*
 * Holds a per-level record as a protobuf-net message: a repeated list of PBConfReward sub-messages
 * plus string, int and float fields, numbered 1 to 7. Each list element is encoded as its own
 * length-prefixed field-1 entry.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceLevelConf")]
    public partial class PBAllianceLevelConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null on a freshly built instance; decoding adds one PBConfReward per field-1
        /// entry, in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"dailyRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> dailyRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"intensifyId")]
        public string intensifyId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"maxMemberCount")]
        public int maxMemberCount { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"mojoExp")]
        public int mojoExp { get; set; }
        /// <summary>
        /// mojoScore is a float, unlike the integer fields around it, so any non-zero value takes a
        /// fixed four-byte payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"mojoScore")]
        public float mojoScore { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"xp")]
        public int xp { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
