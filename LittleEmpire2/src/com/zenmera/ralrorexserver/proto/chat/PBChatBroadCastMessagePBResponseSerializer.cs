/*
 * Routes PBChatBroadCastMessage.PBResponse, which is tag 4 of its parent, through the shared
 * ProtoFields routines.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatBroadCastMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChatBroadCastMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a PBResponse when obj is null and otherwise fills the given one. It reads fields
        /// until the reader's current sub-item or stream ends.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBResponse Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBResponse(), protoReader);
        /// <summary>
        /// Requires a non-null obj, because ProtoFields.Write calls its GetType. It emits the
        /// declared fields, then any kept extension data.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
