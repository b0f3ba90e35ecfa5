/*
 * Bundles several warrior tables into one protobuf-net message: warrior items plus evolve, hero,
 * power-gold and two power-rank lists. Every member is a repeated field of its own message type
 * and starts as an empty list, so a message that lacks some tables still gives empty lists rather
 * than null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNewWarriorConf")]
    public partial class PBNewWarriorConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// basePowerRankConfs (tag 1) and powerRankGrowConfs (tag 5) share the PBPowerRankListConf
        /// type; only the tag separates them on the wire, so swapping the numbers would silently
        /// swap the two tables.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"basePowerRankConfs")]
        public global::System.Collections.Generic.List<config.PBPowerRankListConf> basePowerRankConfs { get; set; } = new global::System.Collections.Generic.List<config.PBPowerRankListConf>();
        [global::ProtoBuf.ProtoMember(2, Name=@"evolveConfs")]
        public global::System.Collections.Generic.List<config.PBEvolveConf> evolveConfs { get; set; } = new global::System.Collections.Generic.List<config.PBEvolveConf>();
        [global::ProtoBuf.ProtoMember(3, Name=@"heroSfConfs")]
        public global::System.Collections.Generic.List<config.PBHeroSfConf> heroSfConfs { get; set; } = new global::System.Collections.Generic.List<config.PBHeroSfConf>();
        /// <summary>
        /// Each PBPowerGoldListConf wraps its own int list, so this member is in effect a list of
        /// int lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"powerGoldList")]
        public global::System.Collections.Generic.List<config.PBPowerGoldListConf> powerGoldList { get; set; } = new global::System.Collections.Generic.List<config.PBPowerGoldListConf>();
        [global::ProtoBuf.ProtoMember(5, Name=@"powerRankGrowConfs")]
        public global::System.Collections.Generic.List<config.PBPowerRankListConf> powerRankGrowConfs { get; set; } = new global::System.Collections.Generic.List<config.PBPowerRankListConf>();
        /// <summary>
        /// Reading appends each PBWarriorItemConf in wire order; no lookup structure is built here,
        /// so finding one warrior means scanning this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"warriors")]
        public global::System.Collections.Generic.List<config.PBWarriorItemConf> warriors { get; set; } = new global::System.Collections.Generic.List<config.PBWarriorItemConf>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
