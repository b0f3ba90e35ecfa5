/*
 * Carries the outer message through ProtoFields; its request and response bodies have serializer
 * classes of their own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopBuyItemMessage for DataModelSerializer.</summary>
    public static class PBWishShopBuyItemMessageSerializer
    {
        /// <summary>
        /// Returns the read result, which is a newly created message when obj is null.
        /// </summary>
        public static global::rpc.PBWishShopBuyItemMessage Read(global::rpc.PBWishShopBuyItemMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopBuyItemMessage(), protoReader);
        public static void Write(global::rpc.PBWishShopBuyItemMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
