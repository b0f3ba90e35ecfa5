/*
 * Gives the tower sweep response type a typed Read and Write pair that both delegate to the shared
 * ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerSweepMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRaidTowerSweepMessagePBResponseSerializer
    {
        /// <summary>
        /// Passing null makes Read start from a fresh PBResponse, so callers need not allocate one
        /// first.
        /// </summary>
        public static global::rpc.PBRaidTowerSweepMessage.PBResponse Read(global::rpc.PBRaidTowerSweepMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerSweepMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded without any null check.
        /// </summary>
        public static void Write(global::rpc.PBRaidTowerSweepMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
