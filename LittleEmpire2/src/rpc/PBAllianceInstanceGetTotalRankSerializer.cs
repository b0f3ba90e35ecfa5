/*
 * Routes the outer total rank envelope through ProtoFields in both directions, creating a new
 * envelope on read when none is passed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetTotalRank for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetTotalRankSerializer
    {
        public static global::rpc.PBAllianceInstanceGetTotalRank Read(global::rpc.PBAllianceInstanceGetTotalRank obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetTotalRank(), protoReader);
        /// <summary>
        /// obj is forwarded as given; only the read side substitutes a new object.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceGetTotalRank obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
