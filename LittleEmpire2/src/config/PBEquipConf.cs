/*
 * Defines one equipment item as a protobuf record that nests three other contracts:
 * PBEquipAttributeConf entries in attrList, PBEquipLegendConf entries in legendConfs and
 * PBEquipStarConf entries in starConfs. Plain fields give ids, quality, type, starType, suitId,
 * gemSlot and string ids for the icon, name and information, plus int lists for hero types and
 * flopInstance. Every list starts empty and every string starts as "", so a freshly read item
 * never yields null for them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipConf")]
    public partial class PBEquipConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"attrList")]
        public global::System.Collections.Generic.List<config.PBEquipAttributeConf> attrList { get; set; } = new global::System.Collections.Generic.List<config.PBEquipAttributeConf>();
        [global::ProtoBuf.ProtoMember(2, Name=@"distinctionLv")]
        public int distinctionLv { get; set; }
        /// <summary>
        /// enhanceFactor is the only double here and is encoded as a 64-bit fixed value on the
        /// wire; the other scalar numeric fields are ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"enhanceFactor")]
        public double enhanceFactor { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"flopInstance")]
        public global::System.Collections.Generic.List<int> flopInstance { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"gemSlot")]
        public int gemSlot { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"getType")]
        public int getType { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"heroTypeList")]
        public global::System.Collections.Generic.List<int> heroTypeList { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(10, Name=@"information")]
        public string information { get; set; } = "";
        /// <summary>
        /// Nested messages are decoded in wire order, and deserializing into an existing item
        /// appends to this list and the other lists instead of clearing them first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"legendConfs")]
        public global::System.Collections.Generic.List<config.PBEquipLegendConf> legendConfs { get; set; } = new global::System.Collections.Generic.List<config.PBEquipLegendConf>();
        [global::ProtoBuf.ProtoMember(12, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(13, Name=@"powerRankBase")]
        public int powerRankBase { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"starConfs")]
        public global::System.Collections.Generic.List<config.PBEquipStarConf> starConfs { get; set; } = new global::System.Collections.Generic.List<config.PBEquipStarConf>();
        [global::ProtoBuf.ProtoMember(16, Name=@"starType")]
        public int starType { get; set; }
        /// <summary>
        /// suitId is a plain int, while PBEquipSuitConf lists its equipment as ints in its equips
        /// field; nothing here checks that the two agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"suitId")]
        public int suitId { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBConfEquipType")]
        public enum PBConfEquipType
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
