#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.zenmera.ralrorexserver.proto.chat
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChatEnterChatMessage")]
    public partial class PBChatEnterChatMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reference members such as this one are not initialised. They stay null unless set or
        /// read from the wire, so check them before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponse commonResponse { get; set; }
        /// <summary>
        /// The request type is looked up through the nested PBRequest, not a shared class. Each
        /// envelope therefore has its own request and response types, even when they are identical.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// PBRequest declares no members. Any field received for it lands only in this
            /// extension object.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both lists are created at construction, so they are never null on a new instance.
            /// Repeated entries read from the wire are added to them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"allianceMsg")]
            public global::System.Collections.Generic.List<com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage> allianceMsg { get; set; } = new global::System.Collections.Generic.List<com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage>();
            /// <summary>
            /// message is a separate field from allianceMsg, at tag 2. The two lists share an
            /// element type but are kept apart on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"message")]
            public global::System.Collections.Generic.List<com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage> message { get; set; } = new global::System.Collections.Generic.List<com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The envelope has its own extension slot, separate from those of its nested types.
        /// Unknown fields at this level are stored here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
