/*
 * Connects PBChatExitChatMessage.PBResponse to ProtoFields, adding only a null guard to the read
 * path.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatExitChatMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChatExitChatMessagePBResponseSerializer
    {
        /// <summary>
        /// A caller may pass null to get a freshly created PBResponse filled by ProtoFields.Read.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBResponse Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards directly to ProtoFields.Write. Only Read creates an instance.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
