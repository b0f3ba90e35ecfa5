/*
 * Connects PBForwardBattleHallMessage.BattleHallItem to the shared ProtoFields routines via one
 * static Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleHallMessage.BattleHallItem for DataModelSerializer.</summary>
    public static class PBForwardBattleHallMessageBattleHallItemSerializer
    {
        /// <summary>
        /// A null obj becomes a new BattleHallItem with empty strings and zero numbers before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBForwardBattleHallMessage.BattleHallItem Read(global::rpc.PBForwardBattleHallMessage.BattleHallItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleHallMessage.BattleHallItem(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleHallMessage.BattleHallItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
