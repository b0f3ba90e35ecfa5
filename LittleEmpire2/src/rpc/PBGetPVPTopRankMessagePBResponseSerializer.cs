/*
 * Two single-expression forwards to ProtoFields for PBGetPVPTopRankMessage.PBResponse.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetPVPTopRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetPVPTopRankMessagePBResponseSerializer
    {
        /// <summary>
        /// A fallback PBResponse starts with an empty topRankItems list rather than null before the
        /// read.
        /// </summary>
        public static global::rpc.PBGetPVPTopRankMessage.PBResponse Read(global::rpc.PBGetPVPTopRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetPVPTopRankMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj passes to ProtoFields.Write exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBGetPVPTopRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
