/*
 * Delegates reading and writing of PBViewRaidTowerRankItem to ProtoFields, creating a fresh item
 * when Read gets null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewRaidTowerRankItem for DataModelSerializer.</summary>
    public static class PBViewRaidTowerRankItemSerializer
    {
        /// <summary>
        /// Because of the obj ?? new step, a null caller argument never reaches ProtoFields.Read.
        /// </summary>
        public static global::view.PBViewRaidTowerRankItem Read(global::view.PBViewRaidTowerRankItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewRaidTowerRankItem(), protoReader);
        public static void Write(global::view.PBViewRaidTowerRankItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
