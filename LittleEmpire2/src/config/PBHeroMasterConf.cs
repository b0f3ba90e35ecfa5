/*
 * Holds a hero master config as three repeated int lists plus a list of nested PBTypeConf
 * messages. Each PBTypeConf carries a type number and its own ability and value lists.
 * protobuf-net reads the outer message, then reads each typeConf entry as an embedded message with
 * its own unknown-field store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroMasterConf")]
    public partial class PBHeroMasterConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// exp, heroLevel and powerRank are independent lists, and no code here ties their lengths
        /// or orders together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"exp")]
        public global::System.Collections.Generic.List<int> exp { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"heroLevel")]
        public global::System.Collections.Generic.List<int> heroLevel { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"powerRank")]
        public global::System.Collections.Generic.List<int> powerRank { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Deserializing into an instance that already has entries appends to this list, because
        /// protobuf-net merges repeated fields instead of replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"typeConf")]
        public global::System.Collections.Generic.List<config.PBHeroMasterConf.PBTypeConf> typeConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroMasterConf.PBTypeConf>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTypeConf")]
        public partial class PBTypeConf : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// ability and value are separate lists with no enforced length match, so index-based
            /// pairing must check both counts.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"ability")]
            public global::System.Collections.Generic.List<config.PBAbilityType> ability { get; set; } = new global::System.Collections.Generic.List<config.PBAbilityType>();
            [global::ProtoBuf.ProtoMember(2, Name=@"type")]
            public int type { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"value")]
            public global::System.Collections.Generic.List<int> value { get; set; } = new global::System.Collections.Generic.List<int>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
