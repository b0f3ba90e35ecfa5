#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillEffectConf")]
    public partial class PBSkillEffectConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The number 1 is the tag written on the wire, and Name only labels the member in schema
        /// form. If any ProtoMember number in this type is changed, data already encoded decodes
        /// into the wrong member or is kept as unknown.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"conditionID")]
        public int conditionID { get { return _conditionID ?? default(int); } set { _conditionID = value; } }
        /// <summary>
        /// Null here means unset. The getter turns null into 0, so conditionID alone cannot show
        /// whether the value came from data, but conditionIDSpecified can.
        /// </summary>
        private int? _conditionID;
        /// <summary>
        /// Reading the flag reports whether the backing field holds a value. A write acts only when
        /// it changes that state: true on an unset field stores 0 (the getter's default), and false
        /// on a set field clears it to null. Any other write does nothing. For example, after
        /// conditionID = 7, setting the flag to true keeps 7, while setting it to false drops 7 and
        /// the getter returns 0 again. XmlIgnore keeps the flag out of XML output as an element of
        /// its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool conditionIDSpecified { get { return _conditionID != null; } set { if (value == (_conditionID == null)) _conditionID = value ? this.conditionID : (int?)null; } }
        /// <summary>
        /// The members from extra0Ability to targetSelectorEnum follow the same
        /// nullable-and-Specified pattern as conditionID. Their setters mark the field as set even
        /// when the value written is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"extra0Ability")]
        public int extra0Ability { get { return _extra0Ability ?? default(int); } set { _extra0Ability = value; } }
        private int? _extra0Ability;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra0AbilitySpecified { get { return _extra0Ability != null; } set { if (value == (_extra0Ability == null)) _extra0Ability = value ? this.extra0Ability : (int?)null; } }
        [global::ProtoBuf.ProtoMember(3, Name=@"extra0Float")]
        public int extra0Float { get { return _extra0Float ?? default(int); } set { _extra0Float = value; } }
        private int? _extra0Float;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra0FloatSpecified { get { return _extra0Float != null; } set { if (value == (_extra0Float == null)) _extra0Float = value ? this.extra0Float : (int?)null; } }
        [global::ProtoBuf.ProtoMember(4, Name=@"extra0Index")]
        public int extra0Index { get { return _extra0Index ?? default(int); } set { _extra0Index = value; } }
        private int? _extra0Index;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra0IndexSpecified { get { return _extra0Index != null; } set { if (value == (_extra0Index == null)) _extra0Index = value ? this.extra0Index : (int?)null; } }
        [global::ProtoBuf.ProtoMember(5, Name=@"extra0Int")]
        public int extra0Int { get { return _extra0Int ?? default(int); } set { _extra0Int = value; } }
        private int? _extra0Int;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra0IntSpecified { get { return _extra0Int != null; } set { if (value == (_extra0Int == null)) _extra0Int = value ? this.extra0Int : (int?)null; } }
        [global::ProtoBuf.ProtoMember(6, Name=@"extra1Ability")]
        public int extra1Ability { get { return _extra1Ability ?? default(int); } set { _extra1Ability = value; } }
        private int? _extra1Ability;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra1AbilitySpecified { get { return _extra1Ability != null; } set { if (value == (_extra1Ability == null)) _extra1Ability = value ? this.extra1Ability : (int?)null; } }
        [global::ProtoBuf.ProtoMember(7, Name=@"extra1Float")]
        public int extra1Float { get { return _extra1Float ?? default(int); } set { _extra1Float = value; } }
        private int? _extra1Float;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra1FloatSpecified { get { return _extra1Float != null; } set { if (value == (_extra1Float == null)) _extra1Float = value ? this.extra1Float : (int?)null; } }
        [global::ProtoBuf.ProtoMember(8, Name=@"extra1Index")]
        public int extra1Index { get { return _extra1Index ?? default(int); } set { _extra1Index = value; } }
        private int? _extra1Index;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra1IndexSpecified { get { return _extra1Index != null; } set { if (value == (_extra1Index == null)) _extra1Index = value ? this.extra1Index : (int?)null; } }
        [global::ProtoBuf.ProtoMember(9, Name=@"extra1Int")]
        public int extra1Int { get { return _extra1Int ?? default(int); } set { _extra1Int = value; } }
        private int? _extra1Int;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra1IntSpecified { get { return _extra1Int != null; } set { if (value == (_extra1Int == null)) _extra1Int = value ? this.extra1Int : (int?)null; } }
        [global::ProtoBuf.ProtoMember(10, Name=@"extra2Float")]
        public int extra2Float { get { return _extra2Float ?? default(int); } set { _extra2Float = value; } }
        private int? _extra2Float;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra2FloatSpecified { get { return _extra2Float != null; } set { if (value == (_extra2Float == null)) _extra2Float = value ? this.extra2Float : (int?)null; } }
        [global::ProtoBuf.ProtoMember(11, Name=@"extra2Index")]
        public int extra2Index { get { return _extra2Index ?? default(int); } set { _extra2Index = value; } }
        private int? _extra2Index;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra2IndexSpecified { get { return _extra2Index != null; } set { if (value == (_extra2Index == null)) _extra2Index = value ? this.extra2Index : (int?)null; } }
        [global::ProtoBuf.ProtoMember(12, Name=@"extra2Int")]
        public int extra2Int { get { return _extra2Int ?? default(int); } set { _extra2Int = value; } }
        private int? _extra2Int;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool extra2IntSpecified { get { return _extra2Int != null; } set { if (value == (_extra2Int == null)) _extra2Int = value ? this.extra2Int : (int?)null; } }
        /// <summary>
        /// The flags member has no Specified flag, so an empty list is how absence shows. The
        /// initializer gives each new instance an empty list, but the setter still accepts null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"flags")]
        public global::System.Collections.Generic.List<int> flags { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// When unset, the getter returns default(PBModifier), which is MagicCritical because that
        /// member is 0. Check modifierEnumSpecified to tell an unset modifier from an explicit
        /// MagicCritical.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"modifierEnum")]
        public config.PBSkillEffectConf.PBModifier modifierEnum { get { return _modifierEnum ?? default(config.PBSkillEffectConf.PBModifier); } set { _modifierEnum = value; } }
        private config.PBSkillEffectConf.PBModifier? _modifierEnum;
        /// <summary>
        /// Works like conditionIDSpecified, so setting it to true on an unset field stores
        /// MagicCritical.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool modifierEnumSpecified { get { return _modifierEnum != null; } set { if (value == (_modifierEnum == null)) _modifierEnum = value ? this.modifierEnum : (config.PBSkillEffectConf.PBModifier?)null; } }
        /// <summary>
        /// registerMomentEnum, registerTargetEnum and targetSelectorEnum are typed int, so they
        /// accept any integer value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"registerMomentEnum")]
        public int registerMomentEnum { get { return _registerMomentEnum ?? default(int); } set { _registerMomentEnum = value; } }
        private int? _registerMomentEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool registerMomentEnumSpecified { get { return _registerMomentEnum != null; } set { if (value == (_registerMomentEnum == null)) _registerMomentEnum = value ? this.registerMomentEnum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(16, Name=@"registerTargetEnum")]
        public int registerTargetEnum { get { return _registerTargetEnum ?? default(int); } set { _registerTargetEnum = value; } }
        private int? _registerTargetEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool registerTargetEnumSpecified { get { return _registerTargetEnum != null; } set { if (value == (_registerTargetEnum == null)) _registerTargetEnum = value ? this.registerTargetEnum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(17, Name=@"targetSelectorEnum")]
        public int targetSelectorEnum { get { return _targetSelectorEnum ?? default(int); } set { _targetSelectorEnum = value; } }
        private int? _targetSelectorEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool targetSelectorEnumSpecified { get { return _targetSelectorEnum != null; } set { if (value == (_targetSelectorEnum == null)) _targetSelectorEnum = value ? this.targetSelectorEnum : (int?)null; } }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"A")]
        public partial class A : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBRegisterTarget")]
            public enum PBRegisterTarget
            {
            }

            /// <summary>
            /// A keeps its own extension slot, separate from the outer PBSkillEffectConf's, so
            /// unknown fields read into an A stay with that A.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The modifierEnum member carries these values on the wire as integers under tag 14.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBModifier")]
        public enum PBModifier
        {
            /// <summary>
            /// The Value in ProtoEnum is the number encoded on the wire and matches the C# value.
            /// Renumbering either side makes data already encoded map to a different member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"MagicCritical", Value=0)] MagicCritical = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"PhysicsCritical", Value=1)] PhysicsCritical = 1,
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBRegisterMoment")]
        public enum PBRegisterMoment
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBTargetSelector")]
        public enum PBTargetSelector
        {
        }

        /// <summary>
        /// This stays null until a call passes createIfMissing as true. The Extensible helper then
        /// creates the object and stores it through the ref, so later calls get the same instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Because the interface is implemented explicitly, GetExtensionObject is reachable only
        /// through an IExtensible reference and not as a public method of the class.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
