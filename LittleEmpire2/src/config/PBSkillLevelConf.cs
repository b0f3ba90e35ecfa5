/*
 * Holds per-level skill settings as a protobuf-net contract, including a list of PBSkillEffectConf
 * entries that embeds each effect message inside this one. Members come in two kinds. Those with a
 * nullable backing field and a Specified flag can report being unset. The plain auto-properties
 * (autoSpellDelay, autoSpellDuration, autoSpellLevel, extraDamageInt, extraShoot_X10000) always
 * read as a number and cannot. Code that must know whether a value came from data has to use the
 * Specified flag where one exists.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillLevelConf")]
    public partial class PBSkillLevelConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The getter gives 0 when unset. apRate_X10000Specified reports and clears that state in
        /// the same way as the Specified flags of PBSkillEffectConf.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"apRate_X10000")]
        public int apRate_X10000 { get { return _apRate_X10000 ?? default(int); } set { _apRate_X10000 = value; } }
        private int? _apRate_X10000;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool apRate_X10000Specified { get { return _apRate_X10000 != null; } set { if (value == (_apRate_X10000 == null)) _apRate_X10000 = value ? this.apRate_X10000 : (int?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"attackRate_X10000")]
        public int attackRate_X10000 { get { return _attackRate_X10000 ?? default(int); } set { _attackRate_X10000 = value; } }
        private int? _attackRate_X10000;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool attackRate_X10000Specified { get { return _attackRate_X10000 != null; } set { if (value == (_attackRate_X10000 == null)) _attackRate_X10000 = value ? this.attackRate_X10000 : (int?)null; } }
        /// <summary>
        /// There is no nullable backing field here, so after reading, a 0 may be an explicit zero
        /// or simply absent, and the two cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"autoSpellDelay")]
        public float autoSpellDelay { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"autoSpellDuration")]
        public float autoSpellDuration { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"autoSpellLevel")]
        public int autoSpellLevel { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"autoSpellType")]
        public int autoSpellType { get { return _autoSpellType ?? default(int); } set { _autoSpellType = value; } }
        private int? _autoSpellType;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool autoSpellTypeSpecified { get { return _autoSpellType != null; } set { if (value == (_autoSpellType == null)) _autoSpellType = value ? this.autoSpellType : (int?)null; } }
        /// <summary>
        /// Each element is a full PBSkillEffectConf with its own Specified flags and extension
        /// object, and entries keep the order in which they were read or added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"effects")]
        public global::System.Collections.Generic.List<config.PBSkillEffectConf> effects { get; set; } = new global::System.Collections.Generic.List<config.PBSkillEffectConf>();
        [global::ProtoBuf.ProtoMember(8, Name=@"extraDamageInt")]
        public float extraDamageInt { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"extraShoot_X10000")]
        public int extraShoot_X10000 { get; set; }
        /// <summary>
        /// The members from field0 to field2Int follow the nullable pattern. For example, field0Int
        /// set to 0 reports Specified as true, while one never set reports false, yet both read as
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"field0")]
        public int field0 { get { return _field0 ?? default(int); } set { _field0 = value; } }
        private int? _field0;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool field0Specified { get { return _field0 != null; } set { if (value == (_field0 == null)) _field0 = value ? this.field0 : (int?)null; } }
        [global::ProtoBuf.ProtoMember(11, Name=@"field0Int")]
        public int field0Int { get { return _field0Int ?? default(int); } set { _field0Int = value; } }
        private int? _field0Int;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool field0IntSpecified { get { return _field0Int != null; } set { if (value == (_field0Int == null)) _field0Int = value ? this.field0Int : (int?)null; } }
        [global::ProtoBuf.ProtoMember(12, Name=@"field1")]
        public int field1 { get { return _field1 ?? default(int); } set { _field1 = value; } }
        private int? _field1;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool field1Specified { get { return _field1 != null; } set { if (value == (_field1 == null)) _field1 = value ? this.field1 : (int?)null; } }
        [global::ProtoBuf.ProtoMember(13, Name=@"field1Int")]
        public int field1Int { get { return _field1Int ?? default(int); } set { _field1Int = value; } }
        private int? _field1Int;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool field1IntSpecified { get { return _field1Int != null; } set { if (value == (_field1Int == null)) _field1Int = value ? this.field1Int : (int?)null; } }
        [global::ProtoBuf.ProtoMember(14, Name=@"field2")]
        public int field2 { get { return _field2 ?? default(int); } set { _field2 = value; } }
        private int? _field2;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool field2Specified { get { return _field2 != null; } set { if (value == (_field2 == null)) _field2 = value ? this.field2 : (int?)null; } }
        [global::ProtoBuf.ProtoMember(15, Name=@"field2Int")]
        public int field2Int { get { return _field2Int ?? default(int); } set { _field2Int = value; } }
        private int? _field2Int;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool field2IntSpecified { get { return _field2Int != null; } set { if (value == (_field2Int == null)) _field2Int = value ? this.field2Int : (int?)null; } }
        /// <summary>
        /// initialCD is the only float member here with a nullable backing field. Unset, it reads
        /// as 0f, and setting initialCDSpecified to true on an unset value stores 0f.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"initialCD")]
        public float initialCD { get { return _initialCD ?? default(float); } set { _initialCD = value; } }
        private float? _initialCD;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool initialCDSpecified { get { return _initialCD != null; } set { if (value == (_initialCD == null)) _initialCD = value ? this.initialCD : (float?)null; } }

        /// <summary>
        /// Holds unknown fields met while reading this message, so writing it back keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
