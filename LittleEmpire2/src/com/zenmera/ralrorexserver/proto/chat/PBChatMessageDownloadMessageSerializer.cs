/*
 * Connects the outer download-message wrapper to the ProtoFields read and write helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatMessageDownloadMessage for DataModelSerializer.</summary>
    public static class PBChatMessageDownloadMessageSerializer
    {
        /// <summary>
        /// Reads into obj when one is given, and otherwise into a new empty wrapper. Returns what
        /// ProtoFields.Read gives back.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage(), protoReader);
        /// <summary>
        /// Unlike Read, obj goes to the helper as passed.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
