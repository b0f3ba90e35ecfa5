/*
 * Connects the field-less PBChatViewMessage container to the shared ProtoFields helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage for DataModelSerializer.</summary>
    public static class PBChatViewMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new empty container, the helper reads into it, and the
        /// helper's result is returned.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
