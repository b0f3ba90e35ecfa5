/*
 * Connects PBForwardBattleRankMessage.PBResponse to the shared ProtoFields routines with a static
 * Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleRankMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse with an empty items list and zeroed ints.
        /// </summary>
        public static global::rpc.PBForwardBattleRankMessage.PBResponse Read(global::rpc.PBForwardBattleRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleRankMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj and the writer through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
