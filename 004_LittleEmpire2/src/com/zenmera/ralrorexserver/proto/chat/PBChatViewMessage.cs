#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.zenmera.ralrorexserver.proto.chat
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChatViewMessage")]
    public partial class PBChatViewMessage : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoContract(Name=@"ChatGameEventType")]
        public enum ChatGameEventType
        {
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessagePair")]
        public partial class MessagePair : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name=@"MessagePairKey")]
        public enum MessagePairKey
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"MessageType")]
        public enum MessageType
        {
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMessage")]
        public partial class PBMessage : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMessageContent")]
        public partial class PBMessageContent : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name=@"RoomType")]
        public enum RoomType
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
