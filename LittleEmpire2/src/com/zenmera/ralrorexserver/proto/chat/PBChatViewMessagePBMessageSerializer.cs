/*
 * Connects the viewed chat message, PBMessage, to the shared ProtoFields helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage.PBMessage for DataModelSerializer.</summary>
    public static class PBChatViewMessagePBMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new message before ProtoFields.Read runs. The new message
        /// has empty text, zero ids, times and codes, and null content blocks.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
