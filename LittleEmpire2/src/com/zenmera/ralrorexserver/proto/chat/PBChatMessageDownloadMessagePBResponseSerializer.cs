/*
 * Connects the download-message response type to the shared ProtoFields helpers, which read and
 * write its fields.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatMessageDownloadMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChatMessageDownloadMessagePBResponseSerializer
    {
        /// <summary>
        /// If obj is null, a new PBResponse is built first, so the helper never receives null. Its
        /// result is returned unchanged.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBResponse Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBResponse(), protoReader);
        /// <summary>
        /// Unlike Read, Write passes obj on as given, null included.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
