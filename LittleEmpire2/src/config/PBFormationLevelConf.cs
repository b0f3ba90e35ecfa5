/*
 * Protobuf-net record with a nested list of PBFormationAttrConf messages and four int fields.
 * PBFormationConf holds these records in its levelConf list, so they are decoded as part of that
 * parent message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormationLevelConf")]
    public partial class PBFormationLevelConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty and is filled from each tag-1 entry in turn, so the order of the data
        /// becomes the order of the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"attrConfs")]
        public global::System.Collections.Generic.List<config.PBFormationAttrConf> attrConfs { get; set; } = new global::System.Collections.Generic.List<config.PBFormationAttrConf>();
        [global::ProtoBuf.ProtoMember(2, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"needCount")]
        public int needCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"needGold")]
        public int needGold { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"powerRank")]
        public int powerRank { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
