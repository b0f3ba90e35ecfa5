/*
 * Connects PBForwardBattleHallMessage.PBResponse to the shared ProtoFields routines via a static
 * Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleHallMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleHallMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse whose hall list starts empty.
        /// </summary>
        public static global::rpc.PBForwardBattleHallMessage.PBResponse Read(global::rpc.PBForwardBattleHallMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleHallMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj and the writer straight through to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleHallMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
