/*
 * Holds one artifact record as a protobuf-net message of 21 fields. It mixes ints, strings,
 * repeated int lists and two lists of nested PBArtifactStarLevelUpConf and PBArtifactSynthesisConf
 * messages, so a single record carries its per-star and synthesis entries inside it, each as its
 * own length-delimited sub-message. A nested PBArtifactType enum maps two names to the wire values
 * 0 and 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArtifactConf")]
    public partial class PBArtifactConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"absorbXp")]
        public int absorbXp { get; set; }
        /// <summary>
        /// attrBases, attrGrows and attrTypes are three separate repeated fields. Nothing here
        /// keeps their lengths equal, so code that reads them side by side must check each count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"attrBases")]
        public global::System.Collections.Generic.List<int> attrBases { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"attrGrows")]
        public global::System.Collections.Generic.List<int> attrGrows { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"attrTypes")]
        public global::System.Collections.Generic.List<int> attrTypes { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"basePowerScore")]
        public int basePowerScore { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"exclusiveQuality")]
        public int exclusiveQuality { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"flopGuideDifficuty")]
        public global::System.Collections.Generic.List<int> flopGuideDifficuty { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name=@"flopGuideInstance")]
        public global::System.Collections.Generic.List<int> flopGuideInstance { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(11, Name=@"info")]
        public string info { get; set; } = "";
        [global::ProtoBuf.ProtoMember(12, Name=@"makeUpArts")]
        public global::System.Collections.Generic.List<int> makeUpArts { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(13, Name=@"maxLevel")]
        public int maxLevel { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(15, Name=@"passiveSkillId")]
        public int passiveSkillId { get; set; }
        /// <summary>
        /// From field 16 on, the key no longer fits in one byte: powerScoreGrow's key is 16 shifted
        /// left three bits, 128, which is written as 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"powerScoreGrow")]
        public int powerScoreGrow { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"showLevel")]
        public int showLevel { get; set; }
        /// <summary>
        /// Each starConf element is a PBArtifactStarLevelUpConf decoded in wire order, so a list
        /// position follows the order in which the entries were written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"starConf")]
        public global::System.Collections.Generic.List<config.PBArtifactStarLevelUpConf> starConf { get; set; } = new global::System.Collections.Generic.List<config.PBArtifactStarLevelUpConf>();
        [global::ProtoBuf.ProtoMember(20, Name=@"synConf")]
        public global::System.Collections.Generic.List<config.PBArtifactSynthesisConf> synConf { get; set; } = new global::System.Collections.Generic.List<config.PBArtifactSynthesisConf>();
        [global::ProtoBuf.ProtoMember(21, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBArtifactType")]
        public enum PBArtifactType
        {
            /// <summary>
            /// The wire number comes from Value in ProtoEnum, and here it matches the C# constant:
            /// 0 for ArtifactTypeEquip and 3 for ArtifactReproduction.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ArtifactTypeEquip", Value=0)] ArtifactTypeEquip = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"ArtifactReproduction", Value=3)] ArtifactReproduction = 3,
        }

        /// <summary>
        /// Holds fields from the wire that match none of the 21 numbers above, so they survive a
        /// decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
