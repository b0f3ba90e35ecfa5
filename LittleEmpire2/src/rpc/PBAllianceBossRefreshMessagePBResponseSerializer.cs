/*
 * Reads and writes PBAllianceBossRefreshMessage.PBResponse, the boss state and rank payload,
 * through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceBossRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a new PBResponse with empty lists and an empty name is built before
        /// the helper reads into it.
        /// </summary>
        public static global::rpc.PBAllianceBossRefreshMessage.PBResponse Read(global::rpc.PBAllianceBossRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
