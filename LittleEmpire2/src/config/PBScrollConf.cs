/*
 * Describes one scroll item as a protobuf-net message: gid, icon, name and info text, quality,
 * display level, getType, two flop-guide int lists and a synthesis recipe. The recipe is a
 * synthesisArt value plus a list of nested PBScrollConfSynthesisConf entries, each pairing a
 * material gid with a count. Every list starts empty, and every plain scalar reads 0 or "" when
 * absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBScrollConf")]
    public partial class PBScrollConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// flopGuideDifficuty and flopGuideInstance are separate int lists; nothing keeps them the
        /// same length, so reading them as pairs by index needs a bounds check on both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"flopGuideDifficuty")]
        public global::System.Collections.Generic.List<int> flopGuideDifficuty { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"flopGuideInstance")]
        public global::System.Collections.Generic.List<int> flopGuideInstance { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"getType")]
        public int getType { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"info")]
        public string info { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"showLv")]
        public int showLv { get; set; }
        /// <summary>
        /// synthesisArt is a single int kept apart from the material list, and it reads 0 when
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"synthesisArt")]
        public int synthesisArt { get; set; }
        /// <summary>
        /// A list, not a dictionary: duplicate gids stay as separate entries, and looking a
        /// material up by gid means scanning the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"synthesisMaterialMap")]
        public global::System.Collections.Generic.List<config.PBScrollConf.PBScrollConfSynthesisConf> synthesisMaterialMap { get; set; } = new global::System.Collections.Generic.List<config.PBScrollConf.PBScrollConfSynthesisConf>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBScrollConfSynthesisConf")]
        public partial class PBScrollConfSynthesisConf : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// count and gid default to 0; an entry sent with neither still appears in the list as
            /// a 0/0 pair.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"count")]
            public int count { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
            public int gid { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Holds scroll fields read from the wire that no ProtoMember above claims, so a read
        /// followed by a write carries them through.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
