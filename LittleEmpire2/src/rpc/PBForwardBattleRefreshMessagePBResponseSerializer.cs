/*
 * Connects PBForwardBattleRefreshMessage.PBResponse to the shared ProtoFields routines through a
 * static Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// Reuses the caller's instance when supplied; a null obj becomes a fresh PBResponse before
        /// reading.
        /// </summary>
        public static global::rpc.PBForwardBattleRefreshMessage.PBResponse Read(global::rpc.PBForwardBattleRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
