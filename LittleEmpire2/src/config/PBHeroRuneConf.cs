/*
 * Describes a hero rune config row for protobuf-net, with ability and hero id lists, text and icon
 * keys, and a list of nested quality entries holding power values and an int list. Its three
 * string fields each keep a nullable backing field and a paired Specified flag, so an absent
 * string can be told apart from an empty one.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroRuneConf")]
    public partial class PBHeroRuneConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"ability")]
        public global::System.Collections.Generic.List<config.PBAbilityType> ability { get; set; } = new global::System.Collections.Generic.List<config.PBAbilityType>();
        /// <summary>
        /// The getter turns a null backing value into an empty string, so readers never see null;
        /// only descIdSpecified reveals whether a value was set or read from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"descId")]
        public string descId { get { return _descId ?? ""; } set { _descId = value; } }
        private string _descId;
        /// <summary>
        /// Setting true on an unset field stores "" (the getter's fallback), and setting false on a
        /// set field clears it to null; other assignments change nothing. Example: with _descId
        /// null, assigning true makes it "" and the flag then reads true. protobuf-net consults
        /// this flag to decide whether to write the field, and XmlIgnore keeps it out of XML
        /// output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool descIdSpecified { get { return _descId != null; } set { if (value == (_descId == null)) _descId = value ? this.descId : (string)null; } }
        [global::ProtoBuf.ProtoMember(3, Name=@"descIdInt")]
        public int descIdInt { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"heroId")]
        public global::System.Collections.Generic.List<int> heroId { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"icon")]
        public string icon { get { return _icon ?? ""; } set { _icon = value; } }
        private string _icon;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool iconSpecified { get { return _icon != null; } set { if (value == (_icon == null)) _icon = value ? this.icon : (string)null; } }
        /// <summary>
        /// iconId is a separate int field, and nothing here keeps it consistent with the icon
        /// string; the same holds for nameIdInt and nameId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"iconId")]
        public int iconId { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"nameId")]
        public string nameId { get { return _nameId ?? ""; } set { _nameId = value; } }
        private string _nameId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameIdSpecified { get { return _nameId != null; } set { if (value == (_nameId == null)) _nameId = value ? this.nameId : (string)null; } }
        [global::ProtoBuf.ProtoMember(9, Name=@"nameIdInt")]
        public int nameIdInt { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"quality")]
        public int quality { get; set; }
        /// <summary>
        /// Each entry is an embedded message, and protobuf-net appends entries when reading into an
        /// existing instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"qualityConf")]
        public global::System.Collections.Generic.List<config.PBHeroRuneConf.PBRuneQualityConf> qualityConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroRuneConf.PBRuneQualityConf>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneQualityConf")]
        public partial class PBRuneQualityConf : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"powerRank")]
            public int powerRank { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"powerRankRate_X10000")]
            public int powerRankRate_X10000 { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"values")]
            public global::System.Collections.Generic.List<int> values { get; set; } = new global::System.Collections.Generic.List<int>();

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
