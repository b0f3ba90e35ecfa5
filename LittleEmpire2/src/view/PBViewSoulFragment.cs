/*
 * Maps a count and a gid to protobuf tags 1 and 2 of PBViewSoulFragment; both are plain ints, so 0
 * and absent look the same.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewSoulFragment")]
    public partial class PBViewSoulFragment : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }

        /// <summary>
        /// Created lazily by protobuf-net to hold fields with tags other than 1 and 2.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
