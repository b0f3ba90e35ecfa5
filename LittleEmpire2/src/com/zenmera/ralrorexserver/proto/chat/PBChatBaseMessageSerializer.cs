/*
 * Routes PBChatBaseMessage through the reflective ProtoFields routines, so its fields need no code
 * of their own here.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatBaseMessage for DataModelSerializer.</summary>
    public static class PBChatBaseMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new message. A non-null one is filled in place and returned,
        /// so incoming fields merge into it.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage(), protoReader);
        /// <summary>
        /// obj must not be null, since ProtoFields.Write calls its GetType.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
