/*
 * Declares the protobuf-net message for a red envelope sent to a player: its id, a mojo count, the
 * sender's name and a wishes value. An extension object holds any undeclared fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewRedEnvelopForPlayer")]
    public partial class PBViewRedEnvelopForPlayer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// id is 64-bit, while mojoCount and wishes are 32-bit ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"mojoCount")]
        public int mojoCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"senderName")]
        public string senderName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"wishes")]
        public int wishes { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
