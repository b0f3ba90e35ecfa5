/*
 * Connects PBBuyVipRewardMessage.PBRequest to ProtoFields for field-level reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBuyVipRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBBuyVipRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// The read targets the given instance, or a new PBRequest whose vipLevel starts at 0 when
        /// obj is null.
        /// </summary>
        public static global::rpc.PBBuyVipRewardMessage.PBRequest Read(global::rpc.PBBuyVipRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBuyVipRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBBuyVipRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
