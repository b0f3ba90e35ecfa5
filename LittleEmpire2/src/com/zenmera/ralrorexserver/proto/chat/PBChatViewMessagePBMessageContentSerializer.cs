/*
 * Connects PBMessageContent, a list of MessagePair entries, to the shared ProtoFields helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage.PBMessageContent for DataModelSerializer.</summary>
    public static class PBChatViewMessagePBMessageContentSerializer
    {
        /// <summary>
        /// A null obj becomes a new content block with an empty data list. A supplied obj is passed
        /// on with whatever entries it already holds.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
