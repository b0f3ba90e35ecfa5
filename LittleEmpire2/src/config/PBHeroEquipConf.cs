/*
 * Describes one hero equipment config row for protobuf-net: fifteen tagged fields covering item,
 * skill, star and power values, two of them repeated int lists. Instances are plain data that the
 * serializer fills by tag, and unrecognised fields go to the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroEquipConf")]
    public partial class PBHeroEquipConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// attrTypes and attrValues are separate repeated fields, and nothing here keeps them the
        /// same length, so code pairing them by index must check both counts. Without IsPacked,
        /// each element is written as its own tagged entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"attrTypes")]
        public global::System.Collections.Generic.List<int> attrTypes { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrValues")]
        public global::System.Collections.Generic.List<int> attrValues { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"discriptionId")]
        public string discriptionId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"heroId")]
        public int heroId { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"heroSkillId")]
        public int heroSkillId { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"itemExtraPassiveSkillId")]
        public int itemExtraPassiveSkillId { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"itemExtraPassiveSkillLv")]
        public int itemExtraPassiveSkillLv { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"itemId")]
        public int itemId { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"itemSkillId")]
        public int itemSkillId { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(12, Name=@"needStarLv")]
        public int needStarLv { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"powerRank")]
        public int powerRank { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"powerRankRate_X10000")]
        public int powerRankRate_X10000 { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"quality")]
        public int quality { get; set; }

        /// <summary>
        /// Extensible.GetExtensionObject creates this lazily when createIfMissing is true; it stays
        /// null while no unknown fields have been seen.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
