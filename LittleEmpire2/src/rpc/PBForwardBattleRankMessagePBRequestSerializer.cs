/*
 * Connects PBForwardBattleRankMessage.PBRequest to the shared ProtoFields routines with a static
 * Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleRankMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so ProtoFields.Read always gets an instance.
        /// </summary>
        public static global::rpc.PBForwardBattleRankMessage.PBRequest Read(global::rpc.PBForwardBattleRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleRankMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj and the writer through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
