/*
 * Routes a whole PBWorldBossGetRewardMessage through ProtoFields for reading or writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossGetRewardMessage for DataModelSerializer.</summary>
    public static class PBWorldBossGetRewardMessageSerializer
    {
        /// <summary>
        /// With a null obj, the read fills a new outer message; otherwise the caller's instance is
        /// passed in, and ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBWorldBossGetRewardMessage Read(global::rpc.PBWorldBossGetRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossGetRewardMessage(), protoReader);
        public static void Write(global::rpc.PBWorldBossGetRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
