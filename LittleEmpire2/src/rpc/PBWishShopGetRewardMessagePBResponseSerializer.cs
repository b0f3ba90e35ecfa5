/*
 * Passes the response body, a list of reward records, to the shared ProtoFields read and write
 * helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopGetRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWishShopGetRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// On a null obj, reading starts from a new response whose reward list is empty, not null.
        /// </summary>
        public static global::rpc.PBWishShopGetRewardMessage.PBResponse Read(global::rpc.PBWishShopGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopGetRewardMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBWishShopGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
