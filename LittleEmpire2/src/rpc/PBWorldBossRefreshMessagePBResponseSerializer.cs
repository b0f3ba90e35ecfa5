/*
 * Passes a PBWorldBossRefreshMessage.PBResponse and a protobuf-net reader or writer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWorldBossRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse whose two lists start empty and whose bossKillerName
        /// is an empty string.
        /// </summary>
        public static global::rpc.PBWorldBossRefreshMessage.PBResponse Read(global::rpc.PBWorldBossRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write does no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
