/*
 * Routes a whole PBWorldBossRankMessage through ProtoFields for reading or writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossRankMessage for DataModelSerializer.</summary>
    public static class PBWorldBossRankMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new outer message; ProtoFields.Read's return value goes back
        /// to the caller.
        /// </summary>
        public static global::rpc.PBWorldBossRankMessage Read(global::rpc.PBWorldBossRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossRankMessage(), protoReader);
        public static void Write(global::rpc.PBWorldBossRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
