/*
 * Protobuf-net record of seventeen fields, mostly floats, holding base values and growth values.
 * Five of them, energyInitial, energyReduce, energyRestorePerKill, energyRestorePerSec and
 * killToHeal, are backed by nullable fields with a matching Specified property, so the record can
 * tell an absent value from an explicit 0. For the other fields an absent value and 0 look the
 * same.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroConf")]
    public partial class PBHeroConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"apGrow")]
        public float apGrow { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"attackGrow")]
        public float attackGrow { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"baseAp")]
        public float baseAp { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"baseAttack")]
        public float baseAttack { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"baseHp")]
        public float baseHp { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"baseMagicArmor")]
        public float baseMagicArmor { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"basePhysicalArmor")]
        public float basePhysicalArmor { get; set; }
        /// <summary>
        /// The getter returns 0 when no value is set, so read energyInitialSpecified to tell a
        /// stored 0 from a missing field; assigning this property always marks the field present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"energyInitial")]
        public float energyInitial { get { return _energyInitial ?? default(float); } set { _energyInitial = value; } }
        /// <summary>
        /// Null means absent; any assigned float, including 0, counts as present.
        /// </summary>
        private float? _energyInitial;
        /// <summary>
        /// protobuf-net uses this Specified property to decide whether to write tag 8, and
        /// XmlIgnore keeps the flag itself out of XML output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energyInitialSpecified { get { return _energyInitial != null; } set { if (value == (_energyInitial == null)) _energyInitial = value ? this.energyInitial : (float?)null; } }
        /// <summary>
        /// Same nullable pattern as energyInitial, on tag 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"energyReduce")]
        public float energyReduce { get { return _energyReduce ?? default(float); } set { _energyReduce = value; } }
        private float? _energyReduce;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energyReduceSpecified { get { return _energyReduce != null; } set { if (value == (_energyReduce == null)) _energyReduce = value ? this.energyReduce : (float?)null; } }
        /// <summary>
        /// Same pattern again, on tag 10; its Specified flag follows the same state rules.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"energyRestorePerKill")]
        public float energyRestorePerKill { get { return _energyRestorePerKill ?? default(float); } set { _energyRestorePerKill = value; } }
        private float? _energyRestorePerKill;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energyRestorePerKillSpecified { get { return _energyRestorePerKill != null; } set { if (value == (_energyRestorePerKill == null)) _energyRestorePerKill = value ? this.energyRestorePerKill : (float?)null; } }
        [global::ProtoBuf.ProtoMember(11, Name=@"energyRestorePerSec")]
        public float energyRestorePerSec { get { return _energyRestorePerSec ?? default(float); } set { _energyRestorePerSec = value; } }
        private float? _energyRestorePerSec;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energyRestorePerSecSpecified { get { return _energyRestorePerSec != null; } set { if (value == (_energyRestorePerSec == null)) _energyRestorePerSec = value ? this.energyRestorePerSec : (float?)null; } }
        /// <summary>
        /// Plain float with no Specified companion; an absent hpGrow and an explicit 0 both read as
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"hpGrow")]
        public float hpGrow { get; set; }
        /// <summary>
        /// Nullable-backed like the energy fields; check killToHealSpecified before treating 0 as a
        /// real value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"killToHeal")]
        public float killToHeal { get { return _killToHeal ?? default(float); } set { _killToHeal = value; } }
        private float? _killToHeal;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool killToHealSpecified { get { return _killToHeal != null; } set { if (value == (_killToHeal == null)) _killToHeal = value ? this.killToHeal : (float?)null; } }
        [global::ProtoBuf.ProtoMember(14, Name=@"magicArmorGrow")]
        public float magicArmorGrow { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"maxEnergy")]
        public float maxEnergy { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"physicalArmorGrow")]
        public float physicalArmorGrow { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"upgrade")]
        public int upgrade { get; set; }

        /// <summary>
        /// Holds data for tags this class does not declare, so serializing the record again keeps
        /// those fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
