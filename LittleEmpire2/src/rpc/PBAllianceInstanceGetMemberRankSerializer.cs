/*
 * Sends the outer member rank envelope through ProtoFields for both directions, creating a fresh
 * envelope on read when none is supplied.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetMemberRank for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetMemberRankSerializer
    {
        public static global::rpc.PBAllianceInstanceGetMemberRank Read(global::rpc.PBAllianceInstanceGetMemberRank obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetMemberRank(), protoReader);
        /// <summary>
        /// Write receives obj unchanged and performs no substitution, unlike Read.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceGetMemberRank obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
