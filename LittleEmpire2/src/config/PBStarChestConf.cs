/*
 * Holds one configuration record that protobuf-net reads and writes by tag: three optional flags,
 * an instance id, an elite flag and three lists of PBConfReward. Each of the three hasLevel flags
 * keeps a nullable backing field, and its paired Specified property reports whether the flag was
 * set at all. So a reader can tell a flag that was never set from one set to false. Tags it does
 * not declare are kept in the extension object, so a read-then-write keeps them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStarChestConf")]
    public partial class PBStarChestConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"hasLevel0")]
        public bool hasLevel0 { get { return _hasLevel0 ?? default(bool); } set { _hasLevel0 = value; } }
        /// <summary>
        /// Null means the flag is absent; the public getter turns that into false, so hasLevel0
        /// alone cannot tell absent from false.
        /// </summary>
        private bool? _hasLevel0;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasLevel0Specified { get { return _hasLevel0 != null; } set { if (value == (_hasLevel0 == null)) _hasLevel0 = value ? this.hasLevel0 : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"hasLevel1")]
        public bool hasLevel1 { get { return _hasLevel1 ?? default(bool); } set { _hasLevel1 = value; } }
        private bool? _hasLevel1;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasLevel1Specified { get { return _hasLevel1 != null; } set { if (value == (_hasLevel1 == null)) _hasLevel1 = value ? this.hasLevel1 : (bool?)null; } }
        /// <summary>
        /// Tags 1 to 8 are each member's identity on the wire; changing one makes existing encoded
        /// data land in a different member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"hasLevel2")]
        public bool hasLevel2 { get { return _hasLevel2 ?? default(bool); } set { _hasLevel2 = value; } }
        private bool? _hasLevel2;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasLevel2Specified { get { return _hasLevel2 != null; } set { if (value == (_hasLevel2 == null)) _hasLevel2 = value ? this.hasLevel2 : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(4, Name=@"instanceId")]
        public int instanceId { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"isElite")]
        public bool isElite { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"level0Reward")]
        public global::System.Collections.Generic.List<config.PBConfReward> level0Reward { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(7, Name=@"level1Reward")]
        public global::System.Collections.Generic.List<config.PBConfReward> level1Reward { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(8, Name=@"level2Reward")]
        public global::System.Collections.Generic.List<config.PBConfReward> level2Reward { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();

        /// <summary>
        /// Holds fields whose tags this class does not declare; GetExtensionObject creates it only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
