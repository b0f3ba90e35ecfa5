/*
 * Passes a request type that declares no fields to the shared ProtoFields read and write helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopGetRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWishShopGetRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, an empty new request becomes the read target, and the ProtoFields.Read
        /// result is returned.
        /// </summary>
        public static global::rpc.PBWishShopGetRewardMessage.PBRequest Read(global::rpc.PBWishShopGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopGetRewardMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWishShopGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
