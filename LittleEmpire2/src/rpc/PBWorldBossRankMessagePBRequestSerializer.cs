/*
 * Passes a PBWorldBossRankMessage.PBRequest and a protobuf-net reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWorldBossRankMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new, field-less PBRequest, so ProtoFields.Read always has an
        /// instance to fill, and its result is returned.
        /// </summary>
        public static global::rpc.PBWorldBossRankMessage.PBRequest Read(global::rpc.PBWorldBossRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossRankMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWorldBossRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
