/*
 * Connects PBForwardBattleJoinMessage.PBResponse to the shared ProtoFields routines with a static
 * Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleJoinMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleJoinMessagePBResponseSerializer
    {
        /// <summary>
        /// Uses the supplied instance if present; a null obj becomes a fresh PBResponse before
        /// reading.
        /// </summary>
        public static global::rpc.PBForwardBattleJoinMessage.PBResponse Read(global::rpc.PBForwardBattleJoinMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleJoinMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj and the writer through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleJoinMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
