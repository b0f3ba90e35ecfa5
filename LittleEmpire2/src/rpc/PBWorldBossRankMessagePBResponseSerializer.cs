/*
 * Passes a PBWorldBossRankMessage.PBResponse and a protobuf-net reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWorldBossRankMessagePBResponseSerializer
    {
        /// <summary>
        /// The ?? operator turns a null obj into a new PBResponse before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBWorldBossRankMessage.PBResponse Read(global::rpc.PBWorldBossRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossRankMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed through unchanged, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
