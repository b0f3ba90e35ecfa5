/*
 * Connects PBForwardBattleJoinMessage.PBRequest to the shared ProtoFields routines with a static
 * Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleJoinMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleJoinMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so ProtoFields.Read always gets an instance
        /// to work on.
        /// </summary>
        public static global::rpc.PBForwardBattleJoinMessage.PBRequest Read(global::rpc.PBForwardBattleJoinMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleJoinMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj and the writer through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleJoinMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
