/*
 * Routes PBDeleteFriendMessage.PBResponse, which maps no fields, through ProtoFields in both
 * directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBDeleteFriendMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBDeleteFriendMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj gets a fresh empty response; otherwise the caller's instance is passed
        /// through to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBDeleteFriendMessage.PBResponse Read(global::rpc.PBDeleteFriendMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBDeleteFriendMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBDeleteFriendMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
