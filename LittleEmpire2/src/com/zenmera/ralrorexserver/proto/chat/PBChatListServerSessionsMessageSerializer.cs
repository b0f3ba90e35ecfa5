/*
 * Connects the server-session listing envelope to ProtoFields, creating a new instance on read
 * when obj is null.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatListServerSessionsMessage for DataModelSerializer.</summary>
    public static class PBChatListServerSessionsMessageSerializer
    {
        /// <summary>
        /// The created envelope starts with all four members null until ProtoFields.Read assigns
        /// them.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage(), protoReader);
        /// <summary>
        /// Forwards the envelope directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
