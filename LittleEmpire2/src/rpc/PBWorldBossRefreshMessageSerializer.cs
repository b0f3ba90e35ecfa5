/*
 * Routes a whole PBWorldBossRefreshMessage through ProtoFields for reading or writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossRefreshMessage for DataModelSerializer.</summary>
    public static class PBWorldBossRefreshMessageSerializer
    {
        /// <summary>
        /// With a null obj, the read goes into a new outer message; otherwise the given one is
        /// used, and ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBWorldBossRefreshMessage Read(global::rpc.PBWorldBossRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossRefreshMessage(), protoReader);
        public static void Write(global::rpc.PBWorldBossRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
