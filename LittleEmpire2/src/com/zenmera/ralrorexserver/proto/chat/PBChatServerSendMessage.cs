/*
 * Defines the protobuf-net contract for a chat message pushed by the server. It is an envelope
 * with a common request at field 1 and a typed request at field 2, and it has no response part.
 * The request holds one PBMessage and a requestId whose presence is tracked apart from its value,
 * so an explicit 0 can be told from an absent id.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.zenmera.ralrorexserver.proto.chat
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChatServerSendMessage")]
    public partial class PBChatServerSendMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"request")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage.PBRequest request { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"message")]
            public com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage message { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"requestId")]
            public long requestId { get { return _requestId ?? default(long); } set { _requestId = value; } }
            private long? _requestId;
            [global::System.Xml.Serialization.XmlIgnore]
            public bool requestIdSpecified { get { return _requestId != null; } set { if (value == (_requestId == null)) _requestId = value ? this.requestId : (long?)null; } }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
