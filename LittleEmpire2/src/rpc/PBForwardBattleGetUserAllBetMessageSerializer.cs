/*
 * Routes the PBForwardBattleGetUserAllBetMessage envelope through the shared ProtoFields read and
 * write routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleGetUserAllBetMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleGetUserAllBetMessageSerializer
    {
        /// <summary>
        /// Null obj is replaced by a new envelope, so ProtoFields.Read is never handed null.
        /// </summary>
        public static global::rpc.PBForwardBattleGetUserAllBetMessage Read(global::rpc.PBForwardBattleGetUserAllBetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleGetUserAllBetMessage(), protoReader);
        /// <summary>
        /// Write forwards both arguments unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleGetUserAllBetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
