/*
 * Holds a record of 13 fields as a protobuf-net message, two of them PBAbilityType enums. ability
 * is a plain enum property, while hideAbility uses a nullable backing field and a
 * hideAbilitySpecified flag, so the record can tell an unset value from one set to the enum's
 * default.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArtifactStarAttributeConf")]
    public partial class PBArtifactStarAttributeConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"ability")]
        public config.PBAbilityType ability { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"abilityPower")]
        public int abilityPower { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"abilityValue")]
        public float abilityValue { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"hideAbility")]
        public config.PBAbilityType hideAbility { get { return _hideAbility ?? default(config.PBAbilityType); } set { _hideAbility = value; } }
        private config.PBAbilityType? _hideAbility;
        /// <summary>
        /// protobuf-net reads this Specified property to decide whether to write field 5, and
        /// XmlIgnore keeps it out of XML output. The setter acts only when the state changes:
        /// setting true on a null field stores the default value, and setting false clears the
        /// field to null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hideAbilitySpecified { get { return _hideAbility != null; } set { if (value == (_hideAbility == null)) _hideAbility = value ? this.hideAbility : (config.PBAbilityType?)null; } }
        [global::ProtoBuf.ProtoMember(6, Name=@"hideAbilityValue")]
        public float hideAbilityValue { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"hidePower")]
        public int hidePower { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(9, Name=@"passiveSkill")]
        public int passiveSkill { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"passiveSkillLevel")]
        public int passiveSkillLevel { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"starLevel")]
        public int starLevel { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"suitDes")]
        public string suitDes { get; set; } = "";
        [global::ProtoBuf.ProtoMember(13, Name=@"suitIndex")]
        public int suitIndex { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
