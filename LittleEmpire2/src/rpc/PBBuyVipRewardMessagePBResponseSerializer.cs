/*
 * Connects PBBuyVipRewardMessage.PBResponse to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBuyVipRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBBuyVipRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, the new PBResponse that receives the read already has an empty reward
        /// list.
        /// </summary>
        public static global::rpc.PBBuyVipRewardMessage.PBResponse Read(global::rpc.PBBuyVipRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBuyVipRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged, with no null check here.
        /// </summary>
        public static void Write(global::rpc.PBBuyVipRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
