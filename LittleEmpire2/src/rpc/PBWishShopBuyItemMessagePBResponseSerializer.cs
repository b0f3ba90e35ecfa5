/*
 * Hands a response type with no declared fields to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopBuyItemMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWishShopBuyItemMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a new response when obj is null, so ProtoFields.Read always gets a target.
        /// </summary>
        public static global::rpc.PBWishShopBuyItemMessage.PBResponse Read(global::rpc.PBWishShopBuyItemMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopBuyItemMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, null included.
        /// </summary>
        public static void Write(global::rpc.PBWishShopBuyItemMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
