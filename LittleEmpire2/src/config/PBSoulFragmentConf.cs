/*
 * Carries one soul-fragment record as a protobuf-net contract: integer members such as bornStar,
 * getType, gid, quality, recruitCost, recruitHeroId and showType, the strings icon and nameId, and
 * a repeated flopGuideInstance list. All scalars are plain properties, so missing numbers read as
 * 0, and the strings and list start out empty rather than null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSoulFragmentConf")]
    public partial class PBSoulFragmentConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"bornStar")]
        public int bornStar { get; set; }
        /// <summary>
        /// This repeated int field has no Specified flag, so an empty list is how absence shows.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"flopGuideInstance")]
        public global::System.Collections.Generic.List<int> flopGuideInstance { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"getType")]
        public int getType { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"recruitCost")]
        public int recruitCost { get; set; }
        /// <summary>
        /// A plain int with no Specified flag, so a 0 here means either no value or an explicit
        /// zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"recruitHeroId")]
        public int recruitHeroId { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"showType")]
        public int showType { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
