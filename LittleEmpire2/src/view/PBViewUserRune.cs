/*
 * Protobuf contract pairing a runeGid with its quality, both plain ints, plus storage for
 * undeclared fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserRune")]
    public partial class PBViewUserRune : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"runeGid")]
        public int runeGid { get; set; }

        /// <summary>
        /// protobuf-net's Extensible helper fills this only when it is called with createIfMissing
        /// true; otherwise it can stay null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
