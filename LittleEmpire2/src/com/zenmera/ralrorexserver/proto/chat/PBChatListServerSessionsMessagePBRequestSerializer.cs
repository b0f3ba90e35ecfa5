/*
 * Connects PBChatListServerSessionsMessage.PBRequest to the shared ProtoFields helpers, creating
 * an instance on read when given null.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatListServerSessionsMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChatListServerSessionsMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null, a new PBRequest is created so ProtoFields.Read is never handed null. Its
        /// result is returned.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBRequest Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBRequest(), protoReader);
        /// <summary>
        /// The request body and writer go straight to ProtoFields.Write. No null handling is done
        /// here.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
