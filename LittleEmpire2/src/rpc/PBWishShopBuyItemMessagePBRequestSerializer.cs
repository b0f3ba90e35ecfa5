/*
 * Hands the request body, a single integer list, to the shared ProtoFields read and write helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopBuyItemMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWishShopBuyItemMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request with an empty list before reading; use the
        /// returned object, not obj.
        /// </summary>
        public static global::rpc.PBWishShopBuyItemMessage.PBRequest Read(global::rpc.PBWishShopBuyItemMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopBuyItemMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWishShopBuyItemMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
