/*
 * Protobuf-net record of eleven fields holding ids, names and ranks, plus three int constants. The
 * constants carry no ProtoMember, so they never appear on the wire. C# copies const values into
 * the code that uses them, so changing one needs every assembly that uses it to be recompiled.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroArtifactConf")]
    public partial class PBHeroArtifactConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The three constants hold the distinct values 1, 2 and 3 under the names SCROLL, STATIC
        /// and ARTIFACT; no property here is typed as them or checked against them.
        /// </summary>
        public const int ARTIFACT = 3;
        public const int SCROLL = 1;
        public const int STATIC = 2;
        /// <summary>
        /// Binary decoding uses only tag 1; the Name string matters only to name-based tooling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"discriptionId")]
        public string discriptionId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"heroId")]
        public int heroId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"heroSkillId")]
        public int heroSkillId { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"itemExtraPassiveSkillId")]
        public int itemExtraPassiveSkillId { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"itemId")]
        public int itemId { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"itemSkillId")]
        public int itemSkillId { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(9, Name=@"powerRank")]
        public int powerRank { get; set; }
        /// <summary>
        /// Stored as a plain int like powerRank; no scaling is applied in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"powerRankRate_X10000")]
        public int powerRankRate_X10000 { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"quality")]
        public int quality { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
