/*
 * Converts the ChatGameEventType enum to and from its raw 32-bit integer on the wire.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage.ChatGameEventType for DataModelSerializer.</summary>
    public static class PBChatViewMessageChatGameEventTypeSerializer
    {
        /// <summary>
        /// The obj argument is ignored. The next Int32 is read and cast, so an unnamed value such
        /// as 5 comes back as (ChatGameEventType)5.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.ChatGameEventType Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.ChatGameEventType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.ChatGameEventType)protoReader.ReadInt32();
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.ChatGameEventType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
