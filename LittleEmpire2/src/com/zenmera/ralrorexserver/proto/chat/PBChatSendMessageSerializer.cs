/*
 * Connects the send-message envelope to the shared ProtoFields read and write helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatSendMessage for DataModelSerializer.</summary>
    public static class PBChatSendMessageSerializer
    {
        /// <summary>
        /// A missing obj is replaced by a new envelope whose four members all start null, and
        /// ProtoFields.Read then populates it.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
