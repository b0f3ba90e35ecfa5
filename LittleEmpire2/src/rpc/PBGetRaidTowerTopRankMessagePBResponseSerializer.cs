/*
 * A read/write pair that forwards PBGetRaidTowerTopRankMessage.PBResponse to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetRaidTowerTopRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetRaidTowerTopRankMessagePBResponseSerializer
    {
        /// <summary>
        /// A fallback PBResponse starts with myRank 0 and an empty topRankItems list before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBGetRaidTowerTopRankMessage.PBResponse Read(global::rpc.PBGetRaidTowerTopRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetRaidTowerTopRankMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write as given; any null handling happens there.
        /// </summary>
        public static void Write(global::rpc.PBGetRaidTowerTopRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
