/*
 * Passes PBForwardBattleRankItem to ProtoFields for both directions. Read first replaces a null
 * obj with a new instance.
 */
namespace view
{
    /// <summary>Reads and writes PBForwardBattleRankItem for DataModelSerializer.</summary>
    public static class PBForwardBattleRankItemSerializer
    {
        public static global::view.PBForwardBattleRankItem Read(global::view.PBForwardBattleRankItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBForwardBattleRankItem(), protoReader);
        /// <summary>
        /// Write forwards obj unchanged, null included.
        /// </summary>
        public static void Write(global::view.PBForwardBattleRankItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
