/*
 * Holds an int gid and two repeated PBConfReward lists, killRewards and lastBeatRewards, as fields
 * 1 to 3 of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBossConf")]
    public partial class PBBossConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// gid, field 1, is a plain int; a value of zero is left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// Both lists start empty. Each length-delimited field-2 or field-3 entry adds one
        /// PBConfReward, in wire order, to its own list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"killRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> killRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(3, Name=@"lastBeatRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> lastBeatRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
