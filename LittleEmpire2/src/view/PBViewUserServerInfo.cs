/*
 * Protobuf contract naming a user and a server: email and userName strings with an int
 * serverIdInt.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserServerInfo")]
    public partial class PBViewUserServerInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both strings start as "" and serverIdInt as 0, so an unfilled instance reads as empty
        /// values rather than null. Keep tags 1 to 3 fixed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"email")]
        public string email { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"serverIdInt")]
        public int serverIdInt { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"userName")]
        public string userName { get; set; } = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
