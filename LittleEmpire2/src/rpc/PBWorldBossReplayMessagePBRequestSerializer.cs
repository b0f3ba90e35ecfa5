/*
 * Passes a PBWorldBossReplayMessage.PBRequest and a protobuf-net reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossReplayMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWorldBossReplayMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest with gid 0, so ProtoFields.Read always has a
        /// target, and its result is returned.
        /// </summary>
        public static global::rpc.PBWorldBossReplayMessage.PBRequest Read(global::rpc.PBWorldBossReplayMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossReplayMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWorldBossReplayMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
