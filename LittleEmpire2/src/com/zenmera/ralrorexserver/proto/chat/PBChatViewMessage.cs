/*
 * Defines the protobuf-net contracts for a chat message as it is viewed. PBMessage carries an id,
 * text, a send time, room and type codes, and two PBMessageContent blocks for sender data and
 * other data. Each content block is a list of MessagePair entries, and each entry pairs an int key
 * with value slots of several kinds. The outer PBChatViewMessage has no fields and serves as a
 * container for these nested types and four enums, three of which declare no named values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.zenmera.ralrorexserver.proto.chat
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChatViewMessage")]
    public partial class PBChatViewMessage : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// It has no named members, so any int cast to it is kept as is.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ChatGameEventType")]
        public enum ChatGameEventType
        {
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessagePair")]
        public partial class MessagePair : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Every value slot exists on every pair. The key is a plain int, not the
            /// MessagePairKey enum.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"byteValue")]
            public byte[] byteValue { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"key")]
            public int key { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"valueInt")]
            public int valueInt { get; set; }
            /// <summary>
            /// Starts as an empty list rather than null, so callers can add to it without a null
            /// check. byteValue has no initializer and starts null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"valueIntArray")]
            public global::System.Collections.Generic.List<int> valueIntArray { get; set; } = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(5, Name=@"valueLong")]
            public long valueLong { get; set; }
            /// <summary>
            /// Initialised to an empty string, so a fresh pair never reports null here unless null
            /// is assigned.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"valueString")]
            public string valueString { get; set; } = "";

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
            /// <summary>
            /// Fields 1 to 7 are numbered in alphabetical order of their names. Any new field needs
            /// an unused number to stay compatible.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"id")]
            public long id { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"message")]
            public string message { get; set; } = "";
            [global::ProtoBuf.ProtoMember(3, Name=@"otherData")]
            public com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent otherData { get; set; }
            /// <summary>
            /// Held as a raw int, so it is compared with RoomType by casting; for example,
            /// (int)RoomType.ALLIANCE is 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"roomType")]
            public int roomType { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"sendTime")]
            public long sendTime { get; set; }
            /// <summary>
            /// Has the same PBMessageContent shape as otherData, and both start null on a new
            /// message.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"senderData")]
            public com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent senderData { get; set; }
            [global::ProtoBuf.ProtoMember(7, Name=@"type")]
            public int type { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMessageContent")]
        public partial class PBMessageContent : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Repeated field. A new object starts with an empty list, and each MessagePair read is
            /// appended to it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"data")]
            public global::System.Collections.Generic.List<com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair> data { get; set; } = new global::System.Collections.Generic.List<com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// (RoomType)0 is WORLD, so a roomType left at its default of 0 casts to WORLD.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"RoomType")]
        public enum RoomType
        {
            [global::ProtoBuf.ProtoEnum(Name=@"WORLD", Value=0)] WORLD = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE", Value=1)] ALLIANCE = 1,
        }

        /// <summary>
        /// Extension storage for unknown fields on the outer type, which declares no fields of its
        /// own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
