/*
 * Protobuf contract for a user's contact details: email, phone and qq strings, int status codes,
 * nameStatus and trueName, each bound to a fixed field number.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserMobileBundle")]
    public partial class PBViewUserMobileBundle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field numbers are the wire tags, so changing one makes stored or received data land in a
        /// different member. String members start as "", so a new instance hands out "" rather than
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"email")]
        public string email { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"emaileStatus")]
        public int emaileStatus { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"nameStatus")]
        public int nameStatus { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"phone")]
        public string phone { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"phoneStatus")]
        public int phoneStatus { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"qq")]
        public string qq { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"qqStatus")]
        public int qqStatus { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"trueName")]
        public string trueName { get; set; } = "";

        /// <summary>
        /// protobuf-net's Extensible helper creates this lazily, only when createIfMissing is true,
        /// to keep fields this contract does not declare; it is reachable only through an
        /// IExtensible cast.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
