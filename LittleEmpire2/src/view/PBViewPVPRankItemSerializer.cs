/*
 * Passes PBViewPVPRankItem to ProtoFields in both directions, creating an item when Read's obj is
 * null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewPVPRankItem for DataModelSerializer.</summary>
    public static class PBViewPVPRankItemSerializer
    {
        /// <summary>
        /// Write has no null guard of its own; only Read substitutes a new item.
        /// </summary>
        public static global::view.PBViewPVPRankItem Read(global::view.PBViewPVPRankItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewPVPRankItem(), protoReader);
        public static void Write(global::view.PBViewPVPRankItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
