/*
 * Passes a PBWorldBossGetRewardMessage.PBResponse and a protobuf-net reader or writer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossGetRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWorldBossGetRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// The ?? operator substitutes a new PBResponse for null, so ProtoFields.Read never gets a
        /// null target.
        /// </summary>
        public static global::rpc.PBWorldBossGetRewardMessage.PBResponse Read(global::rpc.PBWorldBossGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossGetRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, null included.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
