/*
 * Defines the protobuf-net contract for a hero artifact record: nine wire members holding ids,
 * levels, experience and two integer lists, plus a store for unknown fields. Only xp records
 * whether it was set, through a nullable backing field and its xpSpecified flag. Every other
 * scalar reads as its value, or as zero when absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewHeroArtifact")]
    public partial class PBViewHeroArtifact : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The numbers in ProtoMember, not the property names, identify each field on the wire, so
        /// renumbering breaks existing data. Both attribute lists start empty rather than null, so
        /// callers can add to them without a check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"batStarAttribute")]
        public global::System.Collections.Generic.List<int> batStarAttribute { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"heroId")]
        public long heroId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"starAttribute")]
        public global::System.Collections.Generic.List<int> starAttribute { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name=@"starLevel")]
        public int starLevel { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"userId")]
        public int userId { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"xp")]
        public int xp { get { return _xp ?? default(int); } set { _xp = value; } }
        private int? _xp;
        /// <summary>
        /// Setting the flag to true while xp is unset stores 0, so the member becomes present.
        /// Setting it to false clears it to null. A value that matches the current state changes
        /// nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool xpSpecified { get { return _xp != null; } set { if (value == (_xp == null)) _xp = value ? this.xp : (int?)null; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
