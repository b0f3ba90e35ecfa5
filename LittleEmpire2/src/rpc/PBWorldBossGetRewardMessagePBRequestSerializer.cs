/*
 * Passes a PBWorldBossGetRewardMessage.PBRequest and a protobuf-net reader or writer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossGetRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWorldBossGetRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest whose gid, index and type are 0, and that
        /// instance is what ProtoFields.Read receives.
        /// </summary>
        public static global::rpc.PBWorldBossGetRewardMessage.PBRequest Read(global::rpc.PBWorldBossGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossGetRewardMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWorldBossGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
