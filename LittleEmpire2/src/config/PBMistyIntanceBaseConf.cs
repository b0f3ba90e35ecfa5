/*
 * Pairs a gid and a score with a list of PBConfReward entries as a protobuf-net message, with each
 * reward serialized as an embedded message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMistyIntanceBaseConf")]
    public partial class PBMistyIntanceBaseConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// The list starts empty, never null, and reading into an existing instance appends rewards
        /// rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"rewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> rewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(3, Name=@"score")]
        public int score { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
