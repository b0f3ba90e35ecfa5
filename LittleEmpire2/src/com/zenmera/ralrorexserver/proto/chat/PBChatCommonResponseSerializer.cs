/*
 * Connects PBChatCommonResponse to ProtoFields, creating a new instance on read when the caller
 * supplies none.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatCommonResponse for DataModelSerializer.</summary>
    public static class PBChatCommonResponseSerializer
    {
        /// <summary>
        /// The null coalescing means a caller may pass null and still get a filled
        /// PBChatCommonResponse back from ProtoFields.Read.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponse Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponse(), protoReader);
        /// <summary>
        /// Forwards unchanged to ProtoFields.Write. Read is the only side with a null check.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
