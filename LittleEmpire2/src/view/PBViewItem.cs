/*
 * Declares an item record as six plain wire members numbered 1 to 6: five ints and a long id. None
 * tracks presence, so every unset member reads as zero, and unknown fields go to the extension
 * store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewItem")]
    public partial class PBViewItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"active")]
        public int active { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// id is the only 64-bit member; the rest are 32-bit ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"leftTime")]
        public int leftTime { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"order")]
        public int order { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
