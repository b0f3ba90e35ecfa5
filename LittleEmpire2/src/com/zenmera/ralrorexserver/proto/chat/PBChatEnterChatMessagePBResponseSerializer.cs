/*
 * Connects PBChatEnterChatMessage.PBResponse to ProtoFields. The read path creates an instance
 * when given null, and the write path forwards as is.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatEnterChatMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChatEnterChatMessagePBResponseSerializer
    {
        /// <summary>
        /// A new PBResponse starts with both message lists empty, so reading into it begins from
        /// zero entries.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBResponse Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBResponse(), protoReader);
        /// <summary>
        /// The object is handed to ProtoFields.Write unchanged. Unlike Read, null is not replaced.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
