/*
 * Forwards a PBWishShopRefreshMessage.PBResponse plus a protobuf-net reader or writer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWishShopRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new empty PBResponse, so ProtoFields.Read never gets null,
        /// and its return value is what the caller receives.
        /// </summary>
        public static global::rpc.PBWishShopRefreshMessage.PBResponse Read(global::rpc.PBWishShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopRefreshMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBWishShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
