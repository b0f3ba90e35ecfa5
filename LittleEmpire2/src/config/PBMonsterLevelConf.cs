/*
 * Carries one monster's stats at one level as a protobuf-net message: ability types with their
 * values, hurt rate, maximum energy, power rank and a passive skill with its level. Only
 * passiveSkillId keeps a nullable backing field with a Specified flag, so it alone can tell "not
 * sent" from 0; every other scalar reads 0 when absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMonsterLevelConf")]
    public partial class PBMonsterLevelConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// abilityTypes and abilityValues are separate repeated fields, and nothing here keeps
        /// their lengths equal, so code that reads them as index pairs must check both counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"abilityTypes")]
        public global::System.Collections.Generic.List<int> abilityTypes { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"abilityValues")]
        public global::System.Collections.Generic.List<float> abilityValues { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(3, Name=@"hurtRate")]
        public float hurtRate { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"maxEnergy")]
        public float maxEnergy { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"passiveSkillId")]
        public int passiveSkillId { get { return _passiveSkillId ?? default(int); } set { _passiveSkillId = value; } }
        private int? _passiveSkillId;
        /// <summary>
        /// The setter acts only when the requested state differs from the current one: true on an
        /// unset id stores 0, and false clears it to null. Example: after passiveSkillId = 7,
        /// setting the flag true changes nothing, and setting it false makes passiveSkillId read 0
        /// again.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool passiveSkillIdSpecified { get { return _passiveSkillId != null; } set { if (value == (_passiveSkillId == null)) _passiveSkillId = value ? this.passiveSkillId : (int?)null; } }
        /// <summary>
        /// passiveSkillLv has no presence flag, so it reads 0 whether or not a passive skill id is
        /// set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"passiveSkillLv")]
        public int passiveSkillLv { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"powerRank")]
        public int powerRank { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
