/*
 * Flat protobuf-net record of ten fields, tagged 1 to 10 in alphabetical order of names, mixing
 * strings, one float and ints. No field refers to another message type, so it decodes without any
 * nested schema.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGemConf")]
    public partial class PBGemConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"ability")]
        public string ability { get; set; } = "";
        /// <summary>
        /// Written as a fixed 32-bit float, so a value with more precision than float can hold is
        /// rounded when it is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"abilityValue")]
        public float abilityValue { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"description")]
        public string description { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"equipLevel")]
        public int equipLevel { get; set; }
        /// <summary>
        /// Tag 5; like the other ints here, 0 is both the default and the value read when the field
        /// is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"powerRank")]
        public int powerRank { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"type")]
        public int type { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
