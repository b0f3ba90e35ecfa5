/*
 * Connects PBChatEnterChatMessage.PBRequest to the shared ProtoFields helpers, supplying a new
 * instance on read when the caller passes none.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatEnterChatMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChatEnterChatMessagePBRequestSerializer
    {
        /// <summary>
        /// With obj null, a new PBRequest is created first. Either way, the method returns what
        /// ProtoFields.Read gives back.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBRequest Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes the request body and writer straight on. No null check is made here.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
