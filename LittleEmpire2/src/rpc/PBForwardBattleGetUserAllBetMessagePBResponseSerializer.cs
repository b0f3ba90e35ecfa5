/*
 * Connects PBForwardBattleGetUserAllBetMessage.PBResponse to the shared ProtoFields routines with
 * a static Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleGetUserAllBetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleGetUserAllBetMessagePBResponseSerializer
    {
        /// <summary>
        /// The caller's instance is passed on when given; a null obj becomes a new PBResponse with
        /// an empty bets list.
        /// </summary>
        public static global::rpc.PBForwardBattleGetUserAllBetMessage.PBResponse Read(global::rpc.PBForwardBattleGetUserAllBetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleGetUserAllBetMessage.PBResponse(), protoReader);
        /// <summary>
        /// Hands obj and the writer straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleGetUserAllBetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
