/*
 * Exposes static Read and Write for PBViewForwardBattleOpponent by delegating to the shared
 * ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewForwardBattleOpponent for DataModelSerializer.</summary>
    public static class PBViewForwardBattleOpponentSerializer
    {
        public static global::view.PBViewForwardBattleOpponent Read(global::view.PBViewForwardBattleOpponent obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewForwardBattleOpponent(), protoReader);
        /// <summary>
        /// Write forwards obj and protoWriter exactly as given, without the null fallback that Read
        /// applies.
        /// </summary>
        public static void Write(global::view.PBViewForwardBattleOpponent obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
