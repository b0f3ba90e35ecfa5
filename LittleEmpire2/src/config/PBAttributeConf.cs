/*
 * Holds an attribute entry as a protobuf-net message of three strings and three ints, fields 1 to
 * 6. The strings start empty, so a record that lacks attr, icon or nameId still yields non-null
 * text.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAttributeConf")]
    public partial class PBAttributeConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"attr")]
        public string attr { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"nameId")]
        public string nameId { get; set; } = "";
        /// <summary>
        /// showDetail and specialShow are ints rather than bools, so any integer decodes unchanged;
        /// a zero value is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"showDetail")]
        public int showDetail { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"specialShow")]
        public int specialShow { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
