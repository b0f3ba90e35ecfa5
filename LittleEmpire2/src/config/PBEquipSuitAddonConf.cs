/*
 * Describes one entry of PBEquipSuitConf.addons. It holds attribute types with their values, a
 * passive skill id and level, and powerPercent and powerScore integers.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipSuitAddonConf")]
    public partial class PBEquipSuitAddonConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The elements are config.PBAbilityType values while attrValues holds ints; the two lists
        /// are read independently, so equal length depends on the data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"attrTypes")]
        public global::System.Collections.Generic.List<config.PBAbilityType> attrTypes { get; set; } = new global::System.Collections.Generic.List<config.PBAbilityType>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrValues")]
        public global::System.Collections.Generic.List<int> attrValues { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// passiveSkillId and passiveSkillLv each read as 0 when the data omits them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"passiveSkillId")]
        public int passiveSkillId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"passiveSkillLv")]
        public int passiveSkillLv { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"powerPercent")]
        public int powerPercent { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"powerScore")]
        public int powerScore { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
