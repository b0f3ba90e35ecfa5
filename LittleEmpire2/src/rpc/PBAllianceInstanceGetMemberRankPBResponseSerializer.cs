/*
 * Handles the member rank response body through ProtoFields both ways, and on read creates a new
 * PBResponse when the caller passes null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetMemberRank.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetMemberRankPBResponseSerializer
    {
        /// <summary>
        /// A newly created response already has an empty memberRank list, so decoded entries have
        /// somewhere to go.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetMemberRank.PBResponse Read(global::rpc.PBAllianceInstanceGetMemberRank.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetMemberRank.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetMemberRank.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
