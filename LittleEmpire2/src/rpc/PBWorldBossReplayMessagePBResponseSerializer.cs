/*
 * Passes both directions to the shared ProtoFields helper. The only work done here is supplying a
 * new PBResponse when Read gets none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossReplayMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWorldBossReplayMessagePBResponseSerializer
    {
        /// <summary>
        /// A non-null obj goes to ProtoFields unchanged, and the result is whatever
        /// ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.PBWorldBossReplayMessage.PBResponse Read(global::rpc.PBWorldBossReplayMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossReplayMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on without a null check.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossReplayMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
