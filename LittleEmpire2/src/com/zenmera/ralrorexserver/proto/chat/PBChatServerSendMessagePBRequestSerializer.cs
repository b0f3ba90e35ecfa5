/*
 * Routes the server-send request through the common ProtoFields helpers for reading and writing.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatServerSendMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChatServerSendMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj yields a fresh PBRequest whose requestIdSpecified is false until requestId is
        /// assigned. That object is handed to ProtoFields.Read.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage.PBRequest Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage.PBRequest(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
