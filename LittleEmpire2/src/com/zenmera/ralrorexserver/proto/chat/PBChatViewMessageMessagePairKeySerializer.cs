/*
 * Converts the MessagePairKey enum to and from a plain Int32 value.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage.MessagePairKey for DataModelSerializer.</summary>
    public static class PBChatViewMessageMessagePairKeySerializer
    {
        /// <summary>
        /// Ignores obj and casts whatever Int32 is read. Since the enum has no named members, every
        /// key arrives as a bare number.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePairKey Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePairKey obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePairKey)protoReader.ReadInt32();
        /// <summary>
        /// Only the value is written; no field number is emitted here.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePairKey obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
