/*
 * Bridges PBEnlargeFriendMessage.PBResponse and a protobuf stream, with ProtoFields doing the
 * work.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeFriendMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEnlargeFriendMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a PBResponse when obj is null, so ProtoFields.Read never sees null, and returns
        /// what it yields.
        /// </summary>
        public static global::rpc.PBEnlargeFriendMessage.PBResponse Read(global::rpc.PBEnlargeFriendMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeFriendMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as given; a null is not replaced here.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeFriendMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
