/*
 * Converts the MessageType enum to and from a plain Int32 value.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage.MessageType for DataModelSerializer.</summary>
    public static class PBChatViewMessageMessageTypeSerializer
    {
        /// <summary>
        /// The incoming obj is unused, and the Int32 read is cast directly with no range check.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessageType Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessageType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessageType)protoReader.ReadInt32();
        /// <summary>
        /// Casts to int and writes only the value.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessageType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
