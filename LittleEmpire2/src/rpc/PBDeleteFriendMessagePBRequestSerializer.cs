/*
 * Routes PBDeleteFriendMessage.PBRequest and its friendId through ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBDeleteFriendMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBDeleteFriendMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request with friendId 0 before the read.
        /// </summary>
        public static global::rpc.PBDeleteFriendMessage.PBRequest Read(global::rpc.PBDeleteFriendMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBDeleteFriendMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBDeleteFriendMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
