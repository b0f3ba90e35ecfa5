/*
 * Connects the increment envelope to ProtoFields, creating one on read when the caller passes
 * null.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatIncrementMsgNumMessage for DataModelSerializer.</summary>
    public static class PBChatIncrementMsgNumMessageSerializer
    {
        /// <summary>
        /// The new envelope has null headers and bodies until ProtoFields.Read fills them.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage(), protoReader);
        /// <summary>
        /// Writes the envelope as given. Only Read performs null substitution.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
