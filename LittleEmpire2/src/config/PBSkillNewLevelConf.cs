/*
 * Holds per-level skill settings in a layout different from PBSkillLevelConf. It has base and
 * growth values (lvBaseValue1-4, lvGrowthValue1-4, extraDamage with extraDamageGrowth,
 * extraShootBase with extraShootGrowth), a levelUpType, maxLevelRange, needUserLevel and a list of
 * PBSkillEffectConf entries. Every scalar is a plain auto-property with no Specified flag, so an
 * unset value reads as 0 and cannot be told apart from an explicit zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillNewLevelConf")]
    public partial class PBSkillNewLevelConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"apRate_X10000")]
        public int apRate_X10000 { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"attackRate_X10000")]
        public int attackRate_X10000 { get; set; }
        /// <summary>
        /// Uses the same element type as PBSkillLevelConf.effects, so a change to the
        /// PBSkillEffectConf contract affects both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"effects")]
        public global::System.Collections.Generic.List<config.PBSkillEffectConf> effects { get; set; } = new global::System.Collections.Generic.List<config.PBSkillEffectConf>();
        [global::ProtoBuf.ProtoMember(4, Name=@"extraDamage")]
        public float extraDamage { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"extraDamageGrowth")]
        public float extraDamageGrowth { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"extraShootBase_X10000")]
        public int extraShootBase_X10000 { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"extraShootGrowth_X10000")]
        public int extraShootGrowth_X10000 { get; set; }
        /// <summary>
        /// levelUpType also appears on PBSkillNewLevelCost. Nothing here links the two records, so
        /// any match on this value is made by the code that reads them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"levelUpType")]
        public int levelUpType { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"lvBaseValue1")]
        public float lvBaseValue1 { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"lvBaseValue2")]
        public float lvBaseValue2 { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"lvBaseValue3")]
        public float lvBaseValue3 { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"lvBaseValue4")]
        public float lvBaseValue4 { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"lvGrowthValue1")]
        public float lvGrowthValue1 { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"lvGrowthValue2")]
        public float lvGrowthValue2 { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"lvGrowthValue3")]
        public float lvGrowthValue3 { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"lvGrowthValue4")]
        public float lvGrowthValue4 { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"maxLevelRange")]
        public int maxLevelRange { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"needUserLevel")]
        public int needUserLevel { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
