/*
 * Moves the outer message through the shared ProtoFields calls; its nested bodies use their own
 * serializer classes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopGetRewardMessage for DataModelSerializer.</summary>
    public static class PBWishShopGetRewardMessageSerializer
    {
        public static global::rpc.PBWishShopGetRewardMessage Read(global::rpc.PBWishShopGetRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopGetRewardMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged; only Read substitutes a new instance for null.
        /// </summary>
        public static void Write(global::rpc.PBWishShopGetRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
