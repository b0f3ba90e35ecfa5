/*
 * Routes PBGetFriendGiftMessage.PBResponse to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetFriendGiftMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetFriendGiftMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first. Otherwise, the supplied instance is
        /// the one ProtoFields.Read receives.
        /// </summary>
        public static global::rpc.PBGetFriendGiftMessage.PBResponse Read(global::rpc.PBGetFriendGiftMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetFriendGiftMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj and protoWriter reach ProtoFields.Write untouched.
        /// </summary>
        public static void Write(global::rpc.PBGetFriendGiftMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
