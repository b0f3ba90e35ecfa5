/*
 * Routes the PBForwardBattleHallMessage envelope through the shared ProtoFields routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleHallMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleHallMessageSerializer
    {
        /// <summary>
        /// The ?? fallback supplies a new envelope when obj is null, so ProtoFields.Read gets an
        /// instance.
        /// </summary>
        public static global::rpc.PBForwardBattleHallMessage Read(global::rpc.PBForwardBattleHallMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleHallMessage(), protoReader);
        /// <summary>
        /// Write forwards its arguments unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleHallMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
