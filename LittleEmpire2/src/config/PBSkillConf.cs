/*
 * Defines one skill's full configuration as a protobuf-net message of 65 tagged members covering
 * animation, timing, cooldown and cost, targeting, weapon launch, bounce, splash, shake, and
 * effect and sound names. Ten members (attackTypeEnum, icon, nameId, nameIdInt,
 * spellExecuteTypeEnum, the four target enums and weaponRepeatTypeEnum) keep nullable backing
 * fields with XmlIgnore Specified flags, so only they can tell "not sent" from the default; every
 * other scalar reads 0, 0f, false or "" when absent. Nested classes A, B and C each wrap one enum,
 * and PBElementType and PBTargetPriority sit beside them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillConf")]
    public partial class PBSkillConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Like every plain scalar here, actTurning has no presence flag, so an absent value and an
        /// explicit 0 read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"actTurning")]
        public int actTurning { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"affectHeight")]
        public float affectHeight { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"affectWidth")]
        public float affectWidth { get; set; }
        /// <summary>
        /// animationWeights (tag 4) and animations (tag 5) are separate lists, and nothing here
        /// keeps their lengths equal; code that pairs animations[i] with animationWeights[i] must
        /// check both counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"animationWeights")]
        public global::System.Collections.Generic.List<float> animationWeights { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(5, Name=@"animations")]
        public global::System.Collections.Generic.List<string> animations { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(6, Name=@"attackDelay")]
        public float attackDelay { get; set; }
        /// <summary>
        /// attackDoTimes and attackTotalTimes are likewise separate float lists, with no length
        /// check between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"attackDoTimes")]
        public global::System.Collections.Generic.List<float> attackDoTimes { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(8, Name=@"attackTotalTimes")]
        public global::System.Collections.Generic.List<float> attackTotalTimes { get; set; } = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// The getter folds an unset value to 0; attackTypeEnumSpecified tells whether tag 9 was
        /// actually present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"attackTypeEnum")]
        public int attackTypeEnum { get { return _attackTypeEnum ?? default(int); } set { _attackTypeEnum = value; } }
        private int? _attackTypeEnum;
        /// <summary>
        /// Changes state only when the requested value differs: true on an unset field stores 0 and
        /// marks it present, and false drops it back to null. The same flag pattern backs every
        /// XmlIgnore Specified property in this class.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool attackTypeEnumSpecified { get { return _attackTypeEnum != null; } set { if (value == (_attackTypeEnum == null)) _attackTypeEnum = value ? this.attackTypeEnum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(10, Name=@"autoSpellDelay")]
        public float autoSpellDelay { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"autoSpellDuration")]
        public float autoSpellDuration { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"autoSpellType")]
        public int autoSpellType { get; set; }
        /// <summary>
        /// banFlags keeps flag values as read, in wire order, with duplicates kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"banFlags")]
        public global::System.Collections.Generic.List<int> banFlags { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(14, Name=@"bounceCount")]
        public int bounceCount { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"bouncePower")]
        public float bouncePower { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"bounceRadius")]
        public float bounceRadius { get; set; }
        /// <summary>
        /// bounceTypeEnum is a plain int with no presence flag, unlike the ten nullable-backed
        /// members, so 0 means both "absent" and an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"bounceTypeEnum")]
        public int bounceTypeEnum { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"branchInfo")]
        public global::System.Collections.Generic.List<int> branchInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Unlike the XmlIgnore flags, canBeDispeledSpecified is an ordinary stored bool with its
        /// own wire tag, 19; it is not derived from any other member, and it reads false when
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"canBeDispeledSpecified")]
        public bool canBeDispeledSpecified { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"cooldown")]
        public float cooldown { get; set; }
        [global::ProtoBuf.ProtoMember(21, Name=@"costId")]
        public int costId { get; set; }
        /// <summary>
        /// Starts empty; each PBSkillEffectDetailConf read is appended in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name=@"effectDetailList")]
        public global::System.Collections.Generic.List<config.PBSkillEffectDetailConf> effectDetailList { get; set; } = new global::System.Collections.Generic.List<config.PBSkillEffectDetailConf>();
        [global::ProtoBuf.ProtoMember(23, Name=@"elementType")]
        public int elementType { get; set; }
        [global::ProtoBuf.ProtoMember(24, Name=@"endEffect")]
        public string endEffect { get; set; } = "";
        [global::ProtoBuf.ProtoMember(25, Name=@"energeCost")]
        public float energeCost { get; set; }
        /// <summary>
        /// extras is the only list of doubles in the message; its values keep their wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, Name=@"extras")]
        public global::System.Collections.Generic.List<double> extras { get; set; } = new global::System.Collections.Generic.List<double>();
        [global::ProtoBuf.ProtoMember(27, Name=@"flyEffect")]
        public string flyEffect { get; set; } = "";
        [global::ProtoBuf.ProtoMember(28, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(29, Name=@"gravity")]
        public int gravity { get; set; }
        [global::ProtoBuf.ProtoMember(30, Name=@"healEffect")]
        public string healEffect { get; set; } = "";
        [global::ProtoBuf.ProtoMember(31, Name=@"hitBone")]
        public int hitBone { get; set; }
        [global::ProtoBuf.ProtoMember(32, Name=@"hitEffect")]
        public string hitEffect { get; set; } = "";
        [global::ProtoBuf.ProtoMember(33, Name=@"hitEffectOffset")]
        public float hitEffectOffset { get; set; }
        [global::ProtoBuf.ProtoMember(34, Name=@"hitSound")]
        public string hitSound { get; set; } = "";
        [global::ProtoBuf.ProtoMember(35, Name=@"hurtDuration")]
        public float hurtDuration { get; set; }
        /// <summary>
        /// Falls back to "" when unset, so a missing icon and an empty one read alike;
        /// iconSpecified separates them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(36, Name=@"icon")]
        public string icon { get { return _icon ?? ""; } set { _icon = value; } }
        private string _icon;
        /// <summary>
        /// Setting this true on an unset icon stores "", the getter's fallback; setting it false
        /// returns the icon to null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool iconSpecified { get { return _icon != null; } set { if (value == (_icon == null)) _icon = value ? this.icon : (string)null; } }
        /// <summary>
        /// iconInt is a separate int that is always present, next to the optional string icon;
        /// nothing here keeps the two in step.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, Name=@"iconInt")]
        public int iconInt { get; set; }
        [global::ProtoBuf.ProtoMember(38, Name=@"initialCD")]
        public float initialCD { get; set; }
        [global::ProtoBuf.ProtoMember(39, Name=@"interruptPower")]
        public float interruptPower { get; set; }
        /// <summary>
        /// Like canBeDispeledSpecified, this is an ordinary stored bool under its own tag, 40, and
        /// it reads false when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, Name=@"isBadSpecified")]
        public bool isBadSpecified { get; set; }
        [global::ProtoBuf.ProtoMember(41, Name=@"learnCost")]
        public int learnCost { get; set; }
        /// <summary>
        /// nameId (a string, tag 42) and nameIdInt (an int, tag 43) are both optional and
        /// independent; either, both or neither may be present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, Name=@"nameId")]
        public string nameId { get { return _nameId ?? ""; } set { _nameId = value; } }
        private string _nameId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameIdSpecified { get { return _nameId != null; } set { if (value == (_nameId == null)) _nameId = value ? this.nameId : (string)null; } }
        /// <summary>
        /// Reads 0 when unset; check nameIdIntSpecified before treating 0 as a real id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, Name=@"nameIdInt")]
        public int nameIdInt { get { return _nameIdInt ?? default(int); } set { _nameIdInt = value; } }
        private int? _nameIdInt;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameIdIntSpecified { get { return _nameIdInt != null; } set { if (value == (_nameIdInt == null)) _nameIdInt = value ? this.nameIdInt : (int?)null; } }
        /// <summary>
        /// A message reference with no default instance, so it is null until assigned or read and
        /// needs a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, Name=@"newLevelConf")]
        public config.PBSkillNewLevelConf newLevelConf { get; set; }
        [global::ProtoBuf.ProtoMember(45, Name=@"pathType")]
        public int pathType { get; set; }
        [global::ProtoBuf.ProtoMember(46, Name=@"shakeDelay")]
        public float shakeDelay { get; set; }
        [global::ProtoBuf.ProtoMember(47, Name=@"shakeDuration")]
        public float shakeDuration { get; set; }
        [global::ProtoBuf.ProtoMember(48, Name=@"shakePowers")]
        public global::System.Collections.Generic.List<float> shakePowers { get; set; } = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// Follows the same nullable pattern: it reads 0 when unset, and
        /// spellExecuteTypeEnumSpecified records whether it was present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, Name=@"spellExecuteTypeEnum")]
        public int spellExecuteTypeEnum { get { return _spellExecuteTypeEnum ?? default(int); } set { _spellExecuteTypeEnum = value; } }
        private int? _spellExecuteTypeEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool spellExecuteTypeEnumSpecified { get { return _spellExecuteTypeEnum != null; } set { if (value == (_spellExecuteTypeEnum == null)) _spellExecuteTypeEnum = value ? this.spellExecuteTypeEnum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(50, Name=@"spellType")]
        public int spellType { get; set; }
        [global::ProtoBuf.ProtoMember(51, Name=@"splashRadius")]
        public float splashRadius { get; set; }
        [global::ProtoBuf.ProtoMember(52, Name=@"starSound")]
        public string starSound { get; set; } = "";
        [global::ProtoBuf.ProtoMember(53, Name=@"steelArmorPower")]
        public float steelArmorPower { get; set; }
        /// <summary>
        /// The four target enums (tags 54 to 57) are stored as optional ints, not as enum types, so
        /// they accept any int, and each has its own presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, Name=@"targetGroupEnum")]
        public int targetGroupEnum { get { return _targetGroupEnum ?? default(int); } set { _targetGroupEnum = value; } }
        private int? _targetGroupEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool targetGroupEnumSpecified { get { return _targetGroupEnum != null; } set { if (value == (_targetGroupEnum == null)) _targetGroupEnum = value ? this.targetGroupEnum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(55, Name=@"targetPositionEnum")]
        public int targetPositionEnum { get { return _targetPositionEnum ?? default(int); } set { _targetPositionEnum = value; } }
        private int? _targetPositionEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool targetPositionEnumSpecified { get { return _targetPositionEnum != null; } set { if (value == (_targetPositionEnum == null)) _targetPositionEnum = value ? this.targetPositionEnum : (int?)null; } }
        /// <summary>
        /// targetPriority2Enum (tag 56) is declared before targetPriorityEnum (tag 57); the tags,
        /// not the names or the order, decide which wire field each one reads.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, Name=@"targetPriority2Enum")]
        public int targetPriority2Enum { get { return _targetPriority2Enum ?? default(int); } set { _targetPriority2Enum = value; } }
        private int? _targetPriority2Enum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool targetPriority2EnumSpecified { get { return _targetPriority2Enum != null; } set { if (value == (_targetPriority2Enum == null)) _targetPriority2Enum = value ? this.targetPriority2Enum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(57, Name=@"targetPriorityEnum")]
        public int targetPriorityEnum { get { return _targetPriorityEnum ?? default(int); } set { _targetPriorityEnum = value; } }
        private int? _targetPriorityEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool targetPriorityEnumSpecified { get { return _targetPriorityEnum != null; } set { if (value == (_targetPriorityEnum == null)) _targetPriorityEnum = value ? this.targetPriorityEnum : (int?)null; } }
        /// <summary>
        /// triggerPossibility is a float that defaults to 0f when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, Name=@"triggerPossibility")]
        public float triggerPossibility { get; set; }
        /// <summary>
        /// Typed as the PBTriggerType enum, so an absent value reads as (PBTriggerType)0, whether
        /// or not that value has a name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, Name=@"triggerTypeEnum")]
        public config.PBTriggerType triggerTypeEnum { get; set; }
        /// <summary>
        /// weaponRepeatDelayTimes is a float list independent of weaponRepeatTypeEnum; nothing here
        /// ties its length to that setting.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, Name=@"weaponRepeatDelayTimes")]
        public global::System.Collections.Generic.List<float> weaponRepeatDelayTimes { get; set; } = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// Optional like the target enums: it reads 0 when unset, and weaponRepeatTypeEnumSpecified
        /// records whether it was present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61, Name=@"weaponRepeatTypeEnum")]
        public int weaponRepeatTypeEnum { get { return _weaponRepeatTypeEnum ?? default(int); } set { _weaponRepeatTypeEnum = value; } }
        private int? _weaponRepeatTypeEnum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool weaponRepeatTypeEnumSpecified { get { return _weaponRepeatTypeEnum != null; } set { if (value == (_weaponRepeatTypeEnum == null)) _weaponRepeatTypeEnum = value ? this.weaponRepeatTypeEnum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(62, Name=@"weaponSpeed")]
        public float weaponSpeed { get; set; }
        /// <summary>
        /// weaponStartPositionXs, Ys and Zs are three separate int lists; nothing keeps them the
        /// same length, so building a position from index i needs all three counts checked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63, Name=@"weaponStartPositionXs")]
        public global::System.Collections.Generic.List<int> weaponStartPositionXs { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(64, Name=@"weaponStartPositionYs")]
        public global::System.Collections.Generic.List<int> weaponStartPositionYs { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(65, Name=@"weaponStartPositionZs")]
        public global::System.Collections.Generic.List<int> weaponStartPositionZs { get; set; } = new global::System.Collections.Generic.List<int>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"A")]
        public partial class A : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBTargetPriority2")]
            public enum PBTargetPriority2
            {
            }

            /// <summary>
            /// A maps no fields, so anything read into it is kept in this extension store and
            /// written back from it; B and C below work the same way.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"B")]
        public partial class B : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBBounceType")]
            public enum PBBounceType
            {
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C")]
        public partial class C : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBWeaponRepeatType")]
            public enum PBWeaponRepeatType
            {
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBElementType")]
        public enum PBElementType
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBTargetPriority")]
        public enum PBTargetPriority
        {
        }

        /// <summary>
        /// Holds skill fields read from the wire that no ProtoMember above claims, so a read
        /// followed by a write carries them through.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
