/*
 * Static Read and Write pair for PBViewForwardBattleVSTable that hands the work to the shared
 * ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewForwardBattleVSTable for DataModelSerializer.</summary>
    public static class PBViewForwardBattleVSTableSerializer
    {
        /// <summary>
        /// Given null, passes a fresh PBViewForwardBattleVSTable with an empty wins list; otherwise
        /// passes the caller's object.
        /// </summary>
        public static global::view.PBViewForwardBattleVSTable Read(global::view.PBViewForwardBattleVSTable obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewForwardBattleVSTable(), protoReader);
        public static void Write(global::view.PBViewForwardBattleVSTable obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
