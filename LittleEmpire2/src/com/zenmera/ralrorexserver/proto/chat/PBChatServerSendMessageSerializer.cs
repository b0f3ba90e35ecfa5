/*
 * Connects the server-send envelope to the shared ProtoFields read and write helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatServerSendMessage for DataModelSerializer.</summary>
    public static class PBChatServerSendMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope with commonRequest and request both null before
        /// reading. The helper's return value is passed back.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
