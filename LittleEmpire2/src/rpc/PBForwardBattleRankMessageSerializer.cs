/*
 * Routes the PBForwardBattleRankMessage envelope through the shared ProtoFields routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleRankMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleRankMessageSerializer
    {
        /// <summary>
        /// A new envelope stands in for a null obj, so the read never starts from null.
        /// </summary>
        public static global::rpc.PBForwardBattleRankMessage Read(global::rpc.PBForwardBattleRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleRankMessage(), protoReader);
        /// <summary>
        /// Write forwards its arguments as given.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
