/*
 * Connects the PBBuyVipRewardMessage envelope to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBuyVipRewardMessage for DataModelSerializer.</summary>
    public static class PBBuyVipRewardMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBBuyVipRewardMessage, so the read always has a target.
        /// </summary>
        public static global::rpc.PBBuyVipRewardMessage Read(global::rpc.PBBuyVipRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBuyVipRewardMessage(), protoReader);
        /// <summary>
        /// The envelope reaches ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBBuyVipRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
