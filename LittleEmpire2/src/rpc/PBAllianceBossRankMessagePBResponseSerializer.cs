/*
 * Static pair that hands PBAllianceBossRankMessage.PBResponse to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceBossRankMessagePBResponseSerializer
    {
        /// <summary>
        /// Substitutes a new PBResponse for a null obj, so ProtoFields.Read always has an instance,
        /// and returns its result.
        /// </summary>
        public static global::rpc.PBAllianceBossRankMessage.PBResponse Read(global::rpc.PBAllianceBossRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossRankMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write does no null substitution; obj goes to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
