/*
 * Connects PBForwardBattleHallMessage.PBRequest to the shared ProtoFields routines via a static
 * Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleHallMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleHallMessagePBRequestSerializer
    {
        /// <summary>
        /// Uses the caller's instance when given, otherwise a new PBRequest, so reading never
        /// starts from null.
        /// </summary>
        public static global::rpc.PBForwardBattleHallMessage.PBRequest Read(global::rpc.PBForwardBattleHallMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleHallMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleHallMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
