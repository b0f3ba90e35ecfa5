/*
 * Static pair that hands PBAllianceBossRankMessage.PBRequest to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceBossRankMessagePBRequestSerializer
    {
        /// <summary>
        /// Substitutes a new PBRequest for a null obj, so ProtoFields.Read always has an instance,
        /// and returns its result.
        /// </summary>
        public static global::rpc.PBAllianceBossRankMessage.PBRequest Read(global::rpc.PBAllianceBossRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossRankMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceBossRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
