/*
 * Describes one protobuf-net message: an int gid and a list of PBConfReward entries under tags 1
 * and 2. Input tags this class does not declare are kept in the extension object instead of being
 * dropped.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormationComposeConf")]
    public partial class PBFormationComposeConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// Starts as an empty list, so a record with no tag-2 entries still exposes a non-null list
        /// of length zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"materials")]
        public global::System.Collections.Generic.List<config.PBConfReward> materials { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
