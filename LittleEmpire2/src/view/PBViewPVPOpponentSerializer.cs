/*
 * Hands PBViewPVPOpponent to ProtoFields for reading and writing, allocating a new opponent when
 * Read gets null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewPVPOpponent for DataModelSerializer.</summary>
    public static class PBViewPVPOpponentSerializer
    {
        /// <summary>
        /// Only the outer opponent is allocated here; members such as pvpRank stay null.
        /// </summary>
        public static global::view.PBViewPVPOpponent Read(global::view.PBViewPVPOpponent obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewPVPOpponent(), protoReader);
        public static void Write(global::view.PBViewPVPOpponent obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
