/*
 * Handles the total rank response body through ProtoFields both ways, and on read builds a new
 * PBResponse when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetTotalRank.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetTotalRankPBResponseSerializer
    {
        /// <summary>
        /// A newly created target starts with a null alliance and an empty rank list before
        /// ProtoFields fills them.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetTotalRank.PBResponse Read(global::rpc.PBAllianceInstanceGetTotalRank.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetTotalRank.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetTotalRank.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
