/*
 * Connects the whole enter-chat envelope to the ProtoFields helpers, with a null guard on read
 * only.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatEnterChatMessage for DataModelSerializer.</summary>
    public static class PBChatEnterChatMessageSerializer
    {
        /// <summary>
        /// When obj is null, a new envelope is created, with its headers and bodies null until the
        /// read fills them.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage(), protoReader);
        /// <summary>
        /// Forwards the envelope and writer directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
