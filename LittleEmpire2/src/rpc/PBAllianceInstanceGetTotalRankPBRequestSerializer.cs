/*
 * Handles the total rank request body through ProtoFields in both directions, replacing a null
 * read target with a new PBRequest.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetTotalRank.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetTotalRankPBRequestSerializer
    {
        /// <summary>
        /// Because the body declares no fields, a decoded request carries data only through its
        /// extension slot.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetTotalRank.PBRequest Read(global::rpc.PBAllianceInstanceGetTotalRank.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetTotalRank.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetTotalRank.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
