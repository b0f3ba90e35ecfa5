/*
 * Pairs an int rank with a repeated PBConfReward list as fields 1 and 2 of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBossRankRewardConf")]
    public partial class PBBossRankRewardConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A rank of zero is not written and reads back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"rank")]
        public int rank { get; set; }
        /// <summary>
        /// rewards is never null on a constructed instance; decoding appends one sub-message per
        /// field-2 entry, keeping wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"rewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> rewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
