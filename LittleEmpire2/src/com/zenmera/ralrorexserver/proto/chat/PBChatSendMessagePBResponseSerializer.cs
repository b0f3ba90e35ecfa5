/*
 * Routes the send-message response, a type with no declared fields, through the common ProtoFields
 * helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatSendMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChatSendMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a new empty PBResponse is read into instead. The helper's result is
        /// returned.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBResponse Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBResponse(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
