/*
 * Passes a PBWorldBossRefreshMessage.PBRequest and a protobuf-net reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWorldBossRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, which declares no fields, before
        /// ProtoFields.Read is called, and its result is returned.
        /// </summary>
        public static global::rpc.PBWorldBossRefreshMessage.PBRequest Read(global::rpc.PBWorldBossRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossRefreshMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWorldBossRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
