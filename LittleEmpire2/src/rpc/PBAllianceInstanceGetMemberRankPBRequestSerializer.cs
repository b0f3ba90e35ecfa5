/*
 * Handles the member rank request body through ProtoFields in both directions, and on read
 * supplies a new PBRequest when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetMemberRank.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetMemberRankPBRequestSerializer
    {
        /// <summary>
        /// Pass null to get a new body holding the decoded instance id, or pass an instance to have
        /// that object filled.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetMemberRank.PBRequest Read(global::rpc.PBAllianceInstanceGetMemberRank.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetMemberRank.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetMemberRank.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
